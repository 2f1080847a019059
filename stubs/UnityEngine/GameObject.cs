// Stand-in for Unity's GameObject: components, active state, tag and the scene-wide Find.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        // The Transform (or RectTransform) is always first.
        internal readonly List<Component> components = new List<Component>();
        internal Transform tr;
        internal bool activeSelfValue = true;
        // Part of a prefab made by EngineHost.AddPrefab: never woken, not a scene object.
        internal bool isAsset;
        // Set on roots by DontDestroyOnLoad.
        internal bool keepOnLoad;

        public GameObject(string name) : this(name, typeof(Transform), true)
        {
        }

        public GameObject(string name, params Type[] components) : this(name)
        {
            foreach (Type type in components)
            {
                AddComponent(type);
            }
        }

        // Instantiate makes its copies unregistered and places the root itself.
        internal GameObject(string name, Type transformType, bool register)
        {
            this.name = name;
            tr = (Transform)Activator.CreateInstance(transformType, true);
            tr.go = this;
            components.Add(tr);
            if (register)
            {
                Lifecycle.Roots.Add(this);
            }
        }

        public Transform transform => tr;
        public GameObject gameObject => this;
        /// <summary>
        /// Any string is accepted as a tag here. Unity throws a UnityException when the tag is not
        /// defined in the Tag Manager.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public bool activeSelf => activeSelfValue;

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = tr; (object)t != null; t = t.parentT)
                {
                    if (!t.go.activeSelfValue)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (activeSelfValue == value)
            {
                return;
            }
            bool was = activeInHierarchy;
            activeSelfValue = value;
            bool now = activeInHierarchy;
            if (!was && now)
            {
                Lifecycle.Wake(this);
            }
            else if (was && !now)
            {
                Lifecycle.Sleep(this);
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            if (type == typeof(Transform))
            {
                return tr;
            }
            if (typeof(RectTransform).IsAssignableFrom(type))
            {
                if (!(tr is RectTransform))
                {
                    ReplaceTransform((RectTransform)Activator.CreateInstance(type, true));
                }
                return tr;
            }
            // [RequireComponent] types come first, as Unity adds them.
            foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                // Only the first type a RequireComponent names is added here. Unity's attribute
                // can name up to three types and adds each one that is missing.
                Type needed = require.m_Type0;
                if (needed != null && GetComponent(needed) == null)
                {
                    AddComponent(needed);
                }
            }
            // There is no DisallowMultipleComponent check, so a second copy of such a component is
            // added here, where Unity refuses it.
            Component component = (Component)Activator.CreateInstance(type, true);
            component.go = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour && activeInHierarchy)
            {
                Lifecycle.WakeBehaviour(behaviour);
            }
            return component;
        }

        // The RectTransform takes the old Transform's place: parent, children, sibling index and local values.
        private void ReplaceTransform(RectTransform rect)
        {
            Transform old = tr;
            rect.go = this;
            rect.localPositionValue = old.localPositionValue;
            rect.localRotationValue = old.localRotationValue;
            rect.localScaleValue = old.localScaleValue;
            rect.parentT = old.parentT;
            if ((object)old.parentT != null)
            {
                List<Transform> siblings = old.parentT.children;
                siblings[siblings.IndexOf(old)] = rect;
            }
            foreach (Transform child in old.children)
            {
                child.parentT = rect;
                rect.children.Add(child);
            }
            old.children.Clear();
            components[0] = rect;
            tr = rect;
            old.destroyed = true;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T t)
                {
                    return t;
                }
            }
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
            {
                if (type.IsInstanceOfType(c))
                {
                    return c;
                }
            }
            return null;
        }

        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            T[] all = GetComponentsInChildren<T>(includeInactive);
            return all.Length > 0 ? all[0] : default(T);
        }

        // Self first, then children depth-first in order; inactive objects only when asked.
        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            List<T> found = new List<T>();
            if (includeInactive || activeInHierarchy)
            {
                CollectInChildren(this, includeInactive, found);
            }
            return found.ToArray();
        }

        private static void CollectInChildren<T>(GameObject go, bool includeInactive, List<T> found)
        {
            foreach (Component c in go.components)
            {
                if (c is T t)
                {
                    found.Add(t);
                }
            }
            foreach (Transform child in go.tr.children)
            {
                if (includeInactive || child.go.activeSelfValue)
                {
                    CollectInChildren(child.go, includeInactive, found);
                }
            }
        }

        // Self, then each parent up to the root; only active objects count.
        public T GetComponentInParent<T>()
        {
            for (Transform t = tr; (object)t != null; t = t.parentT)
            {
                if (!t.go.activeInHierarchy)
                {
                    continue;
                }
                T found = t.go.GetComponent<T>();
                if (found != null)
                {
                    return found;
                }
            }
            return default(T);
        }

        // "A/B" is a path from a root; a plain name is the first active object with it anywhere.
        public static GameObject Find(string name)
        {
            if (name.Contains('/'))
            {
                string[] parts = name.Trim('/').Split('/');
                foreach (GameObject root in Lifecycle.Roots.ToArray())
                {
                    if (!root.isAsset && root.activeSelfValue && root.name == parts[0])
                    {
                        GameObject found = FindPath(root, parts, 1);
                        if ((object)found != null)
                        {
                            return found;
                        }
                    }
                }
                return null;
            }
            foreach (GameObject go in Lifecycle.ActiveObjects())
            {
                if (go.name == name)
                {
                    return go;
                }
            }
            return null;
        }

        private static GameObject FindPath(GameObject at, string[] parts, int index)
        {
            if (index == parts.Length)
            {
                return at;
            }
            foreach (Transform child in at.tr.children)
            {
                if (child.go.activeSelfValue && child.go.name == parts[index])
                {
                    GameObject found = FindPath(child.go, parts, index + 1);
                    if ((object)found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }
    }
}
