// Stand-in for DOTween (DG.Tweening): DOTween is a Unity plug-in that is not in the repository; its tweens run here on one hidden driver object on the player loop.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public abstract partial class Tween
    {
        public TweenCallback onComplete;
    }

    // One value moved from where it is when the tween starts to its end value over the duration (ease out quad), then onComplete.
    public partial class Tweener : Tween
    {
        readonly Component m_Target;
        readonly Func<Vector3> m_Getter;
        readonly Action<Vector3> m_Setter;
        readonly Vector3 m_End;
        readonly float m_Duration;
        readonly bool m_Snapping;
        bool m_Started;
        Vector3 m_Start;
        float m_Elapsed;

        internal Tweener(Component target, Func<Vector3> getter, Action<Vector3> setter, Vector3 endValue, float duration, bool snapping)
        {
            m_Target = target;
            m_Getter = getter;
            m_Setter = setter;
            m_End = endValue;
            m_Duration = duration;
            m_Snapping = snapping;
            DOTweenComponent.Add(this);
        }

        // One frame of the tween; false once it is over (done, or its target destroyed).
        internal bool Tick(float deltaTime)
        {
            if (m_Target == null) return false;
            if (!m_Started)
            {
                m_Started = true;
                m_Start = m_Getter();
            }
            else m_Elapsed += deltaTime;
            float t = m_Duration <= 0f ? 1f : Mathf.Clamp01(m_Elapsed / m_Duration);
            float eased = -t * (t - 2f);
            Vector3 v = Vector3.LerpUnclamped(m_Start, m_End, eased);
            if (m_Snapping) v = new Vector3(Mathf.Round(v.x), Mathf.Round(v.y), Mathf.Round(v.z));
            m_Setter(t >= 1f ? (m_Snapping ? new Vector3(Mathf.Round(m_End.x), Mathf.Round(m_End.y), Mathf.Round(m_End.z)) : m_End) : v);
            if (t < 1f) return true;
            if (onComplete != null)
            {
                try { onComplete(); }
                catch (Exception e) { Debug.LogException(e); }
            }
            return false;
        }
    }

    public static partial class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return new Tweener(target, () => target.position, v => target.position = v, endValue, duration, snapping);
        }
        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return new Tweener(target, () => target.localPosition, v => target.localPosition = v, endValue, duration, snapping);
        }
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return new Tweener(target, () => target.localScale, v => target.localScale = v, endValue, duration, false);
        }
    }

    // The hidden object whose Update runs every tween, as DOTween's own "[DOTween]" object does.
    public partial class DOTweenComponent : MonoBehaviour
    {
        static DOTweenComponent s_Instance;
        readonly List<Tweener> m_Tweens = new List<Tweener>();

        internal static void Add(Tweener t)
        {
            if (s_Instance == null)
            {
                GameObject go = new GameObject("[DOTween]");
                go.hideFlags = HideFlags.HideAndDontSave;
                DontDestroyOnLoad(go);
                s_Instance = go.AddComponent<DOTweenComponent>();
            }
            s_Instance.m_Tweens.Add(t);
        }

        void Update()
        {
            foreach (Tweener t in m_Tweens.ToArray())
                if (!t.Tick(Time.deltaTime)) m_Tweens.Remove(t);
        }
    }
}
