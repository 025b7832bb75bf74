// Stand-in for Unity's choice of an animation event's argument: Unity is not available here; as in Unity, the
// receiving method's parameter type picks the parameter it gets (an int method gets intParameter, 0 included).
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public sealed partial class AnimationEvent
    {
        internal object ArgumentFor(GameObject target)
        {
            foreach (Component c in target.m_Components)
            {
                if (!(c is MonoBehaviour)) continue;
                for (Type t = c.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == functionName && x.GetParameters().Length == 1);
                    if (m == null) continue;
                    Type p = m.GetParameters()[0].ParameterType;
                    if (p == typeof(int)) return intParameter;
                    if (p == typeof(float)) return floatParameter;
                    if (p == typeof(string)) return stringParameter;
                    if (p == typeof(AnimationEvent)) return this;
                    if (typeof(Object).IsAssignableFrom(p)) return objectReferenceParameter;
                }
            }
            return Argument;
        }
    }
}
