using UnityEngine;

/// <summary>
/// Rides the quad on the inputs of VehicleControl. Garage upgrades raise carSetting through
/// MotorbikeGUIDetails.
/// </summary>
public class CarControl : VehicleControl
{
    public CarSetting carSetting = new CarSetting();

    [System.Serializable]
    public class CarSetting : VehicleSetting
    {
        public float carPower = 40;
    }

    void FixedUpdate()
    {
        Ride(carSetting.carPower, carSetting);
    }
}
