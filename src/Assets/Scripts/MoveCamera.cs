/*
 * Turns this transform while the left mouse button is dragged. Each held frame, horizontal pointer
 * movement changes yaw and vertical movement changes pitch, both scaled by speed, and roll is kept
 * at zero.
 */
using UnityEngine;

/// <summary>
/// 手指拖动转动全景相机
/// </summary>
public class MoveCamera : MonoBehaviour
{
    public float speed = 0.2f;
    private Vector3 lastMousePosition;
    private bool isDragging;

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            lastMousePosition = Input.mousePosition;
            isDragging = true;
        }
        if (Input.GetMouseButtonUp(0))
        {
            isDragging = false;
        }
        if (isDragging && Input.GetMouseButton(0))
        {
            Vector3 delta = Input.mousePosition - lastMousePosition;
            lastMousePosition = Input.mousePosition;
            Vector3 euler = transform.eulerAngles;
            // eulerAngles.x comes back in 0..360, so 350 becomes -10 before the clamp to -89..89.
            float pitch = euler.x > 180f ? euler.x - 360f : euler.x;
            pitch = Mathf.Clamp(pitch + delta.y * speed, -89f, 89f);
            transform.eulerAngles = new Vector3(pitch, euler.y - delta.x * speed, 0f);
        }
    }
}
