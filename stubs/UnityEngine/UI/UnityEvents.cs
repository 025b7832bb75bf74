// Stand-in for Unity's UnityEvent and UnityAction: Unity is not available here; an event keeps the listeners set in the editor
// (persistent, copied with their object) and those added at run time, and calls them in order.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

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

        // A listener set in the editor: a method of an object by name, called with the event's own arguments (EventDefined)
        // or with a bool of its own; the copy of the object calls its copy.
        [Serializable]
        internal sealed class PersistentCall
        {
            public Object target;
            public string methodName;
            public PersistentListenerMode mode;
            public bool boolArgument;
        }
        [SerializeField] List<PersistentCall> m_PersistentCalls = new List<PersistentCall>();
        internal void AddPersistent(Object target, string methodName, PersistentListenerMode mode, bool boolArgument = false)
        {
            m_PersistentCalls.Add(new PersistentCall { target = target, methodName = methodName, mode = mode, boolArgument = boolArgument });
        }
        // Each call's method is found by name and parameter types on the target's class or a base class, as Unity does,
        // and called through a delegate of its own type (a method that returns a value cannot be bound).
        protected void InvokePersistent(Type[] eventTypes, object[] eventArguments)
        {
            foreach (PersistentCall call in m_PersistentCalls.ToArray())
            {
                if (call.target == null) continue;
                bool own = call.mode == PersistentListenerMode.Bool;
                Type[] types = own ? new[] { typeof(bool) } : eventTypes;
                object[] arguments = own ? new object[] { call.boolArgument } : eventArguments;
                MethodInfo m = FindMethod(call.target.GetType(), call.methodName, types);
                if (m == null) continue;
                Type delegateType = types.Length == 0 ? typeof(UnityAction) : typeof(UnityAction<>).MakeGenericType(types);
                try { Delegate.CreateDelegate(delegateType, call.target, m).DynamicInvoke(arguments); }
                catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
            }
        }
        static MethodInfo FindMethod(Type type, string name, Type[] types)
        {
            for (; type != null && type != typeof(object) && type != typeof(Object); type = type.BaseType)
            {
                MethodInfo m = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, types, null);
                if (m != null) return m;
            }
            return null;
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
            InvokePersistent(Type.EmptyTypes, new object[0]);
            foreach (Delegate d in Listeners()) ((UnityAction)d)();
        }
    }

    [Serializable]
    public partial class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) { AddDelegate(call); }
        public void RemoveListener(UnityAction<T0> call) { RemoveDelegate(call); }
        public void Invoke(T0 arg0)
        {
            InvokePersistent(new[] { typeof(T0) }, new object[] { arg0 });
            foreach (Delegate d in Listeners()) ((UnityAction<T0>)d)(arg0);
        }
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
            unityEvent.AddPersistent((UnityEngine.Object)call.Target, call.Method.Name, UnityEngine.Events.PersistentListenerMode.EventDefined);
        }
        public static void AddPersistentListener<T0>(UnityEngine.Events.UnityEvent<T0> unityEvent, UnityEngine.Events.UnityAction<T0> call)
        {
            unityEvent.AddPersistent((UnityEngine.Object)call.Target, call.Method.Name, UnityEngine.Events.PersistentListenerMode.EventDefined);
        }
        // A call with a fixed argument, whatever the event's own.
        public static void AddBoolPersistentListener(UnityEngine.Events.UnityEventBase unityEvent, UnityEngine.Events.UnityAction<bool> call, bool argument)
        {
            unityEvent.AddPersistent((UnityEngine.Object)call.Target, call.Method.Name, UnityEngine.Events.PersistentListenerMode.Bool, boolArgument: argument);
        }
    }
}
