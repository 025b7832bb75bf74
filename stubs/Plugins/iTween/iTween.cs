// Stand-in for iTween: iTween is a Unity plug-in that is not in the repository; each tween is an iTween component on its object, run by the player loop, with its callbacks sent by SendMessage.
using System;
using System.Collections;
using UnityEngine;

public partial class iTween : MonoBehaviour
{
    /// <summary>
    /// Only three of iTween's many ease types exist in this stub.
    /// </summary>
    public enum EaseType { easeInOutQuad, easeOutExpo, linear }

    enum Kind { Move, Rotate, PunchRotation, Value }

    Kind m_Kind;
    Hashtable m_Args;
    float m_Time = 1f, m_Delay, m_Elapsed;
    EaseType m_Ease = EaseType.easeOutExpo;
    bool m_IsLocal, m_Running, m_Stopped;
    Vector3 m_From, m_To;
    float m_FromValue, m_ToValue;

    public static Hashtable Hash(params object[] args)
    {
        if (args.Length % 2 != 0)
        {
            Debug.LogError("Tween Error: Hash requires an even number of arguments!");
            return null;
        }
        Hashtable table = new Hashtable(args.Length / 2);
        for (int i = 0; i < args.Length - 1; i += 2) table.Add(args[i], args[i + 1]);
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Move); }
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Rotate); }
    public static void PunchRotation(GameObject target, Hashtable args) { Launch(target, args, Kind.PunchRotation); }
    public static void ValueTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Value); }

    // Stops every tween on the object where it stands.
    public static void Stop(GameObject target)
    {
        foreach (iTween t in target.GetComponents<iTween>()) t.Dispose();
    }

    static void Launch(GameObject target, Hashtable args, Kind kind)
    {
        if (target == null || args == null) return;
        // A new tween of a kind replaces the one of that kind already running on the object.
        foreach (iTween old in target.GetComponents<iTween>())
            if (!old.m_Stopped && old.m_Kind == kind && kind != Kind.Value) old.Dispose();
        iTween t = target.AddComponent<iTween>();
        t.m_Kind = kind;
        t.m_Args = Lower(args);
        // Only time sets the length here, and a speed argument is ignored, unlike iTween's MoveTo
        // and RotateTo, which can take the length from a speed.
        t.m_Time = t.Float("time", 1f);
        t.m_Delay = t.Float("delay", 0f);
        if (t.m_Args.Contains("easetype")) t.m_Ease = (EaseType)t.m_Args["easetype"];
        if (kind == Kind.PunchRotation) t.m_Ease = EaseType.linear;
        t.m_IsLocal = t.m_Args.Contains("islocal") && (bool)t.m_Args["islocal"];
    }

    static Hashtable Lower(Hashtable args)
    {
        Hashtable lower = new Hashtable(args.Count);
        foreach (DictionaryEntry e in args) lower[e.Key.ToString().ToLowerInvariant()] = e.Value;
        return lower;
    }

    float Float(string key, float fallback)
    {
        return m_Args.Contains(key) ? Convert.ToSingle(m_Args[key]) : fallback;
    }

    IEnumerator Start()
    {
        if (m_Delay > 0f) yield return new WaitForSeconds(m_Delay);
        if (m_Stopped) yield break;
        TweenStart();
    }

    void TweenStart()
    {
        switch (m_Kind)
        {
            case Kind.Move:
                m_From = m_IsLocal ? transform.localPosition : transform.position;
                m_To = m_From;
                if (m_Args.Contains("position"))
                {
                    object p = m_Args["position"];
                    m_To = p is Transform ? ((Transform)p).position : (Vector3)p;
                }
                m_To = new Vector3(Float("x", m_To.x), Float("y", m_To.y), Float("z", m_To.z));
                break;
            case Kind.Rotate:
                m_From = m_IsLocal ? transform.localEulerAngles : transform.eulerAngles;
                m_To = m_From;
                if (m_Args.Contains("rotation"))
                {
                    object r = m_Args["rotation"];
                    m_To = r is Transform ? ((Transform)r).eulerAngles : (Vector3)r;
                }
                m_To = new Vector3(Float("x", m_To.x), Float("y", m_To.y), Float("z", m_To.z));
                // Each axis turns the short way round.
                m_To = new Vector3(m_From.x + Mathf.DeltaAngle(m_From.x, m_To.x), m_From.y + Mathf.DeltaAngle(m_From.y, m_To.y), m_From.z + Mathf.DeltaAngle(m_From.z, m_To.z));
                break;
            case Kind.PunchRotation:
                m_From = transform.localEulerAngles;
                m_To = m_Args.Contains("amount") ? (Vector3)m_Args["amount"] : Vector3.zero;
                m_To = new Vector3(Float("x", m_To.x), Float("y", m_To.y), Float("z", m_To.z));
                break;
            case Kind.Value:
                m_FromValue = Float("from", 0f);
                m_ToValue = Float("to", 0f);
                break;
        }
        m_Running = true;
        CallBack("onstart", null);
        Apply(0f);
    }

    void Update()
    {
        if (!m_Running || m_Stopped) return;
        // The tween always runs on scaled time here, and an ignoretimescale argument is ignored,
        // unlike iTween, which honours it.
        m_Elapsed += Time.deltaTime;
        float percentage = m_Time <= 0f ? 1f : Mathf.Clamp01(m_Elapsed / m_Time);
        Apply(percentage);
        // A looptype argument is ignored, so every tween ends after one run, unlike iTween, which
        // repeats or reverses a looping one.
        if (percentage < 1f) return;
        m_Running = false;
        CallBack("oncomplete", null);
        Dispose();
    }

    void Apply(float percentage)
    {
        float e = Ease(percentage);
        switch (m_Kind)
        {
            case Kind.Move:
                Vector3 p = Vector3.LerpUnclamped(m_From, m_To, e);
                if (m_IsLocal) transform.localPosition = p; else transform.position = p;
                break;
            case Kind.Rotate:
                Vector3 r = Vector3.LerpUnclamped(m_From, m_To, e);
                if (m_IsLocal) transform.localEulerAngles = r; else transform.eulerAngles = r;
                break;
            case Kind.PunchRotation:
                transform.localEulerAngles = m_From + m_To * Punch(percentage);
                break;
            case Kind.Value:
                float v = Mathf.LerpUnclamped(m_FromValue, m_ToValue, e);
                CallBack("onupdate", v);
                return;
        }
        CallBack("onupdate", null);
    }

    float Ease(float t)
    {
        switch (m_Ease)
        {
            case EaseType.easeInOutQuad: return t < 0.5f ? 2f * t * t : -1f + (4f - 2f * t) * t;
            case EaseType.easeOutExpo: return t >= 1f ? 1f : 1f - Mathf.Pow(2f, -10f * t);
            default: return t;
        }
    }

    // A swing out to the amount and back that dies away, at rest at the start and the end.
    static float Punch(float t)
    {
        if (t <= 0f || t >= 1f) return 0f;
        const float period = 0.3f;
        return Mathf.Pow(2f, -10f * t) * Mathf.Sin(t * (2f * Mathf.PI) / period);
    }

    // Sends "<name>" to "<name>target" (else this object) with "<name>params", or with the value for a ValueTo update.
    void CallBack(string name, object value)
    {
        if (!m_Args.Contains(name)) return;
        string method = m_Args[name] as string;
        if (string.IsNullOrEmpty(method)) return;
        GameObject target = m_Args.Contains(name + "target") ? m_Args[name + "target"] as GameObject : gameObject;
        if (target == null) return;
        object param = value ?? (m_Args.Contains(name + "params") ? m_Args[name + "params"] : null);
        target.SendMessage(method, param, SendMessageOptions.DontRequireReceiver);
    }

    void Dispose()
    {
        m_Stopped = true;
        m_Running = false;
        Destroy(this);
    }
}
