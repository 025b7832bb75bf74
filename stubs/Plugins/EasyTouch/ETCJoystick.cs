// Stand-in for Easy Touch Controls' joystick (ETCJoystick): Easy Touch is a paid Unity plug-in that is not in the repository; the joystick here is moved by a touch that starts on it (or by the arrow keys) and reports through its events each frame.
using UnityEngine;
using UnityEngine.Events;

public partial class ETCJoystick : MonoBehaviour
{
    [System.Serializable] public partial class OnMoveHandler : UnityEvent<Vector2> { }
    [System.Serializable] public partial class OnMoveEndHandler : UnityEvent { }

    public OnMoveHandler onMove = new OnMoveHandler();
    public OnMoveEndHandler onMoveEnd = new OnMoveEndHandler();

    // The joystick's area on the screen: a circle around its object's screen position, radius in pixels.
    public float radius = 100f;
    public bool enableKeySimulation = true;

    int m_FingerId = -1;
    bool m_Moving;

    void Update()
    {
        Vector2 center = transform.position;
        Vector2 axis = Vector2.zero;
        bool held = false;

        foreach (Touch t in Input.touches)
        {
            if (m_FingerId < 0 && t.phase == TouchPhase.Began && (t.position - center).magnitude <= radius) m_FingerId = t.fingerId;
            if (t.fingerId != m_FingerId) continue;
            if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) { m_FingerId = -1; continue; }
            held = true;
            axis = radius > 0f ? (t.position - center) / radius : Vector2.zero;
        }
        if (!held && m_FingerId >= 0 && Input.touchCount == 0) m_FingerId = -1;

        if (!held && enableKeySimulation)
        {
            if (Input.GetKey(KeyCode.LeftArrow)) axis.x -= 1f;
            if (Input.GetKey(KeyCode.RightArrow)) axis.x += 1f;
            if (Input.GetKey(KeyCode.DownArrow)) axis.y -= 1f;
            if (Input.GetKey(KeyCode.UpArrow)) axis.y += 1f;
        }
        if (axis.magnitude > 1f) axis = axis.normalized;

        if (axis != Vector2.zero)
        {
            m_Moving = true;
            onMove.Invoke(axis);
        }
        else if (m_Moving)
        {
            m_Moving = false;
            onMoveEnd.Invoke();
        }
    }
}
