using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class City : MonoBehaviour
{
    public static bool SpecialPrefabsActive = false;
    public static List<Character> mNPC = new List<Character>();

    void Awake()
    {
        // The flag is static, so the persistent prefabs and global settings are applied once per
        // run, not on every scene load.
        if (!SpecialPrefabsActive)
        {
            Instantiate(Resources.Load("@GameData"));
            Instantiate(Resources.Load("@Tutorial"));
            SpecialPrefabsActive = true;
            Application.targetFrameRate = 60;
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
        }

        // These run on every City Awake, so each Init must tolerate repeats. FriendlyData.Init
        // returns early when filled, and Audio.Create is guarded.
        Content.Init();
        FriendlyData.Init();
        SkillData.Init();
        HeroData.Init();
        Mission.Init();
        Skills.Init();
        Hero.Init();
        Audio.Create();
    }

    void Start()
    {
        WorldPlayerPrefs.ShowSaved = false;
        GameEventManager.Dispatch(GameEventManager.Event.RequestLoadData);

        // Hero.Init ran in Awake, so every hero in town finds its Hero.
        foreach (HeroCity hero in FindObjectsOfType<HeroCity>())
            hero.Set(Hero.Get(hero.Type));
    }

    /// <summary>
    /// The way to the World map, the counterpart of the map's back button.
    /// </summary>
    public void onWorld()
    {
        WorldPlayerPrefs.SaveWorld();
        FadeInOutScreen.Instance.TweenToBlack(() => SceneManager.LoadScene("World"));
    }
}
