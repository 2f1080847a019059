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
        Scenes.StartCity(() =>
        {
            Scenes.Farm(3);
            GameObject canvas = Scenes.Canvas();
            sHiddenText = Scenes.Text(canvas.transform.Find("PanelInfo").gameObject, "Title");
            sHiddenText.gameObject.AddComponent<Translation>().Key = TranslateState.InventoryIsFull;
        });
    }

    static void Restart()
    {
        Scenes.Reset(keepData: true);
        StartCity();
    }

    // Plants corn on plot 1 as the player does: seeds used from the inventory, then a tap on it.
    static void PlantCorn()
    {
        ManagerUI.GetPanel<PanelInventory>().AddItem(ItemType.CornSeeds, 2);
        ItemAction.Use(Content.GetItemData(ItemType.CornSeeds));
        EngineHost.SetPointer(Camera.main.WorldToScreenPoint(Farm.Instance.FarmGround[1].transform.position), true);
        EngineHost.Step();
        EngineHost.SetPointer(Vector3.zero, false);
    }

    [Fact]
    public void RestartBringsBackPlotsAlchemySlotsAndThePlayer()
    {
        Scenes.Reset();
        Player.Instance.Gold = 7;
        StartCity();
        Assert.Equal(0, Player.Instance.Gold);
        Assert.NotEmpty(sHiddenText.text);

        PlantCorn();
        EngineHost.Run(2.6f);
        PanelAlchemy alchemy = ManagerUI.GetPanel<PanelAlchemy>();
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
        Assert.Equal(0.5f, plots[1].Size, 3);
        alchemy = ManagerUI.GetPanel<PanelAlchemy>();
        Assert.Equal(ItemType.Corn, alchemy.mItems[2].Data.Type);
        Assert.Equal("3", alchemy.mItems[2].transform.Find("Count").GetComponent<Text>().text);
        Assert.Null(alchemy.mItems[0].Data);
        Assert.Equal(ItemType.RecipeSmallHealthPotion, alchemy.GetRecipeItem().Data.Type);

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
        Assert.Equal("Lokacja: Las", Language.GetString(TranslateState.MissionLocation, TranslateState.Forest));
        Assert.Equal("Wartość: 150", Language.GetString(TranslateState.Price, 150));
        Assert.Equal("Poziomy przeciwników: 3-7", Language.GetString(TranslateState.MissionEnemiesLevel, 3, 7));
        Assert.Equal("Wartość: ", Language.GetString(TranslateState.Price, (string)null));
        Language.Set(Language.Type.Count);
        Assert.Null(Language.GetString(TranslateState.Price));
        Assert.Equal("", sHiddenText.text);
    }

    [Fact]
    public void SavingWhereThereIsNoFarmKeepsItsSaveAndOnlyPausingSaves()
    {
        Scenes.Reset();
        StartCity();
        PlantCorn();
        ManagerUI.GetPanel<PanelAlchemy>().GetRecipeItem().Set(Content.GetItemData(ItemType.RecipeSmallHealthPotion));
        WorldPlayerPrefs.SaveWorld();
        EngineHost.AddScene("World", () => { });
        SceneManager.LoadScene("World");
        Player.Instance.Gold = 50;
        WorldPlayerPrefs.SaveWorld();
        Player.Instance.Gold = 80;
        EngineHost.Pause(false);

        Restart();
        Assert.Equal(50, Player.Instance.Gold);
        Assert.Equal(ItemType.CornSeeds, Farm.Instance.FarmGround[1].Type);
        Assert.Equal(ItemType.RecipeSmallHealthPotion, ManagerUI.GetPanel<PanelAlchemy>().GetRecipeItem().Data.Type);
    }
}
