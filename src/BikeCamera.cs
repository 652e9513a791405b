/*
 * Drives a chase camera that follows the player's vehicle, or jumps to fixed views that the
 * vehicle supplies. Start reads the stored vehicle choice and takes the view list from the
 * CarControl on the target (choice 3) or from its BikeControl. Each Update then widens the field
 * of view with speed and steps the view index on key C or when IsCameraSwitch is set. For view 0
 * it smooth-damps the camera behind the target, and AdjustLineOfSight pulls it closer when
 * geometry blocks the line.
 */
using UnityEngine;
using System.Collections.Generic;

public class BikeCamera : MonoBehaviour
{
    public Transform target;
    public float smooth = 0.3f;
    public float distance = 5.0f;
    public float haight = 5.0f;
    public float Angle = 20.0f;
    private float thisAngle = -150;

    [HideInInspector]
    public BikeControl BikeScript;
    [HideInInspector]
    public CarControl QuadScript;

    // Set the appropriate layers to determine which layers will block the
    // sight to the moving target.
    public LayerMask lineOfSightMask = 0;
    public List<Transform> cameraSwitchView;
    public GUISkin GUISkin;

    /// <summary>
    /// These velocities are carried between frames by SmoothDampAngle, so they must live in fields
    /// rather than locals.
    /// </summary>
    float yVelocity = 0.0F;
    float xVelocity = 0.0F;
    /// <summary>
    /// Switch 0 is the chase view; the values 1 up to the list count select cameraSwitchView[Switch
    /// - 1].
    /// </summary>
    int Switch = 0;
    float backAngle;
    int gearst;
    int currentBike;

    [HideInInspector]
    public bool IsCameraSwitch = false;


    /// <summary>
    /// Wraps by the list count, as Update does.
    /// </summary>
    public void CameraSwitch()
    {
        Switch++;
        if (Switch > cameraSwitchView.Count)
            Switch = 0;
    }

    void Start()
    {
        currentBike = PlayerPrefs.GetInt("MotorChoosed", 0);

        if (currentBike == 3)
        {
            QuadScript = target.GetComponent<CarControl>();
            cameraSwitchView = QuadScript.cameraSwitchView;
        }
        else
        {
            BikeScript = target.GetComponent<BikeControl>();
            cameraSwitchView = BikeScript.cameraSwitchView;
        }
    }

    void Update()
    {
        if (target == null)
        {
            target = GameObject.FindGameObjectWithTag("Player").transform;
            Debug.Log("Find target");
        }

        if (currentBike == 3)
        {
            // Speed 200 gives 200/10 + 60 = 80 degrees, and from speed 300 upward the clamp holds
            // at 90.
            GetComponent<Camera>().fieldOfView = Mathf.Clamp(QuadScript.speed / 10 + 60, 60, 90);
        }
        else
        {
            GetComponent<Camera>().fieldOfView = Mathf.Clamp(BikeScript.speed / 10 + 60, 60, 90);
        }

        if (Input.GetKeyDown(KeyCode.C) || IsCameraSwitch)
        {
            // The flag is cleared first, so one request advances only one view.
            IsCameraSwitch = false;
            Switch++;
            if (Switch > cameraSwitchView.Count)
                Switch = 0;
        }

        if (Switch == 0)
        {
            if (currentBike == 3)
            {
                // In gear 0 above speed 2 the yaw target turns 180 degrees, so the camera looks at
                // the vehicle from its front.
                if (QuadScript.currentGear == 0 && QuadScript.speed > 2)
                {
                    backAngle = 180;
                }
                else
                {
                    backAngle = 0;
                }
            }
            else {
                if (BikeScript.currentGear == 0 && BikeScript.speed > 2)
                {
                    backAngle = 180;
                }
                else
                {
                    backAngle = 0;
                }
            }

            float xAngle = Mathf.SmoothDampAngle(transform.eulerAngles.x, target.eulerAngles.x + Angle, ref xVelocity, smooth);
            float yAngle = Mathf.SmoothDampAngle(transform.eulerAngles.y, target.eulerAngles.y + backAngle, ref yVelocity, smooth);

            // Both angles must be numbers before they are applied; otherwise this frame leaves the
            // camera where it was.
            if (float.IsNaN(xAngle) == false && float.IsNaN(yAngle) == false)
            {
                transform.eulerAngles = new Vector3(xAngle, yAngle, 0);
                // This is the camera's local backward direction, which points from the pivot
                // toward where the camera should sit.
                Vector3 directionVector = transform.rotation * -Vector3.forward;

                // The pivot sits haight units above the target, and the returned length is
                // distance, or shorter when something is in the way.
                float currentDistance = this.AdjustLineOfSight(target.position + new Vector3(0, haight, 0), directionVector);

                transform.position = target.position + new Vector3(0, haight, 0) + (directionVector * currentDistance);
            }
        }
        else
        {
            // Position snaps to the view point, while rotation eases toward it at ten times the
            // frame time.
            transform.position = cameraSwitchView[Switch - 1].position;
            transform.rotation = Quaternion.Lerp(transform.rotation, cameraSwitchView[Switch - 1].rotation, Time.deltaTime * 10);
        }
    }
    
    // Use this function to find the transform's distance to the nearest object along the line
    // of sight to the target transform.
    private float AdjustLineOfSight(Vector3 target, Vector3 direction)
    {
        RaycastHit hit;
        
        // Cast a ray from target to this.transform.position in the direction. If anything is hit.
        // Then we move towards target by the distance between hit.point and this.transform.position.
        if (Physics.Raycast(target, direction, out hit, distance, lineOfSightMask.value))
        {
            // The ray starts at the pivot, is limited to distance and hits only layers in
            // lineOfSightMask, so the hit length places the camera in front of the blocking
            // surface.
            return hit.distance;
        }
        
        return distance;
    }
}
