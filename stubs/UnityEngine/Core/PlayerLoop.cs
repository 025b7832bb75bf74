// Stand-in for Unity's player loop: Unity is not available here; the start and the tests run frames through this class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static partial class PlayerLoop
    {
        static readonly List<GameObject> s_Objects = new List<GameObject>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, float>> s_PendingDestroy = new List<KeyValuePair<Object, float>>();
        static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        static readonly Dictionary<string, MethodInfo> s_Callbacks = new Dictionary<string, MethodInfo>();
        const BindingFlags k_Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        class InvokeEntry
        {
            public MonoBehaviour Target;
            public string Method;
            public float Time;
            public float Repeat;
        }

        public static bool QuitRequested { get; internal set; }

        internal static void Register(GameObject go) { if (!s_Objects.Contains(go)) s_Objects.Add(go); }
        internal static void Unregister(GameObject go) { s_Objects.Remove(go); }
        internal static GameObject[] AllGameObjects() { return s_Objects.Where(g => !g.m_Destroyed).ToArray(); }

        // One frame, in Unity's order: Start, FixedUpdate, Update, Invoke, coroutines, LateUpdate, OnGUI, end of frame, destruction.
        public static void Frame()
        {
            Time.BeginFrame();
            Input.BeginFrame();
            foreach (MonoBehaviour mb in ActiveBehaviours())
            {
                if (mb.m_Started || !mb.m_Awakened || !mb.isActiveAndEnabled || mb.m_Destroyed) continue;
                mb.m_Started = true;
                Call(mb, "Start");
            }
            // FixedUpdate, and the contact step after it, run exactly once per frame here,
            // whatever fixedDeltaTime and the frame step are. Unity runs them once for each whole
            // fixed step that fits into the elapsed time, which can be zero or several times in
            // one frame.
            CallAll("FixedUpdate");
            Physics.SimulateContacts();
            Input.SendMouseEvents();
            CallAll("Update");
            RunInvokes();
            ResumeCoroutines(false);
            CallAll("LateUpdate");
            // OnGUI is called once per frame here. Unity calls it once for each GUI event, which
            // is usually several times in a frame.
            CallAll("OnGUI");
            ResumeCoroutines(true);
            RunDestroys();
        }
        public static void Run(int frames) { for (int i = 0; i < frames && !QuitRequested; i++) Frame(); }

        // Clears the scene and all timing, for a new start (tests).
        public static void Reset()
        {
            foreach (GameObject go in AllGameObjects().Where(g => g.transform.parent == null)) go.DestroyNow();
            s_Objects.Clear();
            s_Coroutines.Clear();
            s_PendingDestroy.Clear();
            s_Invokes.Clear();
            QuitRequested = false;
            Physics.ResetContacts();
            Time.Reset();
            Input.Reset();
            Screen.orientation = ScreenOrientation.Portrait;
        }

        static List<MonoBehaviour> ActiveBehaviours()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in AllGameObjects())
            {
                if (!go.activeInHierarchy) continue;
                foreach (Component c in go.m_Components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null && !mb.m_Destroyed) list.Add(mb);
                }
            }
            return list;
        }
        static void CallAll(string method)
        {
            foreach (MonoBehaviour mb in ActiveBehaviours())
                if (mb.m_Started && mb.isActiveAndEnabled && !mb.m_Destroyed) Call(mb, method);
        }

        static MethodInfo Callback(Type type, string method)
        {
            string key = type.FullName + ":" + method;
            MethodInfo m;
            if (s_Callbacks.TryGetValue(key, out m)) return m;
            for (Type t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(k_Any | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == method && x.GetParameters().Length == 0);
            s_Callbacks[key] = m;
            return m;
        }
        internal static void Call(MonoBehaviour mb, string method)
        {
            MethodInfo m = Callback(mb.GetType(), method);
            if (m == null) return;
            try
            {
                object result = m.Invoke(mb, null);
                if (result is IEnumerator && !mb.m_Destroyed) mb.StartCoroutine((IEnumerator)result);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            catch (Exception e) { Debug.LogException(e); }
        }
        internal static void CallScriptableObject(ScriptableObject so, string method)
        {
            MethodInfo m = Callback(so.GetType(), method);
            if (m == null) return;
            try { m.Invoke(so, null); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
        }

        // The method a message or Invoke reaches: by name, with no parameter or with one that takes the value.
        internal static MethodInfo FindMessageMethod(Type type, string name, object value)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo[] ms = t.GetMethods(k_Any | BindingFlags.DeclaredOnly).Where(x => x.Name == name).ToArray();
                MethodInfo one = ms.FirstOrDefault(x => x.GetParameters().Length == 1 && (value == null ? !x.GetParameters()[0].ParameterType.IsValueType : x.GetParameters()[0].ParameterType.IsInstanceOfType(value)));
                MethodInfo none = ms.FirstOrDefault(x => x.GetParameters().Length == 0);
                if (value != null && one != null) return one;
                if (none != null) return none;
                if (one != null) return one;
            }
            return null;
        }

        internal static void ComponentAdded(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null || mb.m_Awakened) return;
            mb.m_Awakened = true;
            Call(mb, "Awake");
            if (mb.m_Enabled && !mb.m_Destroyed && mb.gameObject.activeInHierarchy) Call(mb, "OnEnable");
        }
        internal static void Awaken(GameObject root)
        {
            if (root.activeInHierarchy) HierarchyActiveChanged(root, true);
        }
        internal static void HierarchyActiveChanged(GameObject root, bool active)
        {
            List<GameObject> objects = new List<GameObject>();
            Collect(root, objects);
            foreach (GameObject go in objects)
            {
                if (go.activeInHierarchy != active) continue;
                foreach (Component c in go.m_Components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb == null || mb.m_Destroyed) continue;
                    if (active)
                    {
                        if (!mb.m_Awakened) { ComponentAdded(mb); continue; }
                        if (mb.m_Enabled) Call(mb, "OnEnable");
                    }
                    else if (mb.m_Awakened)
                    {
                        if (mb.m_Enabled) Call(mb, "OnDisable");
                        foreach (Coroutine co in mb.m_Coroutines) co.m_Done = true;
                    }
                }
            }
        }
        static void Collect(GameObject go, List<GameObject> list)
        {
            list.Add(go);
            foreach (Transform child in go.transform.m_Children.ToArray()) Collect(child.gameObject, list);
        }
        internal static void EnabledChanged(Behaviour b, bool enabled)
        {
            MonoBehaviour mb = b as MonoBehaviour;
            if (mb == null) return;
            if (!mb.m_Awakened) { ComponentAdded(mb); return; }
            Call(mb, enabled ? "OnEnable" : "OnDisable");
        }
        internal static void ComponentDestroyed(Component c, bool wasActive)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null && mb.m_Awakened)
            {
                if (wasActive && mb.m_Enabled) Call(mb, "OnDisable");
                Call(mb, "OnDestroy");
            }
            if (mb != null)
            {
                foreach (Coroutine co in mb.m_Coroutines) co.m_Done = true;
                s_Invokes.RemoveAll(i => i.Target == mb);
            }
            c.m_Destroyed = true;
        }
        internal static void ScheduleDestroy(Object obj, float t)
        {
            s_PendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + Mathf.Max(0f, t)));
        }
        static void RunDestroys()
        {
            foreach (KeyValuePair<Object, float> p in s_PendingDestroy.ToArray())
            {
                if (p.Value > Time.time) continue;
                s_PendingDestroy.Remove(p);
                if (p.Key) p.Key.DestroyNow();
            }
        }

        // Coroutines run to their first yield at once; then each waits for its instruction.
        internal static void Step(Coroutine co)
        {
            if (!s_Coroutines.Contains(co)) s_Coroutines.Add(co);
            while (true)
            {
                if (co.m_Done || co.m_Owner.m_Destroyed) { Finish(co); return; }
                IEnumerator top = co.m_Stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); Finish(co); return; }
                if (!moved)
                {
                    co.m_Stack.Pop();
                    if (co.m_Stack.Count == 0) { Finish(co); return; }
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator) { co.m_Stack.Push((IEnumerator)y); continue; }
                co.m_Waiting = y;
                co.m_YieldFrame = Time.frameCount;
                WaitForSeconds w = y as WaitForSeconds;
                if (w != null) co.m_WaitUntil = Time.time + w.m_Seconds;
                return;
            }
        }
        static void Finish(Coroutine co)
        {
            co.m_Done = true;
            co.m_Owner.m_Coroutines.Remove(co);
            s_Coroutines.Remove(co);
        }
        static void ResumeCoroutines(bool endOfFrame)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Done || co.m_Owner.m_Destroyed) { Finish(co); continue; }
                object y = co.m_Waiting;
                bool ready;
                if (y is WaitForEndOfFrame) ready = endOfFrame;
                else if (endOfFrame) ready = false;
                else if (y is WaitForSeconds) ready = Time.time >= co.m_WaitUntil;
                else if (y is AsyncOperation) ready = ((AsyncOperation)y).isDone;
                else if (y is Coroutine) ready = ((Coroutine)y).m_Done;
                else ready = Time.frameCount > co.m_YieldFrame;
                if (ready) Step(co);
            }
        }

        internal static void AddInvoke(MonoBehaviour mb, string method, float time, float repeat)
        {
            s_Invokes.Add(new InvokeEntry { Target = mb, Method = method, Time = Time.time + Mathf.Max(0f, time), Repeat = repeat });
        }
        internal static void CancelInvoke(MonoBehaviour mb, string method)
        {
            s_Invokes.RemoveAll(i => i.Target == mb && (method == null || i.Method == method));
        }
        internal static bool IsInvoking(MonoBehaviour mb, string method)
        {
            return s_Invokes.Any(i => i.Target == mb && (method == null || i.Method == method));
        }
        static void RunInvokes()
        {
            foreach (InvokeEntry e in s_Invokes.ToArray())
            {
                if (e.Time > Time.time || !s_Invokes.Contains(e)) continue;
                if (e.Repeat > 0f) e.Time += e.Repeat; else s_Invokes.Remove(e);
                if (e.Target.m_Destroyed || !e.Target.gameObject.activeInHierarchy) continue;
                MethodInfo m = FindMessageMethod(e.Target.GetType(), e.Method, null);
                if (m == null || m.GetParameters().Length != 0)
                {
                    Debug.LogError("Trying to Invoke method: " + e.Target.GetType().Name + "." + e.Method + " couldn't be called.");
                    continue;
                }
                try { m.Invoke(e.Target, null); }
                catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException ?? ex); }
            }
        }
    }
}
