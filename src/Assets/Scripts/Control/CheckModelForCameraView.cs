/*
 * Each frame sets one static flag shared by every instance: true when this object's pivot is in
 * front of the main camera and inside its viewport. Disabling any instance clears the flag.
 */
using UnityEngine;

/// <summary>
/// 模型是否在相机视野中
/// </summary>
public class CheckModelForCameraView : MonoBehaviour
{
    public static bool isRendering = false;

    void Update()
    {
        Camera cam = Camera.main;
        if (cam == null)
        {
            return;
        }
        Vector3 p = cam.WorldToViewportPoint(transform.position);
        isRendering = p.z > 0f && p.x >= 0f && p.x <= 1f && p.y >= 0f && p.y <= 1f;
    }

    void OnDisable()
    {
        isRendering = false;
    }
}
