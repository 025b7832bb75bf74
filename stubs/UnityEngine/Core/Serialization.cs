// Stand-in for Unity's serializer defaults: Unity is not available here; as Unity does for a new script, its serialized
// fields that are null get their empty value (an empty string, array or list, a new [Serializable] object), also inside
// the [Serializable] objects the script makes itself.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static partial class Serialization
    {
        // Unity serializes at most a few levels of nested classes.
        internal const int k_MaxDepth = 7;

        internal static void FillDefaults(object target, Type stop, int depth)
        {
            const BindingFlags k_Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = target.GetType(); t != null && t != stop && t != typeof(object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(k_Fields))
                {
                    if (f.IsInitOnly || !IsSerialized(f)) continue;
                    object value = f.GetValue(target);
                    if (value != null)
                    {
                        if (depth < k_MaxDepth && IsSerializableClass(value.GetType())) FillDefaults(value, typeof(object), depth + 1);
                        continue;
                    }
                    value = Empty(f.FieldType, depth);
                    if (value != null) f.SetValue(target, value);
                }
        }

        // Unity serializes a script's public fields and its [SerializeField] ones, less the [NonSerialized].
        internal static bool IsSerialized(FieldInfo f)
        {
            return (f.IsPublic || f.IsDefined(typeof(SerializeField), true)) && (f.Attributes & FieldAttributes.NotSerialized) == 0;
        }

        // Unity serializes primitives, enums, strings, its objects and structs, [Serializable] classes and structs, and
        // arrays and lists of these; not dictionaries, sets, interfaces, delegates or abstract classes.
        internal static bool IsSerializableType(Type type)
        {
            if (type.IsArray) return type.GetArrayRank() == 1 && IsSerializableElement(type.GetElementType());
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializableElement(type.GetGenericArguments()[0]);
            return IsSerializableElement(type);
        }

        static bool IsSerializableElement(Type type)
        {
            if (type.IsPrimitive || type.IsEnum || type == typeof(string) || typeof(Object).IsAssignableFrom(type)) return true;
            if (type.Assembly == typeof(object).Assembly || type.IsInterface || type.IsAbstract || typeof(Delegate).IsAssignableFrom(type)) return false;
            return type.IsValueType && type.Assembly == typeof(Object).Assembly || type.IsDefined(typeof(SerializableAttribute), false);
        }

        static bool IsSerializableClass(Type type)
        {
            return type.IsClass && !typeof(Object).IsAssignableFrom(type) && !typeof(Delegate).IsAssignableFrom(type) && type.IsDefined(typeof(SerializableAttribute), false);
        }

        static object Empty(Type type, int depth)
        {
            if (type == typeof(string)) return "";
            if (type.IsArray && type.GetArrayRank() == 1) return Array.CreateInstance(type.GetElementType(), 0);
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(type);
            if (depth < k_MaxDepth && IsSerializableClass(type) && !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null)
            {
                object value = Activator.CreateInstance(type);
                FillDefaults(value, typeof(object), depth + 1);
                return value;
            }
            return null;
        }
    }
}
