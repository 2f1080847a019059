/*
 * Checks combat in two settings. World builds a small scene with one hero and goblins standing at
 * given x positions; StartFight loads the game's own Fight scene for a mission. Both reset shared
 * state and run City once first, since singletons such as Team, Skills, HeroData and the UI panels
 * come from it. Tests act through the same entry points the game uses (SetTarget, SetDamage, skill
 * button clicks), advance time with EngineHost.Run and read health bars, damage labels and button
 * states. Dispose runs after every test and fails it if anything logged an error.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class FightTests : System.IDisposable
{
    FightHero mHero;
    Enemy[] mEnemies;
    /// <summary>
    /// Set by a test before World to build the hero for legacy Animation playback instead of its
    /// Animator.
    /// </summary>
    bool mLegacy;

    // Faults inside coroutines are only logged, as in Unity.
    public void Dispose()
    {
        Assert.DoesNotContain(EngineHost.Logs, l => l.StartsWith("Error"));
    }

    /// <summary>
    /// The World scene after City ran once: the canvas, the active hero fighting, and goblins at
    /// the given x positions with the given level.
    /// </summary>
    void World(HeroType hero, int level, params float[] enemies)
    {
        Scenes.Reset();
        Scenes.StartCity();
        Team.Instance.ActiveHero = hero;
        // Every hero gets hit chance 70 and crit chance 10, and every skill goes to level 0, so
        // damage ranges don't depend on earlier state; tests that need certainty raise these
        // afterwards.
        foreach (HeroData data in HeroData.mData)
        {
            data.BaseHitChance = 70;
            data.BaseCritChance = 10;
        }
        foreach (ISkill skill in Skills.mSkills)
            ((Skill)skill).Level = 0;
        EngineHost.AddScene("World", () =>
        {
            Scenes.MainCamera();
            Scenes.Canvas();
            mHero = Scenes.Character(new GameObject("Hero")).AddComponent<FightHero>();
            mHero.HasAnimatorAnimations = !mLegacy;
            mHero.gameObject.AddComponent<Animation>();
            // Each goblin is a fresh copy of the Goblin prefab. Health grows with Level: 100 at 0,
            // 124 at 3, 140 at 5 and 180 at 10 in these tests.
            mEnemies = enemies.Select(x =>
            {
                GameObject go = (GameObject)Object.Instantiate(Resources.Load("Objects/Enemy/Goblin"));
                go.transform.position = new Vector3(x, 0, 0);
                go.GetComponent<Enemy>().Level = level;
                return go.GetComponent<Enemy>();
            }).ToArray();
        });
        SceneManager.LoadScene("World");
        // One step so the scene builder above runs and fills mHero and mEnemies before they are
        // used.
        EngineHost.Step();
        // These look at the hero's side: the goblins stand still.
        foreach (Enemy enemy in mEnemies)
        {
            enemy.SetTarget(null);
            enemy.NavMeshAgent.ResetPath();
        }
        // Labels and messages are compared in Polish, e.g. Unik for a dodge.
        Language.Set(Language.Type.PL);
    }

    /// <summary>
    /// The Fight scene after City ran once, about a mission as its start button leaves it.
    /// </summary>
    internal static void StartFight(int mission)
    {
        Scenes.Reset();
        Scenes.StartCity();
        // Mission and Waves are set as the start button sets them, before the Fight scene loads
        // and reads them.
        Fight.Mission = Mission.GetMission(mission);
        Fight.Waves = Fight.Mission.Waves;
        SceneManager.LoadScene("Fight");
        // The hero comes on the first frame and starts on the next.
        EngineHost.Run(0.05f);
    }

    static float Health(Character c)
    {
        // Read from the slider on the character's bar, so health here is what the bar shows.
        return c.mCharacterBar.mHealth.value;
    }

    static string[] Labels()
    {
        // Text of every damage label in the scene, including labels from earlier hits that are
        // still there.
        return Object.FindObjectsOfType<Damage>().Select(d => d.transform.Find("Damage").GetComponent<Text>().text).ToArray();
    }

    static SkillItem[] SkillButtons()
    {
        return ManagerUI.GetPanel<PanelFight>().GetComponentsInChildren<SkillItem>();
    }

    static void Click(Component button)
    {
        // Sends the click straight to the button at its own position, without any raycast.
        button.GetComponent<Button>().OnPointerClick(Scenes.Pointer(button.transform.position));
    }

    [Fact]
    public void HeroWalksToItsTargetAndHitsItUntilItDies()
    {
        World(HeroType.Falgrim, 0, 6);
        Enemy goblin = mEnemies[0];

        // The goblin stands at x 6.
        mHero.SetTarget(goblin);
        EngineHost.Run(0.5f);
        Assert.True(mHero.transform.position.x > 1);
        Assert.Equal(100, Health(goblin));
        EngineHost.Run(3);

        // Falgrim's strength 80 plus 1.5 for level 1, times 0.7 to 1.
        int[] hits = Labels().Select(t => -int.Parse(t)).ToArray();
        Assert.Equal(2, hits.Length);
        Assert.All(hits, h => Assert.InRange(h, 57, 81));
        Assert.Equal(0, Health(goblin));
        // Stopped at melee range.
        Assert.InRange(mHero.transform.position.x, 4.4f, 4.6f);
        Assert.Null(mHero.Target);
        Assert.Equal(1, mHero.Kills);
        // The kill clears the hero's target and hides the goblin's selection mark.
        Assert.False(goblin.transform.Find("Selection").gameObject.activeSelf);
    }

    [Fact]
    public void DamageShowsALabelLowersHealthAndKillsWithASinkingBody()
    {
        World(HeroType.Falgrim, 0, 3);
        Enemy goblin = mEnemies[0];
        mHero.SetTarget(goblin);

        // 12.7 is cut to 12 on both the label and the bar: 100 - 12 = 88.
        goblin.SetDamage(12.7f, mHero);
        Assert.Equal(new[] { "-12" }, Labels());
        Assert.Equal(88, Health(goblin));
        Assert.Contains(Audio.mSound.OneShots, c => c.name.StartsWith("hit"));
        Assert.True(Object.FindObjectsOfType<ParticleSystem>().Single(p => p.name == "ThrowEffect").isPlaying);

        // The third argument doubles the hit: 50 becomes 100, more than the 88 left, so the goblin
        // dies and the bar stops at 0.
        goblin.SetDamage(50, mHero, true);
        Assert.Equal(0, Health(goblin));
        Assert.Null(mHero.Target);
        Assert.Equal(1, mHero.Kills);
        // The body stays at ground height for 4.9 s, then sinks and is disabled by 15.9 s.
        EngineHost.Run(4.9f);
        Assert.Equal(0, goblin.transform.position.y);
        EngineHost.Run(11);
        Assert.False(goblin.gameObject.activeSelf);
    }

    [Fact]
    public void SkillButtonsPickATargetCastLockAndCoolDown()
    {
        // Level 5 goblins have 140 health; the one at x 12 is nearer than the one at x 20.
        World(HeroType.Falgrim, 5, 20, 12);
        SkillItem[] buttons = SkillButtons();
        Assert.Equal(new[] { "WarriorHit", "WarriorFocus", "WarriorCharge" }, buttons.Select(b => b.transform.Find("Icon").GetComponent<Image>().sprite.name));

        // With no target, the first click only picks the nearest goblin; a second click on the
        // same button starts the cast.
        Click(buttons[0]);
        Assert.Same(mEnemies[1], mHero.Target);
        Assert.Null(mHero.mSkill);

        Click(buttons[0]);
        // While casting, every skill button is locked and the cast bar fills; at 0.25 s it is near
        // a quarter and no damage has landed.
        Assert.True(mHero.mAnimator.GetBool("Casting"));
        Assert.All(buttons, b => Assert.False(b.mButton.interactable));
        EngineHost.Run(0.25f);
        Slider cast = mHero.mCharacterBar.mCast;
        Assert.True(cast.gameObject.activeSelf);
        Assert.InRange(cast.value, 0.2f, 0.3f);
        Assert.Equal(140, Health(mEnemies[1]));

        // After 0.55 s the hit lands: 57 + 20 = 77 up to 81 + 20 = 101.
        EngineHost.Run(0.3f);
        // The hero's hit plus 20.
        Assert.InRange(140 - Health(mEnemies[1]), 77, 101);
        Assert.False(mHero.mAnimator.GetBool("Casting"));
        Assert.False(cast.gameObject.activeSelf);
        // Only the used skill cools down; the others unlock when the cast ends, and the cooling
        // icon turns grayscale.
        Assert.False(buttons[0].mButton.interactable);
        Assert.True(buttons[1].mButton.interactable);
        Image cooldown = buttons[0].transform.Find("Cooldown").GetComponent<Image>();
        Assert.InRange(cooldown.fillAmount, 0.9f, 1);
        Image icon = buttons[0].transform.Find("Icon").GetComponent<Image>();
        Assert.Equal("UIGrayscale", icon.material.name);
        // The fill falls from nearly 1 to under a half in 2.5 s.
        EngineHost.Run(2.5f);
        Assert.InRange(cooldown.fillAmount, 0.4f, 0.5f);

        // Ready during another cast: it glows, but the cast holds it until the end.
        EngineHost.Run(2.3f);
        Click(buttons[1]);
        EngineHost.Run(0.2f);
        // 0.2 s into the Focus cast, Hit's cooldown is over: it glows, its fill is 0 and its icon
        // leaves grayscale, yet it stays locked until the Focus cast ends 0.15 s later.
        Assert.Equal("SkillReadyGlow", buttons[0].GetComponent<Animator>().CurrentState);
        Assert.Equal(0, cooldown.fillAmount);
        Assert.Equal("DefaultUI", icon.material.name);
        Assert.False(buttons[0].mButton.interactable);
        EngineHost.Run(0.15f);
        Assert.True(buttons[0].mButton.interactable);
    }

    [Fact]
    public void SkillsWithoutTargetCastAtOnceAndOnlyStoppableOnesStop()
    {
        // A hero with legacy animations and no Animator plays, casts and dies.
        mLegacy = true;
        // The goblin at x 4 is killed at once, so only the one at x 12 is alive for the targeted
        // skill.
        World(HeroType.Falgrim, 5, 12, 4);
        mHero.PlayAnimation("Path", 0.1f);
        SkillItem[] buttons = SkillButtons();
        mEnemies[1].SetDamage(1000, mHero);

        // Focus needs no target and blocks the hero at once; Charge clicked during that block sets
        // no target.
        Click(buttons[1]);
        Assert.True(mHero.Blocked);
        Click(buttons[2]);
        Assert.Null(mHero.Target);
        EngineHost.Run(0.35f);
        // When Focus ends, the hero has 50 dodge chance and is free again.
        Assert.Equal(50, mHero.DodgeChance);
        Assert.False(mHero.Blocked);

        Click(buttons[0]);
        // Hit skips the dead goblin and picks the living one.
        Assert.Same(mEnemies[0], mHero.Target);
        Click(buttons[0]);
        EngineHost.Run(0.2f);
        // Hit is stopped midway: Charge unlocks, no damage lands, and Hit is usable again 1 s
        // later.
        mHero.StopUsingSkill(false);
        Assert.True(buttons[2].mButton.interactable);
        EngineHost.Run(1);
        Assert.Equal(140, Health(mEnemies[0]));
        Assert.True(buttons[0].mButton.interactable);

        // Charge can't be stopped: when another hit kills its target during the cast, it goes on
        // and still cools down.
        Click(buttons[2]);
        EngineHost.Run(0.2f);
        // The target dies 0.2 s into the Charge cast; Charge still finishes, and its button stays
        // locked by the cooldown.
        mEnemies[0].SetDamage(1000, mHero);
        EngineHost.Run(0.4f);
        Assert.False(mEnemies[0].IsAlive);
        Assert.False(buttons[2].mButton.interactable);

        // Killed while casting, it sinks and goes as any body.
        EngineHost.Run(10);
        Click(buttons[1]);
        // Dodge is turned off so the 1000 damage lands while Focus is casting.
        mHero.DodgeChance = 0;
        mHero.SetDamage(1000, mEnemies[0]);
        EngineHost.Run(16);
        Assert.False(mHero.gameObject.activeSelf);
    }

    [Fact]
    public void AreaSkillsHitEveryLivingEnemyAndHealsActOnTheCaster()
    {
        // Durak at level 10 against goblins with 180 health each; the one at x 11 is killed first.
        World(HeroType.Durak, 10, 5, 8, 11);
        SkillItem[] buttons = SkillButtons();
        mEnemies[2].SetDamage(1000, mHero);
        // The area skill hits both living goblins at once: 201.5 × 0.6 = 120.9, times 0.7 ≈ 84.6,
        // so each loses 84 to 120 after the cut to whole numbers.
        Click(buttons[1]);
        EngineHost.Run(1.1f);
        // 60% of holy 200 plus 1.5, times 0.7 to 1.
        Assert.All(mEnemies.Take(2), e => Assert.InRange(180 - Health(e), 84, 120));
        // Two area hits plus the label from the kill.
        Assert.Equal(3, Labels().Length);

        // The hero first drops 100 below its maximum of 308; the heal adds 308 × 0.3 = 92.4, so
        // 208 + 92.4 = 300.4.
        mHero.SetDamage(100, mEnemies[0]);
        Click(buttons[2]);
        EngineHost.Run(2.6f);
        // 30% of 308 health.
        Assert.Equal(300.4f, Health(mHero), 2);
    }

    [Fact]
    public void SkillShopShowsRanksAndPreviewsThatUpgradeForGoldOrTheTopRankNote()
    {
        Scenes.Reset();
        // Only City and a canvas are built: the shop needs no fight scene.
        Scenes.StartCity(() => Scenes.Canvas());
        Language.Set(Language.Type.PL);
        ((Skill)Skills.Get(SkillState.WarriorHit)).Level = 1;
        ((Skill)Skills.Get(SkillState.WarriorFocus)).Level = -1;
        ((Skill)Skills.Get(SkillState.WarriorCharge)).Level = 3;
        PanelSkills shop = ManagerUI.GetPanel<PanelSkills>();
        shop.Show();
        SkillBuyItem[] items = shop.GetComponentsInChildren<SkillBuyItem>();
        Assert.Equal(new[] { "Ranga: 2", "Nieaktywny", "Ranga: 4" }, items.Select(i => i.transform.Find("Text").GetComponent<Text>().text));
        Assert.Equal("UIGrayscale", items[1].transform.Find("Icon").GetComponent<Image>().material.name);

        PanelPreview preview = ManagerUI.GetPanel<PanelPreview>();
        Click(items[0]);
        Assert.True(preview.gameObject.activeSelf);
        Assert.Equal(new[] { "Ranga: 2", "Wartość: 400" }, new[] { "Count", "Upgrade" }.Select(n => preview.transform.Find(n).GetComponent<Text>().text));
        // The upgrade costs 400: with 399 nothing changes; with exactly 400 the level rises and
        // gold drops to 0.
        Player.Instance.Gold = 399;
        Click(preview.transform.Find("Upgrade"));
        Assert.Equal(1, Skills.Get(SkillState.WarriorHit).Level);
        Player.Instance.Gold = 400;
        Click(preview.transform.Find("Upgrade"));
        Assert.Equal(0, Player.Instance.Gold);
        Assert.Equal("Ranga: 3", items[0].transform.Find("Text").GetComponent<Text>().text);

        // Charge at rank 4 is the top rank here, so an info note opens in the shop's place instead
        // of a preview.
        Click(items[2]);
        Assert.False(preview.gameObject.activeSelf);
        PanelInfo info = ManagerUI.GetPanel<PanelInfo>();
        Assert.True(info.gameObject.activeSelf);
        Assert.StartsWith("Poziom tej umiejętności", info.transform.Find("Text").GetComponent<Text>().text);
        Assert.Equal(shop.transform.position, info.transform.position);

        PanelChoose choose = ManagerUI.GetPanel<PanelChoose>();
        // In the recruit panel, the preview for Talven's third skill shows its name but no rank
        // line.
        choose.Set(Hero.Get(HeroType.Talven));
        choose.Show();
        preview.HideSilent();
        Click(choose.GetComponentsInChildren<SkillRecruitItem>()[2]);
        Assert.True(preview.gameObject.activeSelf);
        Assert.Equal("Lodowa Fala", preview.transform.Find("Type").GetComponent<Text>().text);
        Assert.False(preview.transform.Find("Count").gameObject.activeSelf);
    }

    [Fact]
    public void EnemyHealthGrowsWithItsLevel()
    {
        World(HeroType.Falgrim, 3, 5);
        // Level 3 gives 124 health, both as the bar's maximum and its value, and the level is
        // shown on the bar.
        Assert.Equal(124, mEnemies[0].mCharacterBar.mHealth.maxValue);
        Assert.Equal(124, Health(mEnemies[0]));
        Assert.Equal("3", mEnemies[0].transform.Find("Canvas/Fight/Health/Level").GetComponent<Text>().text);
    }

    [Fact]
    public void CasterHitsFromAfarByItsHitAndCritChances()
    {
        World(HeroType.Talven, 0, 10);
        HeroData data = HeroData.Get(HeroType.Talven);
        // HeroData is shared, so changing it after World still affects this hero: with 0 hit
        // chance every cast misses and no label appears.
        data.BaseHitChance = 0;
        mHero.SetTarget(mEnemies[0]);
        EngineHost.Run(3);
        // The caster stops about 6 units short of the goblin at x 10.
        Assert.InRange(mHero.transform.position.x, 3.5f, 4.1f);
        Assert.Empty(Labels());

        // Sure hit and crit give 301.5 × 0.7 × 2 ≈ 422 up to 301.5 × 2 = 603, enough to kill the
        // 100-health goblin in one hit.
        data.BaseHitChance = 100;
        data.BaseCritChance = 100;
        EngineHost.Run(1);
        // Magic 300 plus 1.5, times 0.7 to 1, doubled.
        Assert.InRange(-int.Parse(Labels().Single()), 422, 603);
        Assert.False(mEnemies[0].IsAlive);
    }

    [Fact]
    public void NoDamageToTheDeadNorInTheTutorialAndDodgesAndHealsShow()
    {
        World(HeroType.Falgrim, 0, 3);
        Enemy goblin = mEnemies[0];
        // With tutorial damage off, the hit lands nothing and no label appears.
        Tutorial.Instance.DamageInFight = false;
        goblin.SetDamage(10, mHero);
        Assert.Empty(Labels());
        Tutorial.Instance.DamageInFight = true;

        // A crit doubles 30 to 60; its label grows to over 2.5 times its size and is back to 1 by
        // 0.6 s.
        goblin.SetDamage(30, mHero, true);
        Transform label = Object.FindObjectOfType<Damage>().transform.Find("Damage");
        Assert.Equal("-60", label.GetComponent<Text>().text);
        EngineHost.Run(0.2f);
        Assert.True(label.localScale.x > 2.5f);
        EngineHost.Run(0.4f);
        Assert.Equal(1, label.localScale.x);

        // From 40, healing 50 fills the bar gradually over about a second, ending at 90.
        goblin.AddHealth(50);
        EngineHost.Run(0.5f);
        Assert.InRange(Health(goblin), 41, 89);
        EngineHost.Run(0.6f);
        Assert.Equal(90, Health(goblin));

        // At 100 dodge the first hit shows Unik and takes nothing; the test then expects the next
        // hit to take the full 10.
        mHero.DodgeChance = 100;
        mHero.SetDamage(10, goblin);
        Assert.Equal("Unik", Labels().Last());
        mHero.SetDamage(10, goblin);
        Assert.Equal(mHero.mCharacterBar.mHealth.maxValue - 10, Health(mHero));

        // 100 is more than the 90 left. Hits on the dead add no label and leave health at 0.
        goblin.SetDamage(100, mHero);
        int labels = Labels().Length;
        goblin.SetDamage(10, mHero);
        Assert.Equal(labels, Labels().Length);
        Assert.Equal(0, Health(goblin));
    }

    [Fact]
    public void EnemiesWalkUpAndHitTheHeroUntilEitherDies()
    {
        // Mission 0 in the game's Fight scene: the goblins come to the hero on their own.
        StartFight(0);
        FightHero hero = Fight.SelectedHero;
        Enemy[] goblins = Object.FindObjectsOfType<Enemy>();
        // Killed on its way, a goblin stops where it fell and hits no more.
        goblins[1].SetDamage(1000, hero);
        Vector3 fell = goblins[1].transform.position;
        // Within 2 s the living goblin reaches melee range, 1.4 to 1.5 units away, and lands one
        // hit, 11.5 cut to 11.
        EngineHost.Run(2);
        Assert.Equal(fell, goblins[1].transform.position);
        float max = hero.mCharacterBar.mHealth.maxValue;
        // Damage 10 plus 1.5 for level 1, every 2 s.
        Assert.Equal(max - 11, Health(hero));
        Assert.InRange(Vector3.Distance(goblins[0].transform.position, hero.transform.position), 1.4f, 1.5f);

        // With 5 health left, the next hit kills the hero and the goblin drops its target.
        hero.mCharacterBar.mHealth.value = 5;
        EngineHost.Run(2);
        Assert.False(hero.IsAlive);
        Assert.Null(goblins[0].Target);
    }

    [Fact]
    public void WavesComeInTurnAndAWonMissionGivesItsDropsAndLeads()
    {
        // Mission 1 has two waves; the first holds goblins at levels 1 and 2.
        StartFight(1);
        Player.Instance.Mission = 1;
        // A sure hit and a sure first drop make the run and its loot the same every time.
        HeroData.Get(HeroType.Falgrim).BaseHitChance = 100;
        ItemDrop[] drops = Content.DropData.GetItems(EnemyType.Goblin);
        drops[0].DropChance = 100;
        drops[1].DropChance = 0;
        Text wave = GameObject.Find("Canvas/WaveInfo").GetComponent<Text>();
        Assert.Equal("1/2", wave.text);
        Assert.Equal(new[] { 1, 2 }, Object.FindObjectsOfType<Enemy>().Select(e => e.Level));

        PanelInfo info = ManagerUI.GetPanel<PanelInfo>();
        // Casts Hit every 0.25 s, up to 200 times (50 s), until the win panel opens.
        for (int i = 0; i < 200 && !info.gameObject.activeSelf; i++)
        {
            string shown = wave.text;
            Click(SkillButtons()[0]);
            EngineHost.Run(0.25f);
            // The next wave comes once the last one is dead.
            if (wave.text != shown)
                Assert.Single(Object.FindObjectsOfType<Enemy>(), e => e.IsAlive);
        }
        Assert.Equal("2/2", wave.text);
        // Winning advances the player's mission to 2 and saves it under the World key.
        Assert.Equal(2, Player.Instance.Mission);
        Assert.Contains("\"Mission\":2", PlayerPrefs.GetString("World"));
        Assert.Equal(Language.GetString(TranslateState.Win), info.transform.Find("Text").GetComponent<Text>().text);
        Item slot = ManagerUI.GetPanel<PanelInventory>().mItems[0];
        Assert.Equal(ItemType.OrcSkin, slot.Data.Type);
        Assert.Equal(3, slot.Count);
        Assert.Null(ManagerUI.GetPanel<PanelInventory>().mItems[1].Data);

        // Closing the win panel goes back to the World scene within 1.1 s, and the loot is still
        // in the inventory there.
        Click(info.transform.Find("Close"));
        EngineHost.Run(1.1f);
        Assert.Equal("World", Player.CurrentScene);
        Assert.Equal(3, ManagerUI.GetPanel<PanelInventory>().mItems[0].Count);

        // Lost: nothing given, back to the map too.
        StartFight(1);
        Fight.SelectedHero.SetDamage(1000, Object.FindObjectOfType<Enemy>());
        EngineHost.Run(1.1f);
        Assert.Equal("World", Player.CurrentScene);
        // After the loss the test expects Mission 0 and no loot.
        Assert.Equal(0, Player.Instance.Mission);
    }
}
