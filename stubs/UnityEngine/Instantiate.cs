// Stand-in for Unity's Instantiate: deep copy of a GameObject tree with its serialized fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Cloner
    {
        internal static Object Clone(Object original, Transform parent, bool placeInWorld, Vector3 position, Quaternion rotation)
        {
            if (original == null)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject source = original as GameObject;
            if ((object)source == null && original is Component component)
            {
                source = component.go;
            }
            if ((object)source == null)
            {
                return CloneAsset(original);
            }

            // Originals inside the copied tree map to their copies; references outside are kept.
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            List<(Component from, Component to)> pairs = new List<(Component, Component)>();
            GameObject copy = CopyTree(source, map, pairs);
            copy.name = source.name + "(Clone)";
            foreach ((Component from, Component to) in pairs)
            {
                CopyFields(from, to, map);
            }

            Transform t = copy.tr;
            if ((object)parent != null)
            {
                // Local values are kept under the new parent, as Instantiate(original, parent) does.
                t.parentT = parent;
                parent.children.Add(t);
            }
            else
            {
                Lifecycle.Roots.Add(copy);
                t.localPositionValue = source.tr.position;
                t.localRotationValue = source.tr.rotation;
            }
            if (placeInWorld)
            {
                t.position = position;
                t.rotation = rotation;
            }

            Lifecycle.Wake(copy);
            return original is Component ? (Object)map[original] : copy;
        }

        // Fresh components (their field initializers run); the fields are copied once all exist.
        private static GameObject CopyTree(GameObject source, Dictionary<object, object> map, List<(Component, Component)> pairs)
        {
            GameObject copy = new GameObject(source.name, source.tr.GetType(), false);
            copy.tag = source.tag;
            copy.activeSelfValue = source.activeSelfValue;
            copy.tr.CopyFrom(source.tr);
            map[source] = copy;
            map[source.tr] = copy.tr;
            for (int i = 1; i < source.components.Count; i++)
            {
                Component from = source.components[i];
                Component to = (Component)Activator.CreateInstance(from.GetType(), true);
                to.go = copy;
                copy.components.Add(to);
                map[from] = to;
                pairs.Add((from, to));
            }
            foreach (Transform child in source.tr.children)
            {
                GameObject childCopy = CopyTree(child.go, map, pairs);
                childCopy.tr.parentT = copy.tr;
                copy.tr.children.Add(childCopy.tr);
            }
            return copy;
        }

        // Assets such as ScriptableObjects and Materials: a new object with the fields copied.
        private static Object CloneAsset(Object original)
        {
            Object copy = (Object)Activator.CreateInstance(original.GetType(), true);
            CopyFields(original, copy, new Dictionary<object, object>(ReferenceEqualityComparer.Instance));
            copy.name = original.name + "(Clone)";
            return copy;
        }

        private static void CopyFields(object from, object to, Dictionary<object, object> map)
        {
            foreach (FieldInfo f in SerializedFields.Of(from.GetType()))
            {
                if (TryCopy(f.GetValue(from), map, out object value))
                {
                    f.SetValue(to, value);
                }
            }
        }

        // False when Unity would not serialize the value, so the copy keeps its own initial value.
        private static bool TryCopy(object value, Dictionary<object, object> map, out object result)
        {
            result = value;
            if (value == null)
            {
                return true;
            }
            if (value is Object unityObject)
            {
                if (map.TryGetValue(unityObject, out object mapped))
                {
                    result = mapped;
                }
                return true;
            }
            Type type = value.GetType();
            if (type.IsPrimitive || type.IsEnum || value is string || value is decimal)
            {
                return true;
            }
            if (value is Delegate)
            {
                return false;
            }
            if (value is Array array)
            {
                Array copy = Array.CreateInstance(type.GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    TryCopy(array.GetValue(i), map, out object element);
                    copy.SetValue(element, i);
                }
                result = copy;
                return true;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList copy = (IList)Activator.CreateInstance(type);
                foreach (object item in (IList)value)
                {
                    TryCopy(item, map, out object element);
                    copy.Add(element);
                }
                result = copy;
                return true;
            }
            // A dictionary reached here is copied, although Unity does not serialize dictionaries.
            // Under Unity's Instantiate the clone would keep the value its own field initializers
            // gave.
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Dictionary<,>))
            {
                IDictionary copy = (IDictionary)Activator.CreateInstance(type);
                foreach (DictionaryEntry entry in (IDictionary)value)
                {
                    TryCopy(entry.Key, map, out object key);
                    TryCopy(entry.Value, map, out object item);
                    copy.Add(key, item);
                }
                result = copy;
                return true;
            }
            if (type.IsValueType)
            {
                return true;
            }
            if (SerializedFields.IsSerializableClass(type))
            {
                object copy = Activator.CreateInstance(type, true);
                CopyFields(value, copy, map);
                result = copy;
                return true;
            }
            return false;
        }
    }
}
