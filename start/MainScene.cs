// The start's main scene: the GameObjects that the scripts find by name or tag, each with the components they take from it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace DreamBookStart
{
    public static partial class MainScene
    {
        public static void Build()
        {
            BuildApp();
            BuildBookModes();
            BuildVR();
            BuildVRPacks();
            BuildKeJian();
            BuildLormeTec();
            BuildCustomTemplet();
            BuildJoystick();
            BuildTracking();
            BuildGamePacks();
            BuildPacksBooks();
        }

        // What the camera sees: a marker index, or -1 for nothing.
        public static void See(int markerIndex)
        {
            milpcStandIn.See(markerIndex);
        }

        // The listeners the Inspector keeps on a prefab's controls (Unity's persistent calls: a target, a method by name
        // and its argument). The engine stand-in keeps only listeners added at run time, which a copy does not take,
        // so each copy of the prefab adds these when it wakes.
        public class PersistentCalls : MonoBehaviour
        {
            [Serializable]
            public class Call
            {
                public Selectable control;
                public Object target;
                public string method;
                public PersistentListenerMode mode;
                public bool boolArgument;
                public float floatArgument;
            }

            public List<Call> calls = new List<Call>();

            void Awake()
            {
                foreach (Call call in calls)
                {
                    Call c = call;
                    MethodInfo m = c.target.GetType().GetMethods().First(x => x.Name == c.method && x.GetParameters().Length == (c.mode == PersistentListenerMode.Void ? 0 : 1));
                    if (c.control is Button) ((Button)c.control).onClick.AddListener(() => m.Invoke(c.target, Arguments(c, null)));
                    else if (c.control is Toggle) ((Toggle)c.control).onValueChanged.AddListener(v => m.Invoke(c.target, Arguments(c, v)));
                }
            }

            static object[] Arguments(Call c, object eventArgument)
            {
                switch (c.mode)
                {
                    case PersistentListenerMode.Void: return null;
                    case PersistentListenerMode.Bool: return new object[] { c.boolArgument };
                    case PersistentListenerMode.Float: return new object[] { c.floatArgument };
                    default: return new object[] { eventArgument };
                }
            }
        }

        // A call the Inspector keeps on a prefab (on its holder of persistent calls); a bool argument is 1 or 0.
        static void Persistent(GameObject prefab, Selectable control, Object target, string method, PersistentListenerMode mode = PersistentListenerMode.EventDefined, float argument = 0f)
        {
            PersistentCalls holder = prefab.GetComponent<PersistentCalls>() ?? prefab.AddComponent<PersistentCalls>();
            holder.calls.Add(new PersistentCalls.Call { control = control, target = target, method = method, mode = mode, boolArgument = argument != 0f, floatArgument = argument });
        }
    }
}
