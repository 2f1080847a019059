/*
 * Drives the farm through a city scene built in code: StartFarm sets up two plots, ground and a
 * bounded camera, then helpers put seeds in the inventory, fake pointer moves in screen space and
 * step the engine. Asserts read each plot's animator state, size, type and finishing particles.
 * Grown loads plot data as if from a save, so a test can start with a ripe plant in plot 0.
 * Pointer helpers convert world points through the main camera, so every test calls StartFarm
 * first, which also calls Scenes.Reset before building anything.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class FarmTests
{
    /// <summary>
    /// City with the UI, two plots, ground around them and a camera that can follow the farm.
    /// </summary>
    static Farm StartFarm()
    {
        Scenes.Reset();
        Scenes.StartCity(() =>
        {
            Scenes.Canvas();
            Scenes.Farm(2);
            // The box collider, 40 units wide at y -0.5, gives presses that miss every plot
            // something to land on.
            GameObject ground = Scenes.Child(new GameObject("Terrain"), "Ground");
            ground.transform.position = new Vector3(0, -0.5f, 0);
            ground.AddComponent<BoxCollider>().size = new Vector3(40, 0.2f, 40);
        });
        CameraController camera = Camera.main.gameObject.AddComponent<CameraController>();
        camera.left = -10;
        camera.right = 10;
        camera.down = -10;
        camera.up = 10;
        // Tests that need the tutorial switch it back on themselves.
        Tutorial.Instance.IsActive = false;
        return Farm.Instance;
    }

    static PanelInventory Inventory => ManagerUI.GetPanel<PanelInventory>();
    static FarmGround Plot(int i) => Farm.Instance.FarmGround[i];
    static string State(int i) => Plot(i).GetComponent<Animator>().CurrentState;
    /// <summary>
    /// In these tests a plot counts as ripe when its ParticleEnd effect is playing.
    /// </summary>
    static bool Ready(int i) => Plot(i).transform.Find("Collider/ParticleEnd").GetComponent<ParticleSystem>().isPlaying;

    /// <summary>
    /// Adds the seeds, then uses them as the inventory would, which makes them the farm's chosen
    /// seeds.
    /// </summary>
    static void Choose(ItemType seeds, int count)
    {
        Inventory.AddItem(seeds, count);
        ItemAction.Use(Content.GetItemData(seeds));
    }

    static void Point(Vector3 world, bool down)
    {
        // One engine step after each move, so the press or release is handled before the next one.
        EngineHost.SetPointer(Camera.main.WorldToScreenPoint(world), down);
        EngineHost.Step();
    }

    /// <summary>
    /// Moves the pointer there, presses, holds and releases.
    /// </summary>
    static void Tap(Vector3 world, float hold = 0)
    {
        // With hold 0 the release comes one frame after the press; a hold of 0.5 s is used to
        // check that a long press doesn't harvest.
        Point(world, false);
        Point(world, true);
        EngineHost.Run(hold);
        Point(world, false);
    }

    static void Grown(ItemType seeds)
    {
        // Replaces the saved plots with one full-size plant (Size 1) of these seeds, which the
        // tests then find ripe in plot 0.
        Farm.Instance.SetLoadedFarmGrounds(new List<SerializableFarmGround>
        {
            new SerializableFarmGround { Type = seeds, Size = 1 }
        });
    }

    [Fact]
    public void UsingSeedsHighlightsFreePlotsAndFollowsTheFarm()
    {
        StartFarm();
        Grown(ItemType.CornSeeds);
        Choose(ItemType.TomatoSeeds, 1);
        EngineHost.Run(1);

        // Plot 0 holds the grown corn, so it gets no highlight state, while free plot 1 is
        // highlighted.
        Assert.Null(State(0));
        Assert.Equal("FarmFree", State(1));
        Assert.True(Camera.main.transform.position.z > -7.5f);
    }

    [Fact]
    public void PlantingTakesOneSeedUntilNoneAreLeft()
    {
        StartFarm();
        Choose(ItemType.CornSeeds, 2);
        Tap(Plot(0).transform.position);

        // Two seeds in, one planted: one is left in the first slot.
        Assert.Equal(1, Inventory.mItems[0].Count);
        Assert.Equal(ItemType.CornSeeds, Plot(0).Type);
        Assert.Equal("CornSeeds", Plot(0).transform.Find("MAIN").GetComponent<MeshRenderer>().material.name);
        Assert.Equal(0.1f, Plot(0).Size);
        Assert.Equal("FarmNormal", State(0));
        Assert.Equal("FarmFree", State(1));

        // Planting the last seed empties the slot and clears the chosen seeds, so plot 1 goes back
        // to FarmNormal.
        Tap(Plot(1).transform.position);
        Assert.Null(Inventory.mItems[0].Data);
        Assert.Equal("FarmNormal", State(1));
        Assert.Null(Farm.mSelectedSeeds);
    }

    [Fact]
    public void PressingBesideThePlotsCancelsTheChoiceButNotInTheTutorial()
    {
        StartFarm();
        Choose(ItemType.CornSeeds, 2);
        Vector3 beside = new Vector3(0, 0, 4);
        Tutorial.Instance.IsActive = true;
        Tap(beside);
        Assert.NotNull(Farm.mSelectedSeeds);

        Tutorial.Instance.IsActive = false;
        // Outside the tutorial the same press drops the choice: nothing is planted and both seeds
        // stay in the bag.
        Tap(beside);
        Assert.Null(Farm.mSelectedSeeds);
        Assert.Equal("FarmNormal", State(1));
        Assert.Equal(2, Inventory.mItems[0].Count);
    }

    [Fact]
    public void PlantsGrowInFourStepsToTheSeedsSize()
    {
        StartFarm();
        Choose(ItemType.MushroomSeeds, 1);
        Tap(Plot(0).transform.position);

        // Mushroom seeds grow to 0.3 in four steps of 0.075: after 1.6 s one step is done and the
        // plant isn't ripe; after 4.6 s all four are done and ParticleEnd plays.
        EngineHost.Run(1.6f);
        Assert.Equal(0.075f, Plot(0).Size, 3);
        Assert.False(Ready(0));
        EngineHost.Run(3);
        Assert.Equal(0.3f, Plot(0).Size, 3);
        Assert.True(Ready(0));
    }

    [Fact]
    public void TappingAReadyPlotHarvestsIt()
    {
        StartFarm();
        Grown(ItemType.MushroomSeeds);
        Tap(Plot(0).transform.position);

        // Harvesting a mushroom plant yields a mushroom, counts one farming, shows the puff and
        // empties the plot.
        Assert.Equal(ItemType.Mushroom, Inventory.mItems[0].Data.Type);
        Assert.Equal(1, Player.Instance.Farming);
        Assert.True(Plot(0).transform.Find("Puff").gameObject.activeSelf);
        Assert.Equal(ItemType.None, Plot(0).Type);
        Assert.Equal(0, Plot(0).Size);
        Assert.False(Ready(0));
    }

    [Fact]
    public void HoldsAndAFullInventoryLeaveThePlant()
    {
        StartFarm();
        Grown(ItemType.CornSeeds);
        // A half-second hold is not taken as a tap, so nothing is harvested.
        Tap(Plot(0).transform.position, 0.5f);
        Assert.Null(Inventory.mItems[0].Data);

        // Six helms fill every slot; the refusal is read in Polish, and the plant stays ripe with
        // no farming counted.
        Inventory.AddItem(ItemType.LeatherHelm, 6);
        Language.Set(Language.Type.PL);
        Tap(Plot(0).transform.position);
        PanelInfo info = ManagerUI.GetPanel<PanelInfo>();
        Assert.True(info.gameObject.activeSelf);
        Assert.Equal("Twój plecak jest pełny.", info.transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text);
        Assert.True(Plot(0).IsReady);
        Assert.Equal(0, Player.Instance.Farming);
    }

    [Fact]
    public void TappingAnEmptyPlotOpensTheInventory()
    {
        StartFarm();
        Tap(Plot(1).transform.position);
        Assert.True(Inventory.gameObject.activeSelf);
    }

    [Fact]
    public void ReleasesAreIgnoredInTheTutorialWithTheInventoryOpenOrAfterAPressOnUI()
    {
        // Three ways a release on a plot is ignored: the tutorial is on, the press began while an
        // info panel was showing, or the inventory is open.
        StartFarm();
        Tutorial.Instance.IsActive = true;
        Tap(Plot(1).transform.position);
        Assert.False(Inventory.gameObject.activeSelf);
        Tutorial.Instance.IsActive = false;

        PanelInfo info = ManagerUI.GetPanel<PanelInfo>();
        info.ShowSilent();
        // The press is made with the info panel up and the release after hiding it; the release
        // still does nothing because the press started on UI.
        Point(Plot(1).transform.position, true);
        info.HideSilent();
        Point(Plot(1).transform.position, false);
        Assert.False(Inventory.gameObject.activeSelf);

        Grown(ItemType.CornSeeds);
        // The inventory is moved out to y 2000 so the tap can't land on it; the plant stays
        // unharvested only because the inventory is open.
        Inventory.SetPosition(new Vector2(0, 2000));
        Inventory.ShowSilent();
        Tap(Plot(0).transform.position);
        Assert.True(Plot(0).IsReady);
    }
}
