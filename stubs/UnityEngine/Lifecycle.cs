// Stand-in for Unity's player loop internals: scene roots, waking and sleeping objects, messages, coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Lifecycle
    {
        // Scene root objects in creation order (prefab assets are kept out).
        internal static readonly List<GameObject> Roots = new List<GameObject>();
        internal static readonly List<Coroutine> Coroutines = new List<Coroutine>();
        internal static int BuildDepth;
        internal static int EndOfFrameStamp;

        private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        internal static bool Building => BuildDepth > 0;

        internal static void BeginBuild()
        {
            BuildDepth++;
        }

        // What the build made is woken once it is all there, as Unity loads a scene before Awake.
        internal static void EndBuild()
        {
            BuildDepth--;
            if (BuildDepth == 0)
            {
                foreach (GameObject root in Roots.ToArray())
                {
                    Wake(root);
                }
            }
        }

        // Awake (once) and OnEnable for each component, then the children; stops where an Awake
        // deactivated the object, so its children stay asleep until it is activated again.
        internal static void Wake(GameObject go)
        {
            if (Building || go.isAsset || go.destroyed || !go.activeInHierarchy)
            {
                return;
            }
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour behaviour && !behaviour.destroyed)
                {
                    WakeBehaviour(behaviour);
                    if (go.destroyed || !go.activeInHierarchy)
                    {
                        return;
                    }
                }
            }
            foreach (Transform child in go.tr.children.ToArray())
            {
                Wake(child.go);
            }
        }

        internal static void WakeBehaviour(MonoBehaviour behaviour)
        {
            GameObject go = behaviour.go;
            if (Building || go.isAsset)
            {
                return;
            }
            if (!behaviour.awoken)
            {
                behaviour.awoken = true;
                Send(behaviour, "Awake");
            }
            if (behaviour.destroyed || !go.activeInHierarchy)
            {
                return;
            }
            if (behaviour.enabled && !behaviour.running)
            {
                behaviour.running = true;
                Send(behaviour, "OnEnable");
            }
        }

        // The object has just left the active hierarchy: its coroutines stop and OnDisable is sent,
        // down through the children that were active with it.
        internal static void Sleep(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour behaviour)
                {
                    behaviour.StopAllCoroutines();
                    if (behaviour.running)
                    {
                        behaviour.running = false;
                        Send(behaviour, "OnDisable");
                    }
                }
            }
            foreach (Transform child in go.tr.children.ToArray())
            {
                if (child.go.activeSelfValue)
                {
                    Sleep(child.go);
                }
            }
        }

        internal static void DestroyGameObject(GameObject go)
        {
            if (go.activeInHierarchy)
            {
                Sleep(go);
            }
            SendDestroy(go);
            go.tr.Detach();
            MarkDestroyed(go);
        }

        private static void SendDestroy(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour behaviour)
                {
                    behaviour.StopAllCoroutines();
                    if (behaviour.awoken && !behaviour.destroyed)
                    {
                        Send(behaviour, "OnDestroy");
                    }
                }
            }
            foreach (Transform child in go.tr.children.ToArray())
            {
                SendDestroy(child.go);
            }
        }

        private static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            foreach (Component c in go.components)
            {
                c.destroyed = true;
            }
            foreach (Transform child in go.tr.children)
            {
                MarkDestroyed(child.go);
            }
        }

        internal static void DestroyComponent(Component component)
        {
            if (component is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
                return;
            }
            if (component is MonoBehaviour behaviour)
            {
                behaviour.StopAllCoroutines();
                if (behaviour.running)
                {
                    behaviour.running = false;
                    Send(behaviour, "OnDisable");
                }
                if (behaviour.awoken)
                {
                    Send(behaviour, "OnDestroy");
                }
            }
            component.go.components.Remove(component);
            component.destroyed = true;
        }

        // Finds a message method by name (any visibility) on the most derived class that has one.
        private static MethodInfo FindMessage(Type type, string name, Type[] signature)
        {
            (Type, string) key = (type, signature.Length == 0 ? name : name + "(bool)");
            if (messages.TryGetValue(key, out MethodInfo cached))
            {
                return cached;
            }
            MethodInfo found = null;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                found = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, signature, null);
                if (found != null)
                {
                    break;
                }
            }
            messages[key] = found;
            return found;
        }

        internal static bool HasMessage(MonoBehaviour behaviour, string name)
        {
            return FindMessage(behaviour.GetType(), name, Type.EmptyTypes) != null;
        }

        // Exceptions are logged and the loop goes on, as in Unity's console.
        internal static void Send(MonoBehaviour behaviour, string name)
        {
            MethodInfo method = FindMessage(behaviour.GetType(), name, Type.EmptyTypes);
            if (method != null)
            {
                Invoke(behaviour, method, null);
            }
        }

        internal static void Send(MonoBehaviour behaviour, string name, bool argument)
        {
            MethodInfo method = FindMessage(behaviour.GetType(), name, new[] { typeof(bool) });
            if (method != null)
            {
                Invoke(behaviour, method, new object[] { argument });
            }
        }

        private static void Invoke(MonoBehaviour behaviour, MethodInfo method, object[] arguments)
        {
            try
            {
                object result = method.Invoke(behaviour, arguments);
                // A Start written as an IEnumerator runs as a coroutine.
                if (result is IEnumerator routine)
                {
                    behaviour.StartCoroutine(routine);
                }
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
        }

        // Active scene objects: roots in order, then depth-first pre-order.
        internal static List<GameObject> ActiveObjects()
        {
            List<GameObject> found = new List<GameObject>();
            foreach (GameObject root in Roots.ToArray())
            {
                if (!root.isAsset)
                {
                    CollectActive(root, found);
                }
            }
            return found;
        }

        private static void CollectActive(GameObject go, List<GameObject> found)
        {
            if (!go.activeSelfValue)
            {
                return;
            }
            found.Add(go);
            foreach (Transform child in go.tr.children)
            {
                CollectActive(child.go, found);
            }
        }

        internal static List<T> ActiveComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (GameObject go in ActiveObjects())
            {
                foreach (Component c in go.components)
                {
                    if (c is T t)
                    {
                        found.Add(t);
                    }
                }
            }
            return found;
        }

        // Start once, before the first Update, for behaviours that are awake, active and enabled.
        internal static void RunStarts()
        {
            foreach (MonoBehaviour behaviour in ActiveComponents<MonoBehaviour>())
            {
                if (behaviour.running && !behaviour.started && !behaviour.destroyed)
                {
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
            }
        }

        // Update, LateUpdate, OnGUI: every started behaviour still running when its turn comes.
        internal static void Broadcast(string message)
        {
            foreach (MonoBehaviour behaviour in ActiveComponents<MonoBehaviour>())
            {
                if (behaviour.running && behaviour.started && !behaviour.destroyed && HasMessage(behaviour, message))
                {
                    Send(behaviour, message);
                }
            }
        }

        // OnApplicationPause / OnApplicationQuit go to every awake behaviour on an active object.
        internal static void BroadcastApplication(string message, bool? argument)
        {
            foreach (MonoBehaviour behaviour in ActiveComponents<MonoBehaviour>())
            {
                if (behaviour.awoken && !behaviour.destroyed)
                {
                    if (argument.HasValue)
                    {
                        Send(behaviour, message, argument.Value);
                    }
                    else
                    {
                        Send(behaviour, message);
                    }
                }
            }
        }

        // After Update: yield null and WaitForSeconds from earlier frames, and finished awaited coroutines.
        internal static void ResumeCoroutines()
        {
            int frame = Time.frameCount;
            // A small tolerance so that sums of float frame times still reach whole seconds.
            double now = Time.timeValue + 1e-6;
            foreach (Coroutine c in Coroutines.ToArray())
            {
                if (c.done)
                {
                    continue;
                }
                bool resume = (c.wait == Coroutine.Wait.NextFrame && c.waitFrame < frame)
                    || (c.wait == Coroutine.Wait.Seconds && c.waitFrame < frame && now >= c.resumeAt)
                    || (c.wait == Coroutine.Wait.Other && c.waitingFor.done);
                if (resume)
                {
                    c.Advance();
                }
            }
            Coroutines.RemoveAll(c => c.done);
        }

        // End of frame: the WaitForEndOfFrame yields made before this point.
        internal static void ResumeEndOfFrame()
        {
            int stamp = EndOfFrameStamp++;
            foreach (Coroutine c in Coroutines.ToArray())
            {
                if (!c.done && c.wait == Coroutine.Wait.EndOfFrame && c.endOfFrameStamp <= stamp)
                {
                    c.Advance();
                }
            }
            Coroutines.RemoveAll(c => c.done);
        }
    }
}
