// Stand-in for Unity's prefab assets and the serialized copy Instantiate makes of them: Unity is not available here.
// A prefab is an object outside the scene that the start builds (its scripts run only in its instances); Instantiate
// copies a script's serialized fields (public, or [SerializeField], not [NonSerialized], of a type Unity serializes) by
// value as Unity does: arrays, lists and [Serializable] classes are copied, and references into the copied hierarchy point
// at their copies; the script's other fields keep what its constructor gives. The engine's own components copy all.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed partial class GameObject
    {
        // An empty prefab asset; objects parented under it before their components are added stay out of the scene too.
        public static GameObject CreatePrefab(string name) { return CreateAsset(name); }

        // Whether a script's field (or a [Serializable] object's) in the copy takes the original's value.
        static bool IsCopied(FieldInfo f)
        {
            return !f.IsInitOnly && Serialization.IsSerialized(f) && Serialization.IsSerializableType(f.FieldType);
        }

        // The value a field of the copy takes.
        static object CopyFieldValue(FieldInfo f, object v, Dictionary<Object, Object> map)
        {
            return Serialization.IsSerialized(f) ? CopySerialized(v, map, 0) : MapReference(v, map);
        }

        static object MapReference(object v, Dictionary<Object, Object> map)
        {
            Object uo = v as Object;
            Object mapped;
            if (uo != null && map.TryGetValue(uo, out mapped)) return mapped;
            return v;
        }

        static object CopySerialized(object v, Dictionary<Object, Object> map, int depth)
        {
            if (v == null || v is Object || v is string || depth > Serialization.k_MaxDepth) return MapReference(v, map);
            Type t = v.GetType();
            if (t.IsPrimitive || t.IsEnum || t.IsValueType && !t.IsDefined(typeof(SerializableAttribute), false)) return v;
            if (t.IsArray)
            {
                Array from = (Array)v;
                if (from.Rank != 1) return v;
                Array to = Array.CreateInstance(t.GetElementType(), from.Length);
                for (int i = 0; i < from.Length; i++) to.SetValue(CopySerialized(from.GetValue(i), map, depth + 1), i);
                return to;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList from = (IList)v;
                IList to = (IList)Activator.CreateInstance(t);
                foreach (object item in from) to.Add(CopySerialized(item, map, depth + 1));
                return to;
            }
            if (typeof(Delegate).IsAssignableFrom(t)) return v;
            // A field of a class that is not [Serializable] is not serialized: the copy has its own, as its initializer makes it.
            if (!t.IsDefined(typeof(SerializableAttribute), false))
                return depth == 0 && t.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(t) : v;
            object copy = Activator.CreateInstance(t, true);
            for (Type ct = t; ct != null && ct != typeof(object); ct = ct.BaseType)
                foreach (FieldInfo f in ct.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // A field that is not serialized keeps the value the new object was made with.
                    if (IsCopied(f)) f.SetValue(copy, CopySerialized(f.GetValue(v), map, depth + 1));
                }
            return copy;
        }
    }
}
