// Stand-in for Unity's serialization rules: which fields Instantiate and JsonUtility copy.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class SerializedFields
    {
        private static readonly Dictionary<Type, FieldInfo[]> cache = new Dictionary<Type, FieldInfo[]>();

        // Public instance fields and [SerializeField] ones, base classes first; not [NonSerialized],
        // readonly, property backing fields or delegates.
        internal static FieldInfo[] Of(Type type)
        {
            if (cache.TryGetValue(type, out FieldInfo[] fields))
            {
                return fields;
            }
            List<Type> chain = new List<Type>();
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                chain.Insert(0, t);
            }
            List<FieldInfo> found = new List<FieldInfo>();
            foreach (Type t in chain)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    bool marked = f.IsPublic || f.IsDefined(typeof(SerializeField), true);
                    if (marked && !f.IsDefined(typeof(NonSerializedAttribute), false) && !f.IsInitOnly && !f.Name.StartsWith("<")
                        && !typeof(Delegate).IsAssignableFrom(f.FieldType))
                    {
                        found.Add(f);
                    }
                }
            }
            fields = found.ToArray();
            cache[type] = fields;
            return fields;
        }

        // A class or struct of the game or the stand-ins marked [Serializable], copied field by field;
        // .NET's own types (List, Dictionary...) are handled as containers by the callers.
        internal static bool IsSerializableClass(Type type)
        {
            return type.IsDefined(typeof(SerializableAttribute), false)
                && !type.IsPrimitive && !type.IsEnum && !type.IsArray
                && (type.Namespace == null || !type.Namespace.StartsWith("System"))
                && !typeof(Object).IsAssignableFrom(type);
        }
    }
}
