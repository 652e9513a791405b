/*
 * Spins its object around its own position, about the world up axis, by a smoothed angle x each
 * physics step. While areaTouch is set, one-finger drags or mouse movement steer the spin;
 * otherwise the object turns slowly on its own.
 */
using UnityEngine;

public class RotateCollect : MonoBehaviour
{
    private Transform target;
    private Vector3 rot = new Vector3(0, 0, -1);
    public float speed = 10.0f;
    [HideInInspector]
    public bool areaTouch;
    private float x;
    private float y;

    // Use this for initialization
    void Start()
    {
        target = transform;
    }

    void FixedUpdate()
    {
        if (Input.touchCount == 1 && areaTouch)
        {
            Touch touch = Input.GetTouch(0);
            Touch t = Input.GetTouch(0);
            switch (t.phase)
            {
                case TouchPhase.Moved:
                    // Only moving touches change x; other touch phases keep the last value.
                    x = Mathf.Lerp(x, -touch.deltaPosition.x * 0.1f * speed, Time.deltaTime * 5.0f);
                    break;
            }
        }
        else if (areaTouch)
            x = Mathf.Lerp(x, -Input.GetAxis("Mouse X") * 5 * speed, Time.deltaTime * 5.0f);
        else
            x = Mathf.Lerp(x, speed * Time.deltaTime, Time.deltaTime * 5.0f);

        // x is in degrees per step. When idle with speed 10 and a 0.02 s step, x eases toward 0.2,
        // closing a tenth of the gap each step.
        transform.RotateAround(target.position, Vector3.up, x);
    }
    /// <summary>
    /// Switches between drag control and idle spin.
    /// </summary>
    public void SetAreaTouchValue(bool temp)
    {
        areaTouch = temp;
    }
}
