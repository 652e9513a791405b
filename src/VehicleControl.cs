using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Riding shared by BikeControl and CarControl. Each physics step the vehicle rides on its inputs
/// with the power, brake and steer values of its own setting class.
/// </summary>
public class VehicleControl : MonoBehaviour
{
    // Speed in km/h, never negative. currentGear is 0 while backing up and rises from 1 with speed.
    [HideInInspector]
    public float speed;
    [HideInInspector]
    public int currentGear;
    [HideInInspector]
    public float motorRPM;
    // Nitro bar from 0 to 100: shifting spends it for double power, and it refills otherwise.
    [HideInInspector]
    public float powerShift = 100;

    // Inputs: throttle and brake from 0 to 1, steering from -1 to 1.
    [HideInInspector]
    public float accelFwd;
    [HideInInspector]
    public float accelBack;
    [HideInInspector]
    public float steerAmount;
    [HideInInspector]
    public bool shift;
    // 1 steers by the device's tilt instead of steerAmount.
    [HideInInspector]
    public int MobileControl;

    public List<Transform> cameraSwitchView;

    // Six gears of 40 km/h each, and drag that slows by a quarter of the speed per second.
    private const int Gears = 6;
    private const float GearSpeed = 40;
    private const float Drag = 0.25f;

    // Signed speed in km/h, below zero while backing up.
    private float velocity;

    [System.Serializable]
    public class VehicleSetting
    {
        public float brakePower = 80;
        public float maxSteerAngle = 25;
        // Stock values that ResetMotorbikePrefabs restores.
        public float MinBikePower = 40;
        public float MinBrakePower = 80;
        public float MinMaxSteerAngle = 25;
    }

    protected void Ride(float power, VehicleSetting setting)
    {
        float boost = 1;
        if (shift && powerShift > 0)
        {
            boost = 2;
            powerShift = Mathf.Clamp(powerShift - 25 * Time.deltaTime, 0, 100);
        }
        else if (!shift)
        {
            powerShift = Mathf.Clamp(powerShift + 5 * Time.deltaTime, 0, 100);
        }

        // Moving forward the brake slows down to a stop; from a standstill it backs up at half
        // power, and while backing up the throttle brakes.
        if (velocity > 0 || velocity == 0 && accelBack == 0)
            velocity = Mathf.Clamp(velocity + (power * boost * accelFwd - setting.brakePower * accelBack) * Time.deltaTime, 0, float.MaxValue);
        else
            velocity = Mathf.Clamp(velocity + (setting.brakePower * accelFwd - power * 0.5f * accelBack) * Time.deltaTime, float.MinValue, 0);
        velocity -= velocity * Drag * Time.deltaTime;

        speed = Mathf.Abs(velocity);
        currentGear = velocity < 0 ? 0 : Mathf.Min((int)(speed / GearSpeed) + 1, Gears);
        // RPM climbs from 1000 to 6000 through each gear.
        float gearStart = currentGear > 1 ? (currentGear - 1) * GearSpeed : 0;
        motorRPM = 1000 + 5000 * Mathf.Clamp((speed - gearStart) / GearSpeed, 0, 1);

        // The turn grows with speed up to 10 km/h and is mirrored while backing up.
        float steer = MobileControl == 1 ? Input.acceleration.x : steerAmount;
        transform.rotation = transform.rotation * Quaternion.Euler(0, steer * setting.maxSteerAngle * Mathf.Clamp(velocity / 10, -1, 1) * Time.deltaTime, 0);
        transform.position = transform.position + transform.rotation * Vector3.forward * (velocity / 3.6f * Time.deltaTime);
    }
}
