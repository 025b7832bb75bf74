// Stand-in for FingerGestures: FingerGestures is a Unity plug-in that is not in the repository; its static gesture events are raised here each frame from the touches of Input, by one hidden FingerGestures object on the player loop.
using System.Collections.Generic;
using UnityEngine;

public partial class FingerGestures : MonoBehaviour
{
    public delegate void FingerDownEventHandler(int fingerIndex, Vector2 fingerPos);
    public delegate void FingerUpEventHandler(int fingerIndex, Vector2 fingerPos, float timeHeldDown);
    public delegate void FingerTapEventHandler(int fingerIndex, Vector2 fingerPos, int tapCount);
    public delegate void FingerLongPressEventHandler(int fingerIndex, Vector2 fingerPos);
    public delegate void FingerDragBeginEventHandler(int fingerIndex, Vector2 fingerPos, Vector2 startPos);
    public delegate void FingerDragMoveEventHandler(int fingerIndex, Vector2 fingerPos, Vector2 delta);
    public delegate void FingerDragEndEventHandler(int fingerIndex, Vector2 fingerPos);
    public delegate void PinchEventHandler(Vector2 fingerPos1, Vector2 fingerPos2);
    public delegate void PinchMoveEventHandler(Vector2 fingerPos1, Vector2 fingerPos2, float delta);
    public delegate void RotationBeginEventHandler(Vector2 fingerPos1, Vector2 fingerPos2);
    public delegate void RotationMoveEventHandler(Vector2 fingerPos1, Vector2 fingerPos2, float rotationAngleDelta);
    public delegate void RotationEndEventHandler(Vector2 fingerPos1, Vector2 fingerPos2, float totalRotationAngle);
    public delegate void TwoFingerDragBeginEventHandler(Vector2 fingerPos, Vector2 startPos);
    public delegate void TwoFingerDragMoveEventHandler(Vector2 fingerPos, Vector2 delta);
    public delegate void TwoFingerDragEndEventHandler(Vector2 fingerPos);

    static FingerDownEventHandler s_FingerDown;
    static FingerUpEventHandler s_FingerUp;
    static FingerTapEventHandler s_FingerTap;
    static FingerLongPressEventHandler s_FingerLongPress;
    static FingerDragBeginEventHandler s_FingerDragBegin;
    static FingerDragMoveEventHandler s_FingerDragMove;
    static FingerDragEndEventHandler s_FingerDragEnd;
    static PinchEventHandler s_PinchBegin, s_PinchEnd;
    static PinchMoveEventHandler s_PinchMove;
    static RotationBeginEventHandler s_RotationBegin;
    static RotationMoveEventHandler s_RotationMove;
    static RotationEndEventHandler s_RotationEnd;
    static TwoFingerDragBeginEventHandler s_TwoFingerDragBegin;
    static TwoFingerDragMoveEventHandler s_TwoFingerDragMove;
    static TwoFingerDragEndEventHandler s_TwoFingerDragEnd;

    // Subscribing makes sure the hidden object that reads Input each frame exists.
    public static event FingerDownEventHandler OnFingerDown { add { Ensure(); s_FingerDown += value; } remove { s_FingerDown -= value; } }
    public static event FingerUpEventHandler OnFingerUp { add { Ensure(); s_FingerUp += value; } remove { s_FingerUp -= value; } }
    public static event FingerTapEventHandler OnFingerTap { add { Ensure(); s_FingerTap += value; } remove { s_FingerTap -= value; } }
    public static event FingerLongPressEventHandler OnFingerLongPress { add { Ensure(); s_FingerLongPress += value; } remove { s_FingerLongPress -= value; } }
    public static event FingerDragBeginEventHandler OnFingerDragBegin { add { Ensure(); s_FingerDragBegin += value; } remove { s_FingerDragBegin -= value; } }
    public static event FingerDragMoveEventHandler OnFingerDragMove { add { Ensure(); s_FingerDragMove += value; } remove { s_FingerDragMove -= value; } }
    public static event FingerDragEndEventHandler OnFingerDragEnd { add { Ensure(); s_FingerDragEnd += value; } remove { s_FingerDragEnd -= value; } }
    public static event PinchEventHandler OnPinchBegin { add { Ensure(); s_PinchBegin += value; } remove { s_PinchBegin -= value; } }
    public static event PinchMoveEventHandler OnPinchMove { add { Ensure(); s_PinchMove += value; } remove { s_PinchMove -= value; } }
    public static event PinchEventHandler OnPinchEnd { add { Ensure(); s_PinchEnd += value; } remove { s_PinchEnd -= value; } }
    public static event RotationBeginEventHandler OnRotationBegin { add { Ensure(); s_RotationBegin += value; } remove { s_RotationBegin -= value; } }
    public static event RotationMoveEventHandler OnRotationMove { add { Ensure(); s_RotationMove += value; } remove { s_RotationMove -= value; } }
    public static event RotationEndEventHandler OnRotationEnd { add { Ensure(); s_RotationEnd += value; } remove { s_RotationEnd -= value; } }
    public static event TwoFingerDragBeginEventHandler OnTwoFingerDragBegin { add { Ensure(); s_TwoFingerDragBegin += value; } remove { s_TwoFingerDragBegin -= value; } }
    public static event TwoFingerDragMoveEventHandler OnTwoFingerDragMove { add { Ensure(); s_TwoFingerDragMove += value; } remove { s_TwoFingerDragMove -= value; } }
    public static event TwoFingerDragEndEventHandler OnTwoFingerDragEnd { add { Ensure(); s_TwoFingerDragEnd += value; } remove { s_TwoFingerDragEnd -= value; } }

    // Pixels a finger moves before it drags; seconds held still for a long press; seconds between taps that count together.
    public float moveThreshold = 5f;
    public float longPressDuration = 1f;
    public float maxTapInterval = 0.3f;
    public float pinchThreshold = 5f;
    public float rotationThreshold = 1f;

    static FingerGestures s_Instance;

    partial class Finger
    {
        public int index;
        public Vector2 startPos, pos, prevPos;
        public float downTime;
        public bool dragging, longPressed, moved;
        public bool seen;
    }

    readonly Dictionary<int, Finger> m_Fingers = new Dictionary<int, Finger>();
    readonly Dictionary<int, KeyValuePair<float, int>> m_LastTap = new Dictionary<int, KeyValuePair<float, int>>();

    // The two-finger gestures in progress.
    bool m_Pinching, m_Rotating, m_TwoDragging;
    float m_TwoStartDistance, m_TwoPrevDistance, m_TwoStartAngle, m_TwoPrevAngle;
    Vector2 m_TwoStartCenter, m_TwoPrevCenter, m_Pos1, m_Pos2;
    int m_TwoId1 = -1, m_TwoId2 = -1;

    static void Ensure()
    {
        if (s_Instance != null) return;
        GameObject go = new GameObject("FingerGestures");
        go.hideFlags = HideFlags.HideAndDontSave;
        DontDestroyOnLoad(go);
        s_Instance = go.AddComponent<FingerGestures>();
    }

    void Update()
    {
        float now = Time.time;
        foreach (Finger f in m_Fingers.Values) f.seen = false;
        List<Finger> ended = new List<Finger>();

        foreach (Touch t in Input.touches)
        {
            Finger f;
            if (t.phase == TouchPhase.Began || !m_Fingers.TryGetValue(t.fingerId, out f))
            {
                f = new Finger { index = t.fingerId, startPos = t.position, pos = t.position, prevPos = t.position, downTime = now };
                m_Fingers[t.fingerId] = f;
                if (s_FingerDown != null) s_FingerDown(f.index, f.pos);
            }
            f.seen = true;
            f.prevPos = f.pos;
            f.pos = t.position;
            if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) ended.Add(f);
        }
        // A finger that is gone from Input without an end is over too.
        foreach (Finger f in m_Fingers.Values) if (!f.seen) ended.Add(f);

        int down = m_Fingers.Count;
        foreach (Finger f in m_Fingers.Values)
        {
            if ((f.pos - f.startPos).magnitude > moveThreshold) f.moved = true;
            if (down == 1 && f.moved && !f.dragging && !f.longPressed)
            {
                f.dragging = true;
                if (s_FingerDragBegin != null) s_FingerDragBegin(f.index, f.pos, f.startPos);
            }
            else if (f.dragging && f.pos != f.prevPos)
            {
                if (s_FingerDragMove != null) s_FingerDragMove(f.index, f.pos, f.pos - f.prevPos);
            }
            if (!f.moved && !f.longPressed && !f.dragging && now - f.downTime >= longPressDuration)
            {
                f.longPressed = true;
                if (s_FingerLongPress != null) s_FingerLongPress(f.index, f.pos);
            }
        }

        UpdateTwoFingers(ended);

        foreach (Finger f in ended)
        {
            m_Fingers.Remove(f.index);
            if (f.dragging && s_FingerDragEnd != null) s_FingerDragEnd(f.index, f.pos);
            if (s_FingerUp != null) s_FingerUp(f.index, f.pos, now - f.downTime);
            if (!f.moved && !f.longPressed && !f.dragging)
            {
                KeyValuePair<float, int> last;
                int count = m_LastTap.TryGetValue(f.index, out last) && now - last.Key <= maxTapInterval ? last.Value + 1 : 1;
                m_LastTap[f.index] = new KeyValuePair<float, int>(now, count);
                if (s_FingerTap != null) s_FingerTap(f.index, f.pos, count);
            }
        }
    }

    void UpdateTwoFingers(List<Finger> ended)
    {
        Finger a = null, b = null;
        if (m_Fingers.Count == 2)
        {
            foreach (Finger f in m_Fingers.Values) { if (a == null) a = f; else b = f; }
            if (a.index != m_TwoId1 || b.index != m_TwoId2)
            {
                EndTwoFingers();
                m_TwoId1 = a.index;
                m_TwoId2 = b.index;
                m_TwoStartDistance = m_TwoPrevDistance = Vector2.Distance(a.pos, b.pos);
                m_TwoStartAngle = m_TwoPrevAngle = Angle(a.pos, b.pos);
                m_TwoStartCenter = m_TwoPrevCenter = (a.pos + b.pos) * 0.5f;
            }
        }
        if (a == null || ended.Contains(a) || ended.Contains(b))
        {
            if (a != null) { m_Pos1 = a.pos; m_Pos2 = b.pos; }
            EndTwoFingers();
            return;
        }
        m_Pos1 = a.pos;
        m_Pos2 = b.pos;

        float distance = Vector2.Distance(a.pos, b.pos);
        float angle = Angle(a.pos, b.pos);
        Vector2 center = (a.pos + b.pos) * 0.5f;
        Vector2 moveA = a.pos - a.prevPos, moveB = b.pos - b.prevPos;

        if (!m_Pinching && Mathf.Abs(distance - m_TwoStartDistance) > pinchThreshold && Vector2.Dot(moveA, moveB) <= 0f)
        {
            m_Pinching = true;
            if (s_PinchBegin != null) s_PinchBegin(a.pos, b.pos);
        }
        else if (m_Pinching && distance != m_TwoPrevDistance)
        {
            if (s_PinchMove != null) s_PinchMove(a.pos, b.pos, distance - m_TwoPrevDistance);
        }

        float turned = Mathf.DeltaAngle(m_TwoStartAngle, angle);
        if (!m_Rotating && Mathf.Abs(turned) > rotationThreshold)
        {
            m_Rotating = true;
            if (s_RotationBegin != null) s_RotationBegin(a.pos, b.pos);
        }
        else if (m_Rotating && angle != m_TwoPrevAngle)
        {
            if (s_RotationMove != null) s_RotationMove(a.pos, b.pos, Mathf.DeltaAngle(m_TwoPrevAngle, angle));
        }

        if (!m_TwoDragging && (center - m_TwoStartCenter).magnitude > moveThreshold && Vector2.Dot(moveA, moveB) > 0f)
        {
            m_TwoDragging = true;
            if (s_TwoFingerDragBegin != null) s_TwoFingerDragBegin(center, m_TwoStartCenter);
        }
        else if (m_TwoDragging && center != m_TwoPrevCenter)
        {
            if (s_TwoFingerDragMove != null) s_TwoFingerDragMove(center, center - m_TwoPrevCenter);
        }

        m_TwoPrevDistance = distance;
        m_TwoPrevAngle = angle;
        m_TwoPrevCenter = center;
    }

    void EndTwoFingers()
    {
        if (m_Pinching && s_PinchEnd != null) s_PinchEnd(m_Pos1, m_Pos2);
        if (m_Rotating && s_RotationEnd != null) s_RotationEnd(m_Pos1, m_Pos2, Mathf.DeltaAngle(m_TwoStartAngle, m_TwoPrevAngle));
        if (m_TwoDragging && s_TwoFingerDragEnd != null) s_TwoFingerDragEnd(m_TwoPrevCenter);
        m_Pinching = m_Rotating = m_TwoDragging = false;
        m_TwoId1 = m_TwoId2 = -1;
    }

    static float Angle(Vector2 a, Vector2 b)
    {
        return Mathf.Atan2(b.y - a.y, b.x - a.x) * Mathf.Rad2Deg;
    }
}
