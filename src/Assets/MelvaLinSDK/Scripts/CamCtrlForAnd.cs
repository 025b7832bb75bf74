/*
 * Turns this object's local rotation with one-finger drags. Horizontal motion changes yaw and
 * vertical motion changes pitch, each scaled by rotateSpeed, and pitch is clamped to [minPitch,
 * maxPitch]. Roll is always set to zero.
 */
using UnityEngine;

/// <summary>
/// 没有陀螺仪时，用手指拖动转动相机
/// </summary>
public class CamCtrlForAnd : MonoBehaviour
{
    public float rotateSpeed = 0.2f;
    public float minPitch = -80f;
    public float maxPitch = 80f;

    private float yaw;
    private float pitch;

    void Start()
    {
        Vector3 angles = transform.localEulerAngles;
        yaw = angles.y;
        // Euler angles come back in the 0–360 range, so 350 becomes -10 before any clamping.
        pitch = angles.x > 180f ? angles.x - 360f : angles.x;
    }

    void Update()
    {
        if (Input.touchCount != 1)
        {
            return;
        }
        Touch touch = Input.GetTouch(0);
        if (touch.phase != TouchPhase.Moved)
        {
            return;
        }
        yaw -= touch.deltaPosition.x * rotateSpeed;
        pitch = Mathf.Clamp(pitch + touch.deltaPosition.y * rotateSpeed, minPitch, maxPitch);
        transform.localEulerAngles = new Vector3(pitch, yaw, 0f);
    }
}
