// Stand-in for Camera Path Animator's CameraPathBezierAnimator: Camera Path Animator is a paid Unity plug-in that is not in the repository; here the path is the line through the positions of its object's children, and the animated object moves along it at pathSpeed while playing.
using UnityEngine;

public partial class CameraPathBezierAnimator : MonoBehaviour
{
    public enum AnimationModes { Once, Loop, PingPong }

    // The object moved along the path.
    public Transform animationObject;
    public AnimationModes mode = AnimationModes.Loop;
    public bool playOnStart = false;
    // World units per second along the path.
    public float pathSpeed = 10f;

    bool m_Playing;
    float m_Percentage;
    int m_Direction = 1;

    public bool isPlaying { get { return m_Playing; } }

    void Start() { if (playOnStart) Play(); }

    public void Play() { m_Playing = true; }
    public void Pause() { m_Playing = false; }
    public void Stop()
    {
        m_Playing = false;
        m_Direction = 1;
        Seek(0f);
    }
    // Puts the object at a share (0 to 1) of the way along the path.
    public void Seek(float value)
    {
        m_Percentage = Mathf.Clamp01(value);
        Place();
    }

    void Update()
    {
        if (!m_Playing) return;
        float length = Length();
        if (length <= 0f) return;
        m_Percentage += m_Direction * pathSpeed * Time.deltaTime / length;
        if (m_Percentage > 1f || m_Percentage < 0f)
        {
            switch (mode)
            {
                case AnimationModes.Loop:
                    m_Percentage -= Mathf.Floor(m_Percentage);
                    break;
                case AnimationModes.PingPong:
                    m_Direction = -m_Direction;
                    m_Percentage = m_Percentage > 1f ? 2f - m_Percentage : -m_Percentage;
                    break;
                default:
                    m_Percentage = Mathf.Clamp01(m_Percentage);
                    m_Playing = false;
                    break;
            }
        }
        Place();
    }

    float Length()
    {
        float length = 0f;
        for (int i = 1; i < transform.childCount; i++)
            length += Vector3.Distance(transform.GetChild(i - 1).position, transform.GetChild(i).position);
        return length;
    }

    void Place()
    {
        Transform target = animationObject;
        int n = transform.childCount;
        if (target == null || n == 0) return;
        float distance = m_Percentage * Length();
        Vector3 p = transform.GetChild(0).position;
        for (int i = 1; i < n; i++)
        {
            Vector3 a = transform.GetChild(i - 1).position, b = transform.GetChild(i).position;
            float segment = Vector3.Distance(a, b);
            p = b;
            if (distance <= segment)
            {
                if (segment > 0f) p = Vector3.Lerp(a, b, distance / segment);
                break;
            }
            distance -= segment;
        }
        target.position = p;
    }
}
