/*
 * Checks that what the player builds up in the city survives a restart. Each test starts with
 * Scenes.Reset, which uses a fresh data directory, and then builds the City scene through
 * StartCity. It changes the player, the farm plots, the alchemy panel, the language or the items,
 * and then quits or pauses. Restart keeps the same data directory but rebuilds every static
 * singleton and the whole scene, so anything the later assertions find must come back from the
 * save. sHiddenText is replaced on each StartCity, so it always points at the text in the scene
 * that was built last.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class SaveTests
{
    static Text sHiddenText;

    // City with three plots and the canvas; a Translation sits on a text of the hidden info panel.
    static void StartCity()
    {
        // The lambda runs when the City scene loads, after the City object and main camera already
        // exist.
        Scenes.StartCity(() =>
        {
            Scenes.Farm(3);
            GameObject.Find("Main Camera").AddComponent<CameraController>();
            GameObject canvas = Scenes.Canvas();
            sHiddenText = Scenes.Text(canvas.transform.Find("PanelInfo").gameObject, "Title");
            Scenes.Fade(canvas);
            // The key is set after Fade and after the panel is built. The first test still expects
            // the text to be filled right after StartCity, even though the panel is hidden.
            sHiddenText.gameObject.AddComponent<Translation>().Key = TranslateState.InventoryIsFull;
        });
    }

    static void Restart()
    {
        // keepData reuses the old DataPath, but Player.Instance and AlchemyPanelSave.Instance are
        // still created new, so restored values cannot be left-over objects.
        Scenes.Reset(keepData: true);
        StartCity();
    }

    // Plants corn on plot 1 as the player does: seeds used from the inventory, then a tap on it.
    static void PlantCorn()
    {
        ManagerUI.GetPanel<PanelInventory>().AddItem(ItemType.CornSeeds, 1);
        // Using the seeds only chooses them; the tap that follows places them on the plot.
        ItemAction.Use(Content.GetItemData(ItemType.CornSeeds));
        TapPlot();
    }

    // A press and a release on plot 1.
    static void TapPlot()
    {
        // Index 1 is the middle of the three plots that Scenes.Farm places at x 0, 3 and 6.
        Vector3 plot = Camera.main.WorldToScreenPoint(Farm.Instance.FarmGround[1].transform.position);
        EngineHost.SetPointer(plot, true);
        // Each pointer state gets its own frame, so press and release are seen as separate events.
        EngineHost.Step();
        EngineHost.SetPointer(plot, false);
        EngineHost.Step();
    }

    [Fact]
    public void RestartBringsBackPlotsAlchemySlotsAndThePlayer()
    {
        Scenes.Reset();
        // Gold is set before the start and must read 0 after it. Starting from an empty data
        // directory therefore replaces what is in memory.
        Player.Instance.Gold = 7;
        StartCity();
        Assert.Equal(0, Player.Instance.Gold);
        Assert.NotEmpty(sHiddenText.text);

        PlantCorn();
        EngineHost.Run(2.6f);
        PanelAlchemy alchemy = ManagerUI.GetPanel<PanelAlchemy>();
        // As in Put, the count goes in before Set, and after the restart the slot's Count text
        // must read "3".
        alchemy.mItems[2].Count = 3;
        alchemy.mItems[2].Set(Content.GetItemData(ItemType.Corn));
        alchemy.GetRecipeItem().Set(Content.GetItemData(ItemType.RecipeSmallHealthPotion));
        Player p = Player.Instance;
        p.Mission = 3;
        p.Gold = 120;
        p.Diamonds = 9;
        p.Alchemy = 4;
        p.Crafting = 5;
        p.Farming = 6;
        p.Licenses.Add(LicenseType.Skeleton);
        EngineHost.Quit();

        Restart();
        p = Player.Instance;
        Assert.Equal(new[] { 3, 120, 9, 4, 5, 6 }, new[] { p.Mission, p.Gold, p.Diamonds, p.Alchemy, p.Crafting, p.Farming });
        Assert.True(Player.HasLicense(LicenseType.Skeleton));
        FarmGround[] plots = Farm.Instance.FarmGround.ToArray();
        Assert.Equal(new[] { ItemType.None, ItemType.CornSeeds, ItemType.None }, plots.Select(g => g.Type));
        // The growth reached after 2.6 seconds must come back as a Size of 0.5, checked to 3
        // decimals.
        Assert.Equal(0.5f, plots[1].Size, 3);
        alchemy = ManagerUI.GetPanel<PanelAlchemy>();
        Assert.Equal(ItemType.Corn, alchemy.mItems[2].Data.Type);
        Assert.Equal("3", alchemy.mItems[2].transform.Find("Count").GetComponent<Text>().text);
        Assert.Null(alchemy.mItems[0].Data);
        Assert.Equal(ItemType.RecipeSmallHealthPotion, alchemy.GetRecipeItem().Data.Type);

        // Five more seconds must finish the restored plant, which shows that growth goes on from
        // the saved state instead of starting over.
        EngineHost.Run(5);
        Assert.True(plots[1].IsReady);
        Assert.True(plots[1].transform.Find("Collider/ParticleEnd").GetComponent<ParticleSystem>().isPlaying);
    }

    [Fact]
    public void SwitchingLanguageTranslatesHiddenTextsAndIsSaved()
    {
        Scenes.Reset();
        StartCity();
        Language.Set(Language.Type.PL);
        Assert.Equal("Twój plecak jest pełny.", sHiddenText.text);
        // Switching a second time must replace a text that is already translated, not only fill an
        // empty one.
        Language.Set(Language.Type.DE);
        Assert.Equal("Deinen Rücksack ist voll.", sHiddenText.text);
        Assert.Equal(Language.Type.DE, Player.Instance.LanguageType);
        EngineHost.Pause(true);

        Restart();
        Assert.Equal(Language.Type.DE, Player.Instance.LanguageType);
        Assert.Equal("Deinen Rücksack ist voll.", sHiddenText.text);
    }

    [Fact]
    public void GetStringFillsItsPlaceholdersAndMissingKeysGiveNull()
    {
        Scenes.Reset();
        StartCity();
        Language.Set(Language.Type.PL);
        // The argument is itself a key, so it is translated too ("Las") before it fills the
        // placeholder.
        Assert.Equal("Lokacja: Las", Language.GetString(TranslateState.MissionLocation, TranslateState.Forest));
        Assert.Equal("Wartość: 150", Language.GetString(TranslateState.Price, 150));
        Assert.Equal("Poziomy przeciwników: 3-7", Language.GetString(TranslateState.MissionEnemiesLevel, 3, 7));
        // A null argument fills the placeholder with nothing and leaves the rest of the text.
        Assert.Equal("Wartość: ", Language.GetString(TranslateState.Price, (string)null));
        // Count is used as a language with no texts: lookups must give null, and translated texts
        // become empty.
        Language.Set(Language.Type.Count);
        Assert.Null(Language.GetString(TranslateState.Price));
        Assert.Equal("", sHiddenText.text);
    }

    static T Panel<T>() where T : Panel => ManagerUI.GetPanel<T>();

    static void Put(Item slot, ItemType type, int count)
    {
        slot.Count = count;
        slot.Set(Content.GetItemData(type));
    }

    // The items of the inventory, the equipment and the warehouse, as type and count.
    static string Items()
    {
        // Inventory first, then equipment slots, then warehouse; empty slots are skipped. Each
        // entry is the type name with its count right after it, for example Corn with 1 gives
        // "Corn1".
        return string.Join(",", Panel<PanelInventory>().mItems.Concat(Panel<PanelEquipment>().mSlots).Concat(Panel<PanelWarehouse>().mItems)
            .Where(i => i.Data != null).Select(i => i.Data.Type + "" + i.Count));
    }

    [Fact]
    public void WhatIsPlayedStaysOnTheMapBackInTownAndAfterARestart()
    {
        Scenes.Reset();
        StartCity();
        Player p = Player.Instance;
        p.Gold = 100;
        PlantCorn();
        // Eight seconds lets the first corn finish, so the tap harvests it before the plot is
        // planted again.
        EngineHost.Run(8);
        TapPlot();
        PlantCorn();
        Panel<PanelBuy>().AskBuy(Content.GetItemData(ItemType.SmallHealthPotion));
        // AskBuy only opens the question; the Yes click confirms the purchase as the player would.
        Panel<PanelQuestion>().transform.Find("Yes").GetComponent<Button>().onClick.Invoke();
        PanelAlchemy alchemy = Panel<PanelAlchemy>();
        Put(alchemy.mItems[0], ItemType.HealPlant, 2);
        Put(alchemy.mItems[1], ItemType.Corn, 2);
        Put(alchemy.GetRecipeItem(), ItemType.RecipeSmallHealthPotion, 1);
        alchemy.transform.Find("Craft").GetComponent<Button>().onClick.Invoke();
        Put(Panel<PanelEquipment>().mSlots[1], ItemType.LeatherArmor, 1);
        Put(Panel<PanelWarehouse>().mItems[0], ItemType.OrcSkin, 3);
        p.Heroes.Add(HeroType.Belilo);
        Team.Instance.ActiveHero = HeroType.Belilo;
        ((Skill)Skills.Get(SkillState.WarriorHit)).Level = 2;
        string played = Items();
        Assert.Equal("Corn1,SmallHealthPotion2,LeatherArmor1,OrcSkin3", played);

        Object.FindObjectOfType<City>().onWorld();
        // The 1.1 seconds let the scene change finish before the scene name is checked.
        EngineHost.Run(1.1f);
        Assert.Equal("World", Player.CurrentScene);
        // The items must be unchanged on the world map, not only after the restart.
        Assert.Equal(played, Items());
        Object.FindObjectOfType<PanelWorldType>().onBack();
        EngineHost.Run(1.1f);
        Assert.Equal("City", Player.CurrentScene);
        // A new run starts its skills at the first rank; the save brings this one back.
        ((Skill)Skills.Get(SkillState.WarriorHit)).Level = 0;
        p = Player.Instance;
        // This gold and the skill level set above must not survive. The restart expects 60 gold
        // and level 2, the values from before the trip back from the world map.
        p.Gold = 80;
        // Only a pause that goes to the background saves.
        EngineHost.Pause(false);

        Restart();
        Assert.Equal(played, Items());
        Assert.Equal(60, Player.Instance.Gold);
        // Falgrim is expected ahead of Belilo, the hero added during this test.
        Assert.Equal(new[] { HeroType.Falgrim, HeroType.Belilo }, Player.Instance.Heroes);
        Assert.Equal(HeroType.Belilo, Team.Instance.ActiveHero);
        Assert.Equal(2, Skills.Get(SkillState.WarriorHit).Level);
        Assert.Equal(ItemType.CornSeeds, Farm.Instance.FarmGround[1].Type);
        alchemy = Panel<PanelAlchemy>();
        Assert.Equal(ItemType.Corn, alchemy.mItems[1].Data.Type);
        Assert.Equal(ItemType.RecipeSmallHealthPotion, alchemy.GetRecipeItem().Data.Type);
    }
}
