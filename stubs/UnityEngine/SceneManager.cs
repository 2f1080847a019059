// Stand-in for Unity's SceneManager: scenes are builders registered with EngineHost.AddScene.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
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
