/*
 * Exercises the developer tools and small scene components by adding them to bare GameObjects and
 * driving the engine host, either one frame at a time or for a set number of seconds. Each test
 * starts from Scenes.Reset so objects and player values from earlier tests do not carry over.
 * Tests that change HOME or the working directory put them back in finally blocks so later tests
 * see the real environment. Timed asserts wait just past each threshold, such as 1.1 seconds for a
 * one-second step, so that frame rounding cannot land them early.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Xunit;

public class ToolsTests
{
    /// <summary>
    /// Each call makes a new folder named by a GUID under the system temp path, so no test sees
    /// files left by another.
    /// </summary>
    static string TempFolder()
    {
        string folder = Path.Combine(Path.GetTempPath(), "program-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        return folder;
    }

    [Fact]
    public void BalanceReportWritesAFreshLinePerNonBossMissionAndItsButtonsWork()
    {
        // HOME is redirected so that the desktop folder resolves into the temp folder, and the
        // first assert confirms this before anything is written there.
        string home = Environment.GetEnvironmentVariable("HOME");
        string temp = TempFolder();
        string desktop = Directory.CreateDirectory(Path.Combine(temp, "Desktop")).FullName;
        Environment.SetEnvironmentVariable("HOME", temp);
        try
        {
            Assert.Equal(desktop, Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            // A stale line is written first, so the four-line result shows the report replaces the
            // file rather than appending to it.
            File.WriteAllText(Path.Combine(desktop, "balance.txt"), "old run\n");
            Scenes.Reset();
            Scenes.StartCity(() => new GameObject("Balance").AddComponent<BalanceUtil>());

            string[] lines = File.ReadAllLines(Path.Combine(desktop, "balance.txt"));
            // Five missions yield four lines, one for each of missions 1 to 4, so index 1 is
            // mission 2 and index 3 is mission 4; the boss mission appears only as a logged
            // warning.
            Assert.Equal(4, lines.Length);
            Assert.Equal("Mission 2 : Total enemies health (340), Total max enemies dps (18.75), Require damage to complete mission: (28), " +
                "Require health to complete mission: (216)", lines[1]);
            Assert.StartsWith("Mission 4 ", lines[3]);
            Assert.Contains("Warning: BOSS LEVEL: 5", EngineHost.Logs);
        }
        finally
        {
            Environment.SetEnvironmentVariable("HOME", home);
        }

        // These GUI button checks run after HOME is restored and need only the BalanceUtil already
        // in the scene; mission 2 becomes 3 and the tutorial flag is cleared.
        Tutorial.Instance.IsActive = true;
        Player.Instance.Mission = 2;
        EngineHost.PressGUIButton("TUTORIAL COMPLETE");
        EngineHost.PressGUIButton("MISSION +1");
        EngineHost.Step();
        Assert.False(Tutorial.Instance.IsActive);
        Assert.Equal(3, Player.Instance.Mission);
    }

    [Fact]
    public void TestToolsRaiseTheMissionAndCounters()
    {
        Scenes.Reset();
        TestUTIL tools = new GameObject("Tools").AddComponent<TestUTIL>();
        Player.Instance.Gold = 5;
        // Gold starts at 5, so the 10005 result shows that the Z key adds 10000 gold rather than
        // setting it; mission becomes 26 and the three skills become 90.
        EngineHost.PressKey(KeyCode.Z);
        EngineHost.Step();
        Player p = Player.Instance;
        Assert.Equal(new[] { 26, 10005, 10000, 90, 90, 90 }, new[] { p.Mission, p.Gold, p.Diamonds, p.Alchemy, p.Crafting, p.Farming });

        // AddSkills raises each of the three skills by one (90 to 91), and GoldAndDiamonds adds
        // another 10000 to each currency (10005 to 20005 gold).
        tools.AddSkills();
        tools.GoldAndDiamonds();
        Assert.Equal(new[] { 20005, 20000, 91, 91, 91 }, new[] { p.Gold, p.Diamonds, p.Alchemy, p.Crafting, p.Farming });
    }

    [Fact]
    public void ScreenshotKeyWritesAnImageOnlyWhereItsFolderExists()
    {
        string current = Directory.GetCurrentDirectory();
        // The screenshot path is relative to the working directory, so that directory is moved
        // into a fresh temp folder where the target folder does not exist yet.
        Directory.SetCurrentDirectory(TempFolder());
        try
        {
            Scenes.Reset();
            new GameObject("Shooter").AddComponent<StoreScreenshoter>();
            EngineHost.PressKey(KeyCode.Z);
            EngineHost.Step();
            // The error names the folder the path asks for; once it exists the image is written.
            string error = EngineHost.Logs.Find(l => l.StartsWith("Error: ScreenCapture"));
            // The folder name is the text between the first pair of single quotes in the
            // ScreenCapture error.
            string folder = error.Split('\'')[1];
            Assert.StartsWith(Directory.GetCurrentDirectory(), folder);
            Directory.CreateDirectory(folder);
            EngineHost.PressKey(KeyCode.Z);
            EngineHost.Step();
            // After the second press exactly one file exists in the folder, and it is a .jpg.
            Assert.EndsWith(".jpg", Assert.Single(Directory.GetFiles(folder)));
        }
        finally
        {
            Directory.SetCurrentDirectory(current);
        }
    }

    [Fact]
    public void UsingAnElixirHealsTakesOneAndLocksItsKindForTheCountdown()
    {
        Scenes.Reset();
        FightHero hero = null;
        GameObject canvas = null;
        Scenes.StartCity(() =>
        {
            canvas = Scenes.Canvas();
            hero = Scenes.Character(new GameObject("Hero")).AddComponent<FightHero>();
        });
        Slider health = hero.transform.Find("Canvas/Fight/Health").GetComponent<Slider>();
        // Health is set low so the heal can be seen: 10 must read 60 once the potion has acted.
        health.value = 10;
        PanelInventory inventory = ManagerUI.GetPanel<PanelInventory>();
        // Two potions are added so that one is left after use, and the cooldown flag can be read
        // on that stack at index 0.
        inventory.AddItem(ItemType.SmallHealthPotion, 2);
        GameObject cooldown = canvas.transform.Find("UseCooldown").gameObject;
        Text counter = cooldown.transform.Find("Cooldown").GetComponent<Text>();

        // Using the potion takes one from the stack, marks it as cooling down and shows a 10s
        // countdown at once; after 1.1 seconds the heal has landed and the counter reads 9s.
        ItemAction.Use(Content.GetItemData(ItemType.SmallHealthPotion));
        Assert.Equal(1, inventory.mItems[0].Count);
        Assert.True(inventory.mItems[0].IsCooldown);
        Assert.True(cooldown.activeSelf);
        Assert.Equal("10s", counter.text);
        EngineHost.Run(1.1f);
        Assert.Equal(60, health.value);
        Assert.Equal("9s", counter.text);

        // A further 9.1 seconds brings the total to 10.2, past the 10-second countdown, so the
        // stack's lock and the countdown panel are both cleared.
        EngineHost.Run(9.1f);
        Assert.False(inventory.mItems[0].IsCooldown);
        Assert.False(cooldown.activeSelf);
    }

    [Fact]
    public void SmallPartsShowWarningsPulseTurnAndCountWaves()
    {
        Scenes.Reset();
        // Each component sits on its own bare object, and the warning starts hidden; the static
        // ShowWarning call still reaches this instance, shows it, sets its text and plays the
        // Warning state.
        GameObject warning = new GameObject("Warning", typeof(RectTransform));
        Animator animator = warning.AddComponent<Animator>();
        Text warningText = warning.AddComponent<Text>();
        warning.AddComponent<WarningText>();
        Image image = new GameObject("Fade", typeof(RectTransform)).AddComponent<Image>();
        image.gameObject.AddComponent<FadeButton>().Image = image;
        WaterRotate water = new GameObject("Water").AddComponent<WaterRotate>();
        GameObject wave = new GameObject("Wave", typeof(RectTransform));
        Text waveText = wave.AddComponent<Text>();
        wave.AddComponent<WaveInfo>().SetWaveInfo(5, 5);

        Assert.False(warning.activeSelf);
        WarningText.ShowWarning("Too far");
        Assert.True(warning.activeSelf);
        Assert.Equal("Too far", warningText.text);
        Assert.Equal("Warning", animator.CurrentState);

        // The fade alpha reads 0.5 at 1 second and again at 5 seconds, which fits a 2-second
        // down-and-up loop.
        EngineHost.Run(1);
        Assert.Equal(0.5f, image.color.a, 2);
        EngineHost.Run(4);
        // Two loops of down and up have passed; the third is dimming again.
        Assert.Equal(0.5f, image.color.a, 2);
        // At 5 seconds the water has turned 5 degrees about z, and the wave info set with (5, 5)
        // shows 1/5.
        Assert.Equal(5f, water.transform.localEulerAngles.z, 1);
        Assert.Equal("1/5", waveText.text);
    }

    /// <summary>
    /// A queue of three steps, each taking one second; every step reports success through its
    /// callback, except step b when FailSecond is set.
    /// </summary>
    class Steps : QueueCoroutine
    {
        public List<string> Done = new List<string>();
        public bool FailSecond;

        public override void InitializeQueue()
        {
            // Each lambda captures its own name, because a foreach loop gives a fresh variable on
            // every pass, so the steps record a, b and c rather than c three times.
            foreach (string name in new[] { "a", "b", "c" })
                AddToQueue(done => Step(name, done));
            // The queue is started only after all three steps are added; steps run one at a time,
            // so after 1.5 seconds only a is done.
            StartQueue();
        }

        IEnumerator Step(string name, UnityAction<bool> done)
        {
            yield return new WaitForSeconds(1);
            Done.Add(name);
            done(!(FailSecond && name == "b"));
        }
    }

    [Fact]
    public void QueueRunsItsStepsInTurnAndStopsAtAFailedOne()
    {
        Scenes.Reset();
        // Both runs share one reset scene, and each builds a new Queue object so its Done list and
        // events start empty.
        foreach (bool fail in new[] { false, true })
        {
            Steps steps = new GameObject("Queue").AddComponent<Steps>();
            steps.FailSecond = fail;
            string result = "";
            steps.QueueCompleted += () => result += "completed";
            steps.QueueFailed += () => result += "failed";
            steps.InitializeQueue();
            EngineHost.Run(1.5f);
            Assert.Equal(new[] { "a" }, steps.Done);
            // By 4.5 seconds a run without failure has finished steps at 1, 2 and 3 seconds; with
            // FailSecond set, c never runs once b reports false, and only QueueFailed fires.
            EngineHost.Run(3);
            Assert.Equal(fail ? "a b" : "a b c", string.Join(" ", steps.Done));
            Assert.Equal(fail ? "failed" : "completed", result);
        }
    }
}
