// Stand-in for Unity's SceneManager: scenes are builders registered with EngineHost.AddScene.
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single }

    public static class SceneManager
    {
        // Raised once a loaded scene's objects are awake, before their Start.
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        internal static void RaiseLoaded(string name)
        {
            sceneLoaded?.Invoke(new Scene(name), LoadSceneMode.Single);
        }

        // Inside a frame the load happens at the frame's end; outside, at once.
        public static void LoadScene(string sceneName)
        {
            EngineHost.LoadScene(sceneName);
        }

        public static Scene GetActiveScene()
        {
            return new Scene(EngineHost.ActiveScene);
        }
    }

    public struct Scene
    {
        private readonly string sceneName;

        internal Scene(string name)
        {
            sceneName = name;
        }

        // "" before any scene is loaded.
        public string name => sceneName ?? "";
    }
}
