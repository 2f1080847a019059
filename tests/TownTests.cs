/*
 * Drives the city the way a player would: it clicks townsfolk and heroes through their world-space
 * buttons, drags the pointer to pan the camera, and runs frames so that walking, following and
 * fades can play out. The City helper builds a fresh scene each time with a canvas, a
 * CameraController on the main camera and six FriendlyNPC characters, and lets a test add more
 * objects before the start completes. Click calls a Button's pointer handler directly, found by
 * path, without any raycast. Drag presses, moves and releases the pointer on separate frames, so
 * the camera sees each phase.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class TownTests
{
    // City with the UI, a steerable camera, the six townsfolk and whatever more builds.
    static void City(System.Action more = null)
    {
        Scenes.Reset();
        Scenes.StartCity(() =>
        {
            Scenes.Canvas();
            Camera.main.gameObject.AddComponent<CameraController>();
            for (int i = 1; i <= 6; i++)
                Scenes.Character(new GameObject("Character" + i)).AddComponent<FriendlyNPC>();
            // Extra objects are built in the same callback, so they exist when the city starts,
            // alongside the townsfolk.
            more?.Invoke();
        });
    }

    static void Click(Component c, string path = null)
    {
        Transform t = path == null ? c.transform : c.transform.Find(path);
        // The click goes straight to the Button's handler, so it works even where no raycaster
        // would hit; a path that matches nothing throws a NullReferenceException.
        t.GetComponent<Button>().OnPointerClick(new PointerEventData(EventSystem.current));
    }

    static string Text(Component c, string path) => c.transform.Find(path).GetComponent<Text>().text;

    static T Panel<T>() where T : Panel => ManagerUI.GetPanel<T>();

    /// <summary>
    /// The transform is returned as a Component so it fits Click and Text; a name that matches no
    /// object throws.
    /// </summary>
    static Component Folk(int n) => GameObject.Find("Character" + n).transform;

    [Fact]
    public void TownsfolkAskTheirQuestionAndYesOpensTheirShop()
    {
        City();
        // Characters 1, 2, 3 and 6 open a shop with their goods and character 5 opens the
        // warehouse; character 4 is left out here and checked at the end as having no dialogue.
        var talks = new (int n, TranslateState q, List<ItemData> goods)[]
        {
            (1, TranslateState.DialogueGrim, Content.ShopItems), (2, TranslateState.DialogueAlchemist, Content.ShopAlchemy),
            (3, TranslateState.DialogueFarmer, Content.ShopFarming), (5, TranslateState.DialogueWarehouse, null),
            (6, TranslateState.DialogueCrafting, Content.ShopCrafting),
        };
        PanelDialogue dialogue = Panel<PanelDialogue>();
        foreach (var talk in talks)
        {
            // The buy panel is hidden and the one-shots cleared on each pass, so each check sees
            // only this character's effects.
            Panel<PanelBuy>().Hide();
            Audio.mSound.OneShots.Clear();
            Click(Folk(talk.n), "Canvas/Button");
            Assert.True(dialogue.gameObject.activeSelf);
            Assert.Equal(Language.GetString(talk.q), Text(dialogue, "Text"));
            Assert.NotNull(Text(dialogue, "Text"));
            // The greeting is one of three city voice clips, so the clip name is matched by
            // pattern rather than compared exactly.
            Assert.Matches("^dwarf_city_(1|2|hey)$", Audio.mSound.OneShots.Single().name);
            Click(dialogue, "Yes");
            Assert.False(dialogue.gameObject.activeSelf);
            if (talk.goods == null)
            {
                Assert.True(Panel<PanelWarehouse>().gameObject.activeSelf);
                continue;
            }
            Assert.True(Panel<PanelBuy>().gameObject.activeSelf);
            Item[] slots = Panel<PanelBuy>().GetComponentsInChildren<Item>();
            // Only as many entries as both lists hold are compared, in order: each good's type
            // name against the slot's icon sprite name. With 10 goods and 8 slots, for example,
            // the first 8 of each are compared.
            Assert.Equal(talk.goods.Take(slots.Length).Select(g => g.Type.ToString()),
                slots.Take(talk.goods.Count).Select(s => s.transform.Find("Icon").GetComponent<Image>().sprite.name));
        }

        // Answering No closes the dialogue without opening the shop.
        Panel<PanelBuy>().Hide();
        Click(Folk(1), "Canvas/Button");
        Click(dialogue, "No");
        Assert.False(dialogue.gameObject.activeSelf);
        Assert.False(Panel<PanelBuy>().gameObject.activeSelf);

        Audio.mSound.OneShots.Clear();
        // Character 4 gives neither a dialogue nor a sound when clicked.
        Click(Folk(4), "Canvas/Button");
        Assert.False(dialogue.gameObject.activeSelf);
        Assert.Empty(Audio.mSound.OneShots);
    }

    [Fact]
    public void Character4WalksEveryWaypointOnceARoundAndRestsBetween()
    {
        City();
        FriendlyNPC npc = Folk(4).GetComponent<FriendlyNPC>();
        var legs = new List<Vector3>();
        bool walking = false;
        float arrived = 0;
        // The loop runs at most 7200 frames and stops early once eight legs are seen, which is two
        // rounds of four waypoints.
        for (int f = 0; f < 60 * 120 && legs.Count < 8; f++)
        {
            EngineHost.Step();
            // A leg starts on the first frame the agent has a path after having none; every leg
            // after the first must start 1.99 to 2.3 seconds after the previous arrival, which is
            // the rest between points.
            if (npc.NavMeshAgent.hasPath && !walking)
            {
                legs.Add(npc.NavMeshAgent.destination);
                if (legs.Count > 1)
                    Assert.InRange(Time.time - arrived, 1.99f, 2.3f);
            }
            // While the agent is more than 1 unit from its destination, the animator's Path flag
            // must stay on.
            if (npc.NavMeshAgent.remainingDistance > 1)
                Assert.True(npc.mAnimator.GetBool("Path"));
            if (walking && !npc.NavMeshAgent.hasPath)
                arrived = Time.time;
            walking = npc.NavMeshAgent.hasPath;
        }
        Vector3[] points = FriendlyData.Get("Character4").Waypoints;
        Assert.Equal(8, legs.Count);
        // Each round must visit every waypoint exactly once but in any order, so both halves are
        // sorted by x before they are compared.
        Assert.Equal(points.OrderBy(p => p.x), legs.Take(4).OrderBy(p => p.x));
        Assert.Equal(points.OrderBy(p => p.x), legs.Skip(4).OrderBy(p => p.x));
    }

    [Fact]
    public void ClickingAHeroFollowsItAndShowsItsCardInTheCurrentLanguageAndClosingLetsTheCameraGo()
    {
        HeroCity hero = TownHero(HeroType.Belilo);
        // The language is switched after the scene is built, so the card's German text shows it
        // reads the current language when it is shown.
        Language.Set(Language.Type.DE);

        Click(hero, "Canvas/Button");
        // Ten seconds let the camera finish following the hero: with the hero at (-10, 0, 6), the
        // camera ends at (-10, 10, 1), an offset of (0, 10, -5).
        EngineHost.Run(10);

        Near(new Vector3(-10, 10, 1), Camera.main.transform.position);
        PanelChoose panel = Panel<PanelChoose>();
        Assert.True(panel.gameObject.activeSelf);
        Assert.Equal("Schelm", Text(panel, "ClassName"));
        Assert.Equal(Language.GetString(TranslateState.DescriptionRogue), Text(panel, "Description"));
        // The hero costs 1000 gold and 6 diamonds, the same prices the recruit test pays.
        Assert.Equal("Wert: 1000", Text(panel, "PriceGold"));
        Assert.Equal("Wert: 6", Text(panel, "PriceDiamonds"));
        Assert.Equal(Language.GetString(TranslateState.MissionRequire) + hero.mHero.mData.BuyReqMissionComplete, Text(panel, "Require"));
        Assert.Equal("Rekrutiere!", Text(panel, "Recruit/Text"));

        Click(panel, "Close");
        Assert.False(panel.gameObject.activeSelf);
        // After the card closes, the drag pans the camera from (-10, 10, 1) to (-20, 10, 6), a
        // move of (-10, 0, 5), which shows the follow has ended.
        Drag(300, 300, 100, -50);
        Near(new Vector3(-20, 10, 6), Camera.main.transform.position);
    }

    // City with a town hero of the given type, as its scene object carries it.
    static HeroCity TownHero(HeroType type)
    {
        City(() =>
        {
            HeroCity hero = Scenes.Character(new GameObject("Hero")).AddComponent<HeroCity>();
            hero.Type = type;
            hero.transform.position = new Vector3(-10, 0, 6);
        });
        return Object.FindObjectOfType<HeroCity>();
    }

    [Fact]
    public void AHeroIsRecruitedAfterItsMissionsForItsPricesThenChosen()
    {
        Click(TownHero(HeroType.Belilo), "Canvas/Button");
        Player p = Player.Instance;
        // A new player owns only Falgrim.
        Assert.Equal(new[] { HeroType.Falgrim }, p.Heroes);
        p.Gold = 1000;
        p.Diamonds = 6;
        // At mission 2 the Yes answer is accepted but nothing is charged, because this hero needs
        // mission 3. Once mission is 3, the same Yes takes 1000 gold and 6 diamonds, leaving 0 and
        // 0, and adds Belilo.
        p.Mission = 2;
        PanelChoose card = Panel<PanelChoose>();
        Click(card, "Recruit");
        Assert.Equal(Language.GetString(TranslateState.RecruitQuestion), Text(Panel<PanelQuestion>(), "Text"));
        Click(Panel<PanelQuestion>(), "Yes");
        Assert.Equal((1000, 6), (p.Gold, p.Diamonds));
        p.Mission = 3;
        Click(card, "Recruit");
        Click(Panel<PanelQuestion>(), "Yes");
        Assert.Equal((0, 0), (p.Gold, p.Diamonds));
        Assert.Equal(new[] { HeroType.Falgrim, HeroType.Belilo }, p.Heroes);
        Click(card, "Choose");
        Assert.Equal(HeroType.Belilo, Team.Instance.ActiveHero);
    }

    static void Near(Vector3 expected, Vector3 actual) => Assert.True(Vector3.Distance(expected, actual) < 0.01f, actual.ToString());

    static void Drag(float x, float y, float dx, float dy)
    {
        // The pointer is placed, pressed on the same spot, moved while held and released, one
        // frame each, so the press and the move arrive on separate frames; the final 3 seconds let
        // the camera settle.
        EngineHost.SetPointer(new Vector3(x, y), false);
        EngineHost.Step();
        EngineHost.SetPointer(new Vector3(x, y), true);
        EngineHost.Step();
        EngineHost.SetPointer(new Vector3(x + dx, y + dy), true);
        EngineHost.Step();
        EngineHost.SetPointer(new Vector3(x + dx, y + dy), false);
        EngineHost.Run(3);
    }

    [Fact]
    public void DraggingPansTheCameraWithinBoundsButNotOverUIAndNoTargetStopsIt()
    {
        City();
        Transform cam = Camera.main.transform;
        // A drag of (100, -50) pixels ends at (-10, 10, -3); far larger drags are stopped by the
        // bounds, at (-20, 10, -10) one way and (3, 10, 12) the other.
        Drag(300, 300, 100, -50);
        Near(new Vector3(-10, 10, -3), cam.position);
        Drag(300, 300, 1000, 1000);
        Near(new Vector3(-20, 10, -10), cam.position);
        Drag(300, 300, -3000, -3000);
        Near(new Vector3(3, 10, 12), cam.position);

        // While the inventory panel is shown, a drag starting at x 600 must leave the camera where
        // it was.
        Panel<PanelInventory>().ShowSilent();
        Drag(600, 300, 100, 100);
        Near(new Vector3(3, 10, 12), cam.position);
        Panel<PanelInventory>().HideSilent();

        // Half a second spent following a far target moves the camera off (3, 10, 12); clearing
        // the target must then stop it where it is rather than let it finish the move.
        CameraController.SetTarget(new GameObject("Far").transform);
        EngineHost.Run(0.5f);
        CameraController.SetNoTarget();
        Vector3 stop = cam.position;
        EngineHost.Run(2);
        Assert.Equal(stop, cam.position);
        Assert.NotEqual(new Vector3(3, 10, 12), stop);
    }

    [Fact]
    public void AudioPlaysShotsRangesOneLoopAndFadesMusicOver()
    {
        Scenes.Reset();
        Scenes.StartCity();
        AudioSource sound = Audio.mSound, music = Audio.mMusic;
        // PlayOneTime plays its clip as a one-shot, which the sound source records in OneShots.
        Audio.PlayOneTime(SoundType.hit);
        Assert.Equal("hit", sound.OneShots.Single().name);
        // Sixty random picks make it all but certain that each clip in the range comes up, and the
        // expected set shows that both ends of the range, dwarf_city_1 and dwarf_city_hey, can be
        // picked.
        for (int i = 0; i < 60; i++)
            Audio.PlayRandomRange(SoundType.dwarf_city_1, SoundType.dwarf_city_hey);
        Assert.Equal(new[] { "dwarf_city_1", "dwarf_city_2", "dwarf_city_hey", "hit" }, sound.OneShots.Select(c => c.name).Distinct().OrderBy(n => n));

        // A second Play while a clip loops leaves the first clip (hit) playing rather than
        // switching to hit2.
        Audio.Play(SoundType.hit);
        Audio.Play(SoundType.hit2);
        Assert.True(sound.isPlaying && sound.loop);
        Assert.Equal("hit", sound.clip.name);
        Audio.Stop();
        Assert.False(sound.isPlaying || sound.loop);
        // Turning audio off pauses the global AudioListener.
        Audio.SetEnabled(false);
        Assert.True(AudioListener.pause);

        // Music starts on a known clip so the change can be seen: at 0.5 seconds the old clip
        // still plays at about half volume, and by 3 seconds the new clip plays at full volume.
        music.clip = Audio.mSounds[SoundType.item_equipment];
        Audio.ChangeMusicFadeOut(SoundType.CityBackground);
        EngineHost.Run(0.5f);
        Assert.InRange(music.volume, 0.4f, 0.6f);
        Assert.Equal("item_equipment", music.clip.name);
        EngineHost.Run(2.5f);
        Assert.Equal("CityBackground", music.clip.name);
        Assert.True(music.enabled);
        Assert.Equal(1f, music.volume);
    }

    [Fact]
    public void BarsFollowAtATiltWithTheButtonInCityAndFightBarsElsewhere()
    {
        City();
        Transform npc = Folk(1).transform;
        Transform bar = npc.Find("Canvas");
        Assert.True(bar.Find("Button").gameObject.activeSelf);
        Assert.False(bar.Find("Fight").gameObject.activeSelf);
        // The bar must sit 0.8 above the character and keep a fixed 45-degree tilt, whichever way
        // the character faces; here it is turned 90 degrees.
        npc.position = new Vector3(5, 0, 3);
        npc.rotation = Quaternion.Euler(0, 90, 0);
        EngineHost.Step();
        Near(new Vector3(5, 0.8f, 3), bar.position);
        Assert.True(Quaternion.Angle(Quaternion.Euler(45, 0, 0), bar.rotation) < 0.01f);

        // In a scene other than City, the same bar shows its fight part: the button is hidden,
        // raycasting is off, and the cast bar stays hidden until a cast value is set.
        EngineHost.AddScene("Arena", () => Scenes.Character(new GameObject("Hero")).AddComponent<HeroCity>());
        SceneManager.LoadScene("Arena");
        EngineHost.Step();
        CharacterBar fight = Object.FindObjectOfType<CharacterBar>();
        Assert.False(fight.transform.Find("Button").gameObject.activeSelf);
        Assert.True(fight.transform.Find("Fight").gameObject.activeSelf);
        Assert.False(fight.GetComponent<GraphicRaycaster>().enabled);
        Assert.False(fight.mCast.gameObject.activeSelf);
        // SetCastingValue(2, 1) shows the cast bar at value 1, and (2, 2) hides it again.
        fight.SetCastingValue(2, 1);
        Assert.True(fight.mCast.gameObject.activeSelf);
        Assert.Equal(1, fight.mCast.value);
        fight.SetCastingValue(2, 2);
        Assert.False(fight.mCast.gameObject.activeSelf);
    }
}
