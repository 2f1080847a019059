// Stand-in for the Unity player itself: frames, scenes, prefabs and input, driven by hosts and tests.
using System;
using System.Collections.Generic;
using UnityEngine.AI;

namespace UnityEngine
{
    public static class EngineHost
    {
        public static readonly List<string> Logs = new List<string>();
        public static bool IsMobilePlatform { get; set; }

        // Once per Step, after Update and coroutines, before LateUpdate. Reset keeps the subscribers.
        internal static event Action<float> FrameUpdate;
        // Raised by Reset after everything is destroyed.
        internal static event Action Resetting;

        private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        private static readonly List<string> guiPresses = new List<string>();
        private static string pendingScene;
        private static bool inStep;

        internal static string ActiveScene { get; private set; } = "";

        // One frame, in Unity's order.
        public static void Step(float dt = 1f / 60f)
        {
            inStep = true;
            Time.Advance(dt);
            Input.BeginFrame();
            Lifecycle.RunStarts();
            foreach (NavMeshAgent agent in Lifecycle.ActiveComponents<NavMeshAgent>())
            {
                if (agent.enabled && !agent.destroyed)
                {
                    agent.Move(dt);
                }
            }
            Lifecycle.Broadcast("Update");
            Lifecycle.ResumeCoroutines();
            FrameUpdate?.Invoke(dt);
            Lifecycle.Broadcast("LateUpdate");
            Lifecycle.Broadcast("OnGUI");
            Lifecycle.ResumeEndOfFrame();
            inStep = false;
            if (pendingScene != null)
            {
                string scene = pendingScene;
                pendingScene = null;
                LoadNow(scene);
            }
            Input.EndFrame();
        }

        // Steps of 1/60 s covering the given time.
        public static void Run(float seconds)
        {
            int steps = (int)Math.Ceiling(seconds * 60f - 1e-3f);
            for (int i = 0; i < steps; i++)
            {
                Step();
            }
        }

        public static void AddScene(string name, Action build)
        {
            scenes[name] = build;
        }

        // Builds the asset at once: a root named after the last path part, never woken and not in the scene.
        public static void AddPrefab(string path, Action<GameObject> build)
        {
            path = Resources.Normalize(path);
            int slash = path.LastIndexOf('/');
            Lifecycle.BeginBuild();
            GameObject root = new GameObject(slash >= 0 ? path.Substring(slash + 1) : path);
            try
            {
                build(root);
            }
            finally
            {
                root.tr.Detach();
                MarkAsset(root);
                Resources.Prefabs[path] = root;
                Lifecycle.EndBuild();
            }
        }

        private static void MarkAsset(GameObject go)
        {
            go.isAsset = true;
            foreach (Transform child in go.tr.children)
            {
                MarkAsset(child.go);
            }
        }

        internal static void LoadScene(string name)
        {
            if (!scenes.ContainsKey(name))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
                return;
            }
            // Inside a frame the load waits for the frame's end, as Unity's does.
            if (inStep)
            {
                pendingScene = name;
            }
            else
            {
                // Outside a Step the scene is built at once here. Unity's SceneManager.LoadScene
                // never loads within the call and completes the load in the next frame.
                LoadNow(name);
            }
        }

        private static void LoadNow(string name)
        {
            foreach (GameObject root in Lifecycle.Roots.ToArray())
            {
                if (!root.keepOnLoad)
                {
                    Object.Destroy(root);
                }
            }
            ActiveScene = name;
            Lifecycle.BeginBuild();
            try
            {
                scenes[name]();
            }
            finally
            {
                Lifecycle.EndBuild();
            }
            SceneManagement.SceneManager.RaiseLoaded(name);
        }

        public static void SetPointer(Vector3 screen, bool down)
        {
            Input.SetPointer(screen, down);
        }

        public static void PressKey(KeyCode key)
        {
            Input.PressKey(key);
        }

        public static void PressGUIButton(string text)
        {
            guiPresses.Add(text);
        }

        // GUILayout.Button asks here; the first matching button takes the press.
        internal static bool TakeGUIPress(string text)
        {
            return guiPresses.Remove(text);
        }

        public static void Pause(bool paused)
        {
            Lifecycle.BroadcastApplication("OnApplicationPause", paused);
        }

        public static void Quit()
        {
            Lifecycle.BroadcastApplication("OnApplicationQuit", null);
        }

        // Destroys every scene object (DontDestroyOnLoad ones too) and forgets all engine state.
        public static void Reset()
        {
            inStep = false;
            pendingScene = null;
            Lifecycle.BuildDepth = 0;
            foreach (GameObject root in Lifecycle.Roots.ToArray())
            {
                Object.Destroy(root);
            }
            foreach (GameObject prefab in Resources.Prefabs.Values)
            {
                Object.Destroy(prefab);
            }
            Lifecycle.Roots.Clear();
            Lifecycle.Coroutines.Clear();
            Resources.Forget();
            scenes.Clear();
            ActiveScene = "";
            guiPresses.Clear();
            Time.Reset();
            Input.Reset();
            PlayerPrefs.Forget();
            Application.Reset();
            Screen.Reset();
            AudioListener.pause = false;
            IsMobilePlatform = false;
            Logs.Clear();
            Resetting?.Invoke();
        }
    }
}
