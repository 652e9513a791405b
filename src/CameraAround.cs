/*
 * Orbits this object around the target's position about the world up axis every frame: a
 * one-finger drag steers the spin while touch is enabled, otherwise it eases into a slow drift.
 */
using UnityEngine;

public class CameraAround : MonoBehaviour
{
    public Transform target;
    public float speed = 5;
    private float x;
    private float y;
    [HideInInspector] public bool areaTouch;
    void Update()
    {
        if (Input.touchCount == 1&&areaTouch)
        {

            Touch _touch = Input.GetTouch(0);

            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                // The drag delta is clamped to -2..2 before scaling, so a fast swipe spins no
                // faster than 2 times speed degrees per frame.
                x = Mathf.Lerp(x, (Mathf.Clamp(_touch.deltaPosition.x,-2,2) * speed), Time.deltaTime*5);
            }

        }
        else
        {
            x = Mathf.Lerp(x, (speed * Time.deltaTime), Time.deltaTime*5);
        }

        // x is degrees per frame, so the spin speed depends on frame rate.
        transform.RotateAround(target.position, Vector3.up, x);
    }

    public void SetAreaTouchValue(bool temp)
    {
        areaTouch = temp;
    }
}
