// Stand-in for Unity's UnityEvent and UnityAction: Unity is not available here; an event keeps the listeners set in the editor
// (persistent, copied with their object) and those added at run time, and calls them in order.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
    public delegate void UnityAction<T0, T1, T2>(T0 arg0, T1 arg1, T2 arg2);
    public delegate void UnityAction<T0, T1, T2, T3>(T0 arg0, T1 arg1, T2 arg2, T3 arg3);

    public enum PersistentListenerMode { EventDefined = 0, Void = 1, Object = 2, Int = 3, Float = 4, String = 5, Bool = 6 }
    public enum UnityEventCallState { Off = 0, EditorAndRuntime = 1, RuntimeOnly = 2 }

    // The listeners of an event; a listener added or removed while the event runs takes effect from the next call, as in Unity.
    [Serializable]
    public abstract partial class UnityEventBase
    {
        readonly List<Delegate> m_Listeners = new List<Delegate>();

        protected void AddDelegate(Delegate d) { if (d != null) m_Listeners.Add(d); }
        protected void RemoveDelegate(Delegate d)
        {
            if (d != null) m_Listeners.RemoveAll(x => x.Equals(d));
        }
        protected Delegate[] Listeners() { return m_Listeners.ToArray(); }

        public void RemoveAllListeners() { m_Listeners.Clear(); }

        // A listener set in the editor: a method without arguments of an object; the copy of the object calls its copy.
        [Serializable]
        internal sealed class PersistentCall
        {
            public Object target;
            public string methodName;
        }
        [SerializeField] List<PersistentCall> m_PersistentCalls = new List<PersistentCall>();
        internal void AddPersistent(Object target, string methodName) { m_PersistentCalls.Add(new PersistentCall { target = target, methodName = methodName }); }
        protected void InvokePersistent()
        {
            foreach (PersistentCall call in m_PersistentCalls.ToArray())
            {
                if (call.target == null) continue;
                MethodInfo m = call.target.GetType().GetMethod(call.methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                if (m != null) ((UnityAction)Delegate.CreateDelegate(typeof(UnityAction), call.target, m))();
            }
        }
        public int GetPersistentEventCount() { return m_PersistentCalls.Count; }
        public string GetPersistentMethodName(int index) { return m_PersistentCalls[index].methodName; }
        public Object GetPersistentTarget(int index) { return m_PersistentCalls[index].target; }
        public void SetPersistentListenerState(int index, UnityEventCallState state) { }
        internal int ListenerCount { get { return m_Listeners.Count; } }

        // The component an event belongs to. A copied object (Instantiate) shares its original's event object;
        // listeners added at run time are not copied in Unity, so the copy takes a new event of its own.
        object m_Owner;
        internal static T Own<T>(ref T ev, object owner) where T : UnityEventBase, new()
        {
            if (ev == null) ev = new T();
            if (ev.m_Owner == null) ev.m_Owner = owner;
            else if (!ReferenceEquals(ev.m_Owner, owner)) { ev = new T(); ev.m_Owner = owner; }
            return ev;
        }
    }

    [Serializable]
    public partial class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) { AddDelegate(call); }
        public void RemoveListener(UnityAction call) { RemoveDelegate(call); }
        public void Invoke()
        {
            InvokePersistent();
            foreach (Delegate d in Listeners()) ((UnityAction)d)();
        }
    }

    [Serializable]
    public partial class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) { AddDelegate(call); }
        public void RemoveListener(UnityAction<T0> call) { RemoveDelegate(call); }
        public void Invoke(T0 arg0) { foreach (Delegate d in Listeners()) ((UnityAction<T0>)d)(arg0); }
    }

    [Serializable]
    public partial class UnityEvent<T0, T1> : UnityEventBase
    {
        public void AddListener(UnityAction<T0, T1> call) { AddDelegate(call); }
        public void RemoveListener(UnityAction<T0, T1> call) { RemoveDelegate(call); }
        public void Invoke(T0 arg0, T1 arg1) { foreach (Delegate d in Listeners()) ((UnityAction<T0, T1>)d)(arg0, arg1); }
    }

    [Serializable]
    public partial class UnityEvent<T0, T1, T2> : UnityEventBase
    {
        public void AddListener(UnityAction<T0, T1, T2> call) { AddDelegate(call); }
        public void RemoveListener(UnityAction<T0, T1, T2> call) { RemoveDelegate(call); }
        public void Invoke(T0 arg0, T1 arg1, T2 arg2) { foreach (Delegate d in Listeners()) ((UnityAction<T0, T1, T2>)d)(arg0, arg1, arg2); }
    }

    [Serializable]
    public partial class UnityEvent<T0, T1, T2, T3> : UnityEventBase
    {
        public void AddListener(UnityAction<T0, T1, T2, T3> call) { AddDelegate(call); }
        public void RemoveListener(UnityAction<T0, T1, T2, T3> call) { RemoveDelegate(call); }
        public void Invoke(T0 arg0, T1 arg1, T2 arg2, T3 arg3) { foreach (Delegate d in Listeners()) ((UnityAction<T0, T1, T2, T3>)d)(arg0, arg1, arg2, arg3); }
    }
}

namespace UnityEditor.Events
{
    // The editor's way to set a persistent listener (what the Inspector saves for an event).
    public static partial class UnityEventTools
    {
        public static void AddPersistentListener(UnityEngine.Events.UnityEvent unityEvent, UnityEngine.Events.UnityAction call)
        {
            unityEvent.AddPersistent((UnityEngine.Object)call.Target, call.Method.Name);
        }
    }
}
