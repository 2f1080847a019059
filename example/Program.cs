// The start: plays Unity's part for the game's scripts. It builds the prefabs the City scene
// loads, builds the City scene, runs a few seconds of frames and quits, as the engine would.
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static void Main()
    {
        EngineHost.AddPrefab("@GameData", go => go.AddComponent<WorldPlayerPrefs>());
        EngineHost.AddPrefab("@Tutorial", go => go.AddComponent<Tutorial>());
        EngineHost.AddPrefab("Audio/Audio", go =>
        {
            go.AddComponent<AudioSource>();
            go.AddComponent<Audio>();
            GameObject music = new GameObject("Music");
            music.transform.SetParent(go.transform);
            music.AddComponent<AudioSource>();
        });
        EngineHost.AddScene("City", () => new GameObject("City").AddComponent<City>());

        SceneManager.LoadScene("City");
        EngineHost.Run(3);
        EngineHost.Quit();
    }
}
