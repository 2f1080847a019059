/*
 * Checks the world map scene: mission markers by progress, the map-type toggles, hunting licences,
 * the rewarded ad, and the fade-to-black changes to City and Fight. World always starts the city
 * first, then lets the test adjust the player, then loads World and runs one frame so its start
 * code has run. Find resolves paths under the World root object, and Click sends a pointer click
 * straight to a Button. Scene changes are checked twice, at 0.5 seconds while still fading and 0.6
 * seconds later, showing that the load waits for the fade.
 */
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class WorldTests
{
    // City first (it fills Content, Mission and Audio), then the world map as its scene holds it.
    static void World(System.Action<Player> player = null)
    {
        Scenes.Reset();
        Scenes.StartCity();
        // Player changes are made before World loads, so the map's start code sees them.
        player?.Invoke(Player.Instance);
        SceneManager.LoadScene("World");
        EngineHost.Step();
    }

    static Transform Find(string path) => GameObject.Find("World").transform.Find(path);

    static void Click(Component c, string path = null)
    {
        (path == null ? c.transform : c.transform.Find(path)).GetComponent<Button>().OnPointerClick(new PointerEventData(EventSystem.current));
    }

    static string Text(Component c, string path) => c.transform.Find(path).GetComponent<Text>().text;

    static T Panel<T>() where T : Panel => ManagerUI.GetPanel<T>();

    [Fact]
    public void MissionsAreMarkedByProgressAndClickingOneShowsItsInfo()
    {
        World(p => { p.Mission = 2; p.LanguageType = Language.Type.PL; });
        // With mission 2, markers 0 and 1 are done (brown), marker 2 is current (green and
        // animated), and 3 and 4 are locked (red); only indexes up to 2 are clickable and show
        // their level.
        string[] circles = { "CircleBrown", "CircleBrown", "CircleGreen", "CircleRed", "CircleRed" };
        for (int i = 0; i < 5; i++)
        {
            Button button = Find("CanvasWorldMissions/Missions/Mission" + i + "/Button").GetComponent<Button>();
            Assert.Equal(circles[i], button.image.sprite.name);
            Assert.Equal(i <= 2, button.interactable);
            Assert.Equal(i == 2, button.GetComponent<Animator>().enabled);
            Assert.Equal(i <= 2, button.transform.Find("Level").gameObject.activeSelf);
            Assert.Equal((i + 1).ToString(), Text(button, "Level"));
            Assert.Equal(i > 2, button.transform.Find("Lock").gameObject.activeSelf);
        }

        // Mission1 is the second mission, shown in Polish as Misja 2; its two waves match
        // Mission.GetMission(1) in the start test.
        Click(Find("CanvasWorldMissions/Missions/Mission1/Button"));
        PanelMissionInfo info = Panel<PanelMissionInfo>();
        Assert.True(info.gameObject.activeSelf);
        Assert.Equal("Misja 2", Text(info, "Number"));
        Assert.Equal("Lokacja: Las", Text(info, "Location"));
        Assert.Equal("Ilość fal: 2", Text(info, "Waves"));
        Assert.Equal("Ilość przeciwników: 3", Text(info, "Enemies"));
        Assert.Equal("Poziomy przeciwników: 1-2", Text(info, "Level"));
        Assert.Equal("UIClick_Loud", Audio.mSound.OneShots.Last().name);
    }

    [Fact]
    public void MapTypeTogglesSwitchCanvasesAndPathAndStayInStep()
    {
        World();
        Toggle hunting = Find("UI/MapType/Hunting").GetComponent<Toggle>();
        Toggle missions = Find("UI/MapType/Missions").GetComponent<Toggle>();
        // Turning one toggle on turns the other off, and each switch plays one click sound, so two
        // switches give two clicks.
        hunting.isOn = true;
        Assert.False(missions.isOn);
        Assert.True(Find("CanvasHunting").gameObject.activeSelf);
        Assert.False(Find("CanvasWorldMissions").gameObject.activeSelf);
        Assert.False(Find("MapPath").gameObject.activeSelf);
        Assert.Single(Audio.mSound.OneShots, c => c.name == "UIClick_Loud");

        missions.isOn = true;
        Assert.False(hunting.isOn);
        Assert.False(Find("CanvasHunting").gameObject.activeSelf);
        Assert.True(Find("CanvasWorldMissions").gameObject.activeSelf);
        Assert.True(Find("MapPath").gameObject.activeSelf);
        Assert.Equal(2, Audio.mSound.OneShots.Count(c => c.name == "UIClick_Loud"));
    }

    [Fact]
    public void BackSavesFadesToBlackThenLoadsCityWithCityMusic()
    {
        World();
        Image fade = Find("UI/Fade").GetComponent<Image>();
        // The scene opens under a nearly opaque fade that is gone within 1.1 seconds.
        Assert.True(fade.gameObject.activeSelf && fade.color.a > 0.9f);
        EngineHost.Run(1.1f);
        Assert.False(fade.gameObject.activeSelf);

        Player.Instance.Gold = 77;
        Click(Find("UI/Back"));
        // Back saves the player as JSON under the World key at once, before any fade. At 0.5
        // seconds the scene is still World and partly dark; by 1.1 seconds City has loaded with
        // the saved 77 gold.
        Assert.Contains("\"Gold\":77", PlayerPrefs.GetString("World"));
        EngineHost.Run(0.5f);
        Assert.Equal("World", Player.CurrentScene);
        Assert.True(fade.gameObject.activeSelf && fade.color.a > 0.5f && fade.color.a < 0.9f);
        EngineHost.Run(0.6f);
        Assert.Equal("City", Player.CurrentScene);
        Assert.Equal(77, Player.Instance.Gold);
        // Within 1.5 more seconds the city music has taken over at full volume.
        EngineHost.Run(1.5f);
        Assert.Equal("CityBackground", Audio.mMusic.clip.name);
        Assert.Equal(1f, Audio.mMusic.volume);
    }

    [Fact]
    public void HuntsNeedTheirLicenceExceptDragonsAndItIsBoughtForGold()
    {
        // Only the goblin licence is held, so the goblin marker is green and the skeleton marker
        // is red.
        World(p => p.Licenses.Add(LicenseType.Goblin));
        Transform goblin = Find("CanvasHunting/Goblin"), skeleton = Find("CanvasHunting/Skeleton");
        Assert.Equal("CircleGreen", goblin.GetComponent<Image>().sprite.name);
        Assert.Equal("CircleRed", skeleton.GetComponent<Image>().sprite.name);
        PanelHuntingSettings settings = Panel<PanelHuntingSettings>();

        Click(goblin);
        Assert.True(settings.gameObject.activeSelf);
        Assert.Equal(Language.GetString(TranslateState.DescriptionGoblin), Text(settings, "Description"));
        Assert.Equal("Forest", settings.transform.Find("Map").GetComponent<Image>().sprite.name);
        Assert.True(settings.transform.Find("Count").gameObject.activeSelf);
        settings.Hide();

        // A hunt without its licence opens the licence offer instead of the settings.
        Click(skeleton);
        Assert.False(settings.gameObject.activeSelf);
        PanelLicenceBuy licence = Panel<PanelLicenceBuy>();
        Assert.True(licence.gameObject.activeSelf);
        Assert.Equal(Language.GetString(TranslateState.InfoHuntingLicense, "Skeleton"), Text(licence, "Text"));
        Assert.Equal(Language.GetString(TranslateState.Price, 1500), Text(licence, "Price"));
        // At 1499 gold, one short of the 1500 price, the Yes is accepted but no licence is given;
        // at exactly 1500 the purchase goes through, leaving 0 gold, closing the offer and turning
        // the marker green.
        Player.Instance.Gold = 1499;
        Click(licence, "Buy");
        Assert.Equal(Language.GetString(TranslateState.QuestionLicenceBuy), Text(Panel<PanelQuestion>(), "Text"));
        // The black screen goes from behind the licence to just behind the question.
        Assert.Equal(Panel<PanelQuestion>().transform.GetSiblingIndex() - 1, GameObject.Find("Canvas/BlackScreen").transform.GetSiblingIndex());
        Click(Panel<PanelQuestion>(), "Yes");
        Assert.False(Player.HasLicense(LicenseType.Skeleton));
        Player.Instance.Gold = 1500;
        Click(licence, "Buy");
        Click(Panel<PanelQuestion>(), "Yes");
        Assert.Equal(0, Player.Instance.Gold);
        Assert.False(licence.gameObject.activeSelf);
        Assert.Equal("CircleGreen", skeleton.GetComponent<Image>().sprite.name);

        // A dragon hunt opens its settings without any licence and hides the count control.
        Click(Find("CanvasHunting/DragonFire"));
        Assert.True(settings.gameObject.activeSelf);
        Assert.Equal(Language.GetString(TranslateState.DragonDescription), Text(settings, "Description"));
        Assert.False(settings.transform.Find("Count").gameObject.activeSelf);
    }

    [Fact]
    public void RewardedAdRetriesEveryTenSecondsAndOnlyALoadedAdRewards()
    {
        World();
        // Every ad load fails here and each failure is counted: none by 9.9 seconds, one by 10.2
        // and two by 20.2, one attempt every ten seconds; the panel has played no state yet.
        int fails = 0;
        RewardBasedVideoAd ads = RewardBasedVideoAd.Instance;
        ads.OnAdFailedToLoad += (s, e) => fails++;
        Animator ad = Find("UI/PanelAD").GetComponent<Animator>();
        EngineHost.Run(9.9f);
        Assert.Equal(0, fails);
        EngineHost.Run(0.3f);
        Assert.Equal(1, fails);
        EngineHost.Run(10);
        Assert.Equal(2, fails);
        Assert.Null(ad.CurrentState);

        // TestLoad reports an ad as loaded, which plays ShowAD on the panel.
        ads.TestLoad();
        Assert.Equal("ShowAD", ad.CurrentState);
        PanelQuestion question = Panel<PanelQuestion>();
        // While the tutorial is active, the ad button does nothing.
        Tutorial.Instance.IsActive = true;
        Click(ad.transform, "Button");
        Assert.False(question.gameObject.activeSelf);
        Tutorial.Instance.IsActive = false;
        Click(ad.transform, "Button");
        Assert.True(question.gameObject.activeSelf);
        Assert.Equal(Language.GetString(TranslateState.AdQuestion), Text(question, "Text"));
        // Answering Yes by itself gives no diamonds; only the reward event adds them, 4 here, and
        // it also closes the question and shows the reward info.
        Click(question, "Yes");
        Assert.Equal(0, Player.Instance.Diamonds);

        ads.TestReward(new Reward { Type = "Diamonds", Amount = 4 });
        Assert.False(question.gameObject.activeSelf);
        Assert.True(Panel<PanelInfo>().gameObject.activeSelf);
        Assert.Equal(Language.GetString(TranslateState.AdReward, 4), Text(Panel<PanelInfo>(), "Text"));
        Assert.Equal(4, Player.Instance.Diamonds);
        // Closing the ad after a load plays HideAD on the panel.
        ads.TestLoad();
        ads.TestClose();
        Assert.Equal("HideAD", ad.CurrentState);
    }

    [Fact]
    public void StartingAMissionFadesToBlackIntoItsFight()
    {
        World(p => p.Mission = 1);
        // The test waits out the opening fade before it clicks.
        EngineHost.Run(1.1f);
        Click(Find("CanvasWorldMissions/Missions/Mission0/Button"));
        Click(Panel<PanelMissionInfo>(), "Start");
        EngineHost.Run(0.5f);
        Assert.Equal("World", Player.CurrentScene);
        EngineHost.Run(0.6f);
        Assert.Equal("Fight", Player.CurrentScene);
        Assert.Same(Mission.GetMission(0), Fight.Mission);
        // Starting mission 0 ends in the Fight scene with that same mission object and two
        // enemies.
        Assert.Equal(2, Object.FindObjectsOfType<Enemy>().Length);
    }

    [Fact]
    public void HuntSettingsListTheDropsCountTheEnemiesAndStartTheHunt()
    {
        World(p => p.Licenses.Add(LicenseType.Goblin));
        EngineHost.Run(1.1f);
        Click(Find("CanvasHunting/Goblin"));
        PanelHuntingSettings settings = Panel<PanelHuntingSettings>();
        Item[] drops = settings.transform.Find("Drops").GetComponentsInChildren<Item>();
        // The goblin drops are listed in order, orc skin then corn seeds; clicking the seeds opens
        // a preview that shows a 50% drop chance.
        Assert.Equal(new[] { ItemType.OrcSkin, ItemType.CornSeeds }, drops.Select(d => d.Data.Type));
        Click(drops[1]);
        Assert.Equal(Language.GetString(TranslateState.DropChance) + " 50%", Text(Panel<PanelPreview>(), "DropChance"));

        Assert.Equal("1", Text(settings, "Count/Text"));
        // 2, 3, 4, 5, then 1 and 2 again.
        for (int i = 0; i < 6; i++)
            Click(settings, "Count");
        Assert.Equal("2", Text(settings, "Count/Text"));
        Click(settings, "Start");
        EngineHost.Run(1.1f);
        Assert.Equal("Fight", Player.CurrentScene);
        // A hunt starts a fight with no mission and as many level-1 enemies as the chosen count,
        // two here.
        Assert.Null(Fight.Mission);
        Assert.Equal(2, Object.FindObjectsOfType<Enemy>().Count(e => e.Level == 1));
    }

    [Fact]
    public void CityButtonSavesFadesToBlackThenLoadsTheMap()
    {
        Scenes.Reset();
        Button map = null;
        // Builds a minimal city UI with a fade and a World button wired to City.onWorld, without
        // loading the full interface.
        Scenes.StartCity(() =>
        {
            GameObject ui = new GameObject("UI");
            Scenes.Fade(ui);
            map = Scenes.Button(ui, "World");
            map.onClick.AddListener(GameObject.Find("City").GetComponent<City>().onWorld);
        });
        EngineHost.Run(1.1f);
        Player.Instance.Gold = 5;
        Click(map);
        // The City button also saves the player at once, then waits for the fade before it loads
        // World.
        Assert.Contains("\"Gold\":5", PlayerPrefs.GetString("World"));
        EngineHost.Run(0.5f);
        Assert.Equal("City", Player.CurrentScene);
        EngineHost.Run(0.6f);
        Assert.Equal("World", Player.CurrentScene);
    }
}
