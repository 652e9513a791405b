using UnityEngine;

/// <summary>
/// Rides a bike on the inputs of VehicleControl. Garage upgrades raise bikeSetting through
/// MotorbikeGUIDetails.
/// </summary>
public class BikeControl : VehicleControl
{
    public BikeSetting bikeSetting = new BikeSetting();

    [System.Serializable]
    public class BikeSetting : VehicleSetting
    {
        public float bikePower = 40;
    }

    void FixedUpdate()
    {
        Ride(bikeSetting.bikePower, bikeSetting);
    }
}
