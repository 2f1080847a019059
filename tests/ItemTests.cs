/*
 * Checks item handling in the City UI: moving items by drag between the inventory, equipment,
 * shop, warehouse, alchemy and crafting slots, previews opened by clicks, and buying, selling,
 * crafting and using items. Helpers put items straight into slots with Put and lay panels out side
 * by side with Beside. Drags and clicks are faked by calling the Item and Button pointer handlers
 * with Scenes.Pointer events, while EngineHost.SetPointer keeps the engine's pointer position in
 * step with a drag. Opened checks the layout the game gives when a workshop or shop opens. Literal
 * strings are compared in Polish.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ItemTests
{
    static PanelInventory Inventory => ManagerUI.GetPanel<PanelInventory>();
    static Item Slot(int i) => Inventory.mItems[i];

    static void StartCity()
    {
        Scenes.Reset();
        Scenes.StartCity(() => Scenes.Canvas());
        // Polish strings such as Użyj and Wartość are matched literally below.
        Language.Set(Language.Type.PL);
    }

    /// <summary>
    /// The inventory on the right and panel T on the left, side by side.
    /// </summary>
    static T Beside<T>() where T : Panel
    {
        T panel = ManagerUI.GetPanel<T>();
        // The panel sits at x -480 and the inventory at 480, so their slots don't overlap and a
        // drop target can be found by position.
        panel.SetPosition(new Vector2(-480, -10));
        panel.ShowSilent();
        Inventory.SetPosition(new Vector2(480, -10));
        Inventory.ShowSilent();
        return panel;
    }

    static Item Put(Item slot, ItemType type, int count = 1)
    {
        slot.Count = count;
        slot.Set(Content.GetItemData(type));
        return slot;
    }

    static Item At(Component panel, string path) => panel.transform.Find(path).GetComponent<Item>();
    static GameObject Child(Component c, string path) => c.transform.Find(path).gameObject;
    static string Text(Component c, string path) => c.transform.Find(path).GetComponent<Text>().text;

    static void Drag(Item from, Vector3 to)
    {
        // Press on the source, move the engine pointer to the target, then drag and release there;
        // the drop is judged at the release point.
        from.OnPointerDown(Scenes.Pointer(from.transform.position));
        EngineHost.SetPointer(to, true);
        from.OnDrag(Scenes.Pointer(to));
        from.OnPointerUp(Scenes.Pointer(to));
    }

    static void Click(Item item)
    {
        item.GetComponent<Button>().OnPointerClick(Scenes.Pointer(item.transform.position));
    }

    /// <summary>
    /// For buttons found by path; the click position is zero because only the button's own handler
    /// is called.
    /// </summary>
    static void Press(Component c, string path) => c.transform.Find(path).GetComponent<Button>().OnPointerClick(Scenes.Pointer(Vector3.zero));

    static PanelQuestion Question => ManagerUI.GetPanel<PanelQuestion>();

    /// <summary>
    /// One engine step between the clicks makes them two separate clicks close together, which the
    /// workshops take as a double click.
    /// </summary>
    static void DoubleClick(Item item)
    {
        Click(item);
        EngineHost.Step();
        Click(item);
    }

    [Fact]
    public void DraggingAnItemOntoAnEmptySlotMovesIt()
    {
        StartCity();
        Beside<PanelEquipment>();
        Item from = Put(Slot(2), ItemType.Corn, 5);
        Vector3 to = Slot(3).transform.position;
        // The drag is done by hand so the state can be checked before the release.
        from.OnPointerDown(Scenes.Pointer(from.transform.position));
        EngineHost.SetPointer(to, true);
        from.OnDrag(Scenes.Pointer(to));

        PanelDrag drag = ManagerUI.GetPanel<PanelDrag>();
        // While dragging, the drag panel shows the item's icon at the pointer and the source slot
        // hides its own icon.
        Assert.True(drag.gameObject.activeSelf);
        Assert.Equal("Corn", drag.transform.Find("Icon").GetComponent<Image>().sprite.name);
        Assert.True(drag.mRect.anchoredPosition == (Vector2)to);
        Assert.False(Child(from, "Icon").activeSelf);

        // Releasing over an empty slot moves all 5 corn along with their count label.
        from.OnPointerUp(Scenes.Pointer(to));
        Assert.False(drag.gameObject.activeSelf);
        Assert.Null(from.Data);
        Assert.Equal(ItemType.Corn, Slot(3).Data.Type);
        Assert.Equal("5", Text(Slot(3), "Count"));
    }

    [Fact]
    public void DropsSwapStackTakeOneOrGoBack()
    {
        StartCity();
        Beside<PanelEquipment>();
        Put(Slot(0), ItemType.Corn, 5);
        Put(Slot(1), ItemType.Garlic, 2);
        // Dropped onto another kind of item, the two stacks swap.
        Drag(Slot(0), Slot(1).transform.position);
        Assert.Equal(ItemType.Garlic, Slot(0).Data.Type);
        Assert.Equal(2, Slot(0).Count);
        Assert.Equal(ItemType.Corn, Slot(1).Data.Type);

        // Corn 5 dropped onto corn 18 fills that stack to 20 and leaves 3 behind, so a corn stack
        // holds at most 20 here.
        Put(Slot(2), ItemType.Corn, 18);
        Drag(Slot(1), Slot(2).transform.position);
        Assert.Equal(20, Slot(2).Count);
        Assert.Equal(3, Slot(1).Count);

        // A slot marked DropOnlyOne takes a single corn: 1 lands there and 2 stay behind.
        Slot(3).DropOnlyOne = true;
        Drag(Slot(1), Slot(3).transform.position);
        Assert.Equal(1, Slot(3).Count);
        Assert.Equal(ItemType.Corn, Slot(3).Data.Type);
        Assert.Equal(2, Slot(1).Count);

        // Dropped where no slot is, the item goes back and shows its icon and count again.
        Drag(Slot(1), new Vector3(-100, -100, 0));
        Assert.Equal(ItemType.Corn, Slot(1).Data.Type);
        Assert.True(Child(Slot(1), "Icon").activeSelf);
        Assert.True(Child(Slot(1), "Count").activeSelf);
    }

    [Fact]
    public void DroppingOntoItsEquipmentSlotEquipsIt()
    {
        StartCity();
        Hero.Get(HeroType.Falgrim).Level = 1;
        PanelEquipment equipment = Beside<PanelEquipment>();
        Item helm = Put(Slot(0), ItemType.LeatherHelm);
        // Pressing a helm marks only the helmet slot as the place it fits.
        helm.OnPointerDown(Scenes.Pointer(helm.transform.position));
        Assert.True(Child(equipment, "Helmet/Selected").activeSelf);
        Assert.False(Child(equipment, "Armor/Selected").activeSelf);

        // Dropping it there equips it, empties the bag slot and clears the mark.
        Drag(helm, equipment.transform.Find("Helmet").position);
        Assert.Equal(ItemType.LeatherHelm, At(equipment, "Helmet").Data.Type);
        Assert.Null(helm.Data);
        Assert.False(Child(equipment, "Helmet/Selected").activeSelf);
    }

    [Fact]
    public void TooLowALevelOrAnotherClassKeepsTheItem()
    {
        StartCity();
        // The axe needs more than level 1 for Falgrim; Talven at level 3 passes the level check
        // but is of another class.
        Hero.Get(HeroType.Falgrim).Level = 1;
        Hero.Get(HeroType.Talven).Level = 3;
        PanelEquipment equipment = Beside<PanelEquipment>();
        PanelInfo info = ManagerUI.GetPanel<PanelInfo>();
        Item axe = Put(Slot(0), ItemType.HeavyAxe);
        Vector3 weapon = equipment.transform.Find("Weapon").position;

        // Each refusal is explained in the info panel, and the axe stays in the bag.
        Drag(axe, weapon);
        Assert.Equal(Language.GetString(TranslateState.TooLowLevel), Text(info, "Text"));
        info.Hide();
        Team.Instance.ActiveHero = HeroType.Talven;
        Drag(axe, weapon);
        Assert.Equal(Language.GetString(TranslateState.InvalidItemClassGroup), Text(info, "Text"));
        Assert.Null(At(equipment, "Weapon").Data);
        Assert.True(Child(axe, "Icon").activeSelf);
    }

    [Fact]
    public void DroppingOntoTheSellAreaListsTheItemAndClearingRemovesIt()
    {
        StartCity();
        PanelBuy buy = Beside<PanelBuy>();
        Item corn = Put(Slot(0), ItemType.Corn, 4);
        // Dropping onto the sell area adds a row holding the whole stack and empties the bag slot.
        Drag(corn, buy.transform.Find("SellViewport").position);

        Transform list = buy.transform.Find("SellViewport/Content");
        Item sold = list.GetChild(0).GetComponent<Item>();
        Assert.Equal(ItemType.Corn, sold.Data.Type);
        Assert.Equal(4, sold.Count);
        Assert.Null(corn.Data);

        // Clearing a listed item removes its row one frame later.
        sold.Set(null);
        EngineHost.Step();
        Assert.Equal(0, list.childCount);
    }

    [Fact]
    public void ClickingAnItemPreviewsItOrItsRecipe()
    {
        StartCity();
        Inventory.Show();
        PanelPreview preview = ManagerUI.GetPanel<PanelPreview>();
        PanelRecipePreview recipe = ManagerUI.GetPanel<PanelRecipePreview>();
        // A recipe opens the recipe preview, not the item preview: 2 heal plants and a corn make a
        // small health potion, and the third component slot stays empty.
        Click(Put(Slot(0), ItemType.RecipeSmallHealthPotion));
        Assert.True(recipe.gameObject.activeSelf);
        Assert.False(preview.gameObject.activeSelf);
        Assert.Equal(ItemType.HealPlant, At(recipe, "Components/Slot0").Data.Type);
        Assert.Equal(2, At(recipe, "Components/Slot0").Count);
        Assert.Equal(ItemType.Corn, At(recipe, "Components/Slot1").Data.Type);
        Assert.Null(At(recipe, "Components/Slot2").Data);
        Assert.Equal(ItemType.SmallHealthPotion, At(recipe, "Result").Data.Type);

        // Seeds show their type, use, count and farming line, but no cooldown or drop chance.
        Click(Put(Slot(1), ItemType.CornSeeds, 3));
        Assert.True(preview.gameObject.activeSelf);
        Assert.Equal(Language.GetString(TranslateState.TypeSeeds), Text(preview, "Type"));
        Assert.Equal(Language.GetString(TranslateState.FarmingUse), Text(preview, "Use"));
        Assert.Equal("3", Text(preview, "Count"));
        Assert.True(Child(preview, "Farming").activeSelf);
        Assert.False(Child(preview, "Cooldown").activeSelf);
        Assert.False(Child(preview, "DropChance").activeSelf);
    }

    [Fact]
    public void PreviewShowsCooldownAndOnlyInTheWorldTheDropChance()
    {
        // Without City, Content is set up by hand in a bare World scene.
        Scenes.Reset();
        EngineHost.AddScene("World", () => Scenes.Canvas());
        SceneManager.LoadScene("World");
        Content.Init();
        Language.Set(Language.Type.PL);
        Inventory.Show();
        Item potion = Put(Slot(0), ItemType.SmallHealthPotion);
        potion.DropChance = 25;
        // Locking potions starts their use cooldown, so the preview shows the Cooldown line; in
        // the World it also shows the 25% drop chance.
        Inventory.LockUseAllItemsOfType(ItemType.SmallHealthPotion);
        Click(potion);

        PanelPreview preview = ManagerUI.GetPanel<PanelPreview>();
        Assert.True(Child(preview, "Cooldown").activeSelf);
        Assert.False(Child(preview, "Farming").activeSelf);
        Assert.True(Child(preview, "DropChance").activeSelf);
        Assert.Equal(Language.GetString(TranslateState.DropChance) + " 25%", Text(preview, "DropChance"));
    }

    /// <summary>
    /// Runs the click and expects the panel at (-270, -10) with the inventory open at (320, -10),
    /// the layout these openers give.
    /// </summary>
    static T Opened<T>(System.Action click) where T : Panel
    {
        click();
        T panel = ManagerUI.GetPanel<T>();
        Assert.True(panel.gameObject.activeSelf);
        Assert.True(panel.mRect.anchoredPosition == new Vector2(-270, -10));
        Assert.True(Inventory.gameObject.activeSelf);
        Assert.True(Inventory.mRect.anchoredPosition == new Vector2(320, -10));
        return panel;
    }

    [Fact]
    public void TheCauldronOpensAlchemyWhereADoubleClickPutsItems()
    {
        StartCity();
        PanelAlchemy alchemy = Opened<PanelAlchemy>(new GameObject("Cauldron").AddComponent<AlchemyCauldron>().OnMouseUp);
        Item corn = Put(Slot(4), ItemType.Corn, 3);
        // Checks that nothing covers the slot, so a click there reaches it.
        Assert.Equal(corn.gameObject, Scenes.Pointer(corn.transform.position).pointerCurrentRaycast.gameObject);
        // A double click moves the whole stack to the first alchemy slot, and a recipe to the
        // recipe slot.
        DoubleClick(corn);
        DoubleClick(Put(Slot(5), ItemType.RecipeSmallHealthPotion));

        Assert.Equal(ItemType.Corn, alchemy.mItems[0].Data.Type);
        Assert.Equal(3, alchemy.mItems[0].Count);
        Assert.Null(Slot(4).Data);
        Assert.Equal(ItemType.RecipeSmallHealthPotion, alchemy.GetRecipeItem().Data.Type);
    }

    [Fact]
    public void TheAnvilOpensCraftingWhereADoubleClickPutsItems()
    {
        StartCity();
        PanelCrafting crafting = Opened<PanelCrafting>(new GameObject("Anvil").AddComponent<CraftingAnvil>().OnMouseUp);
        DoubleClick(Put(Slot(4), ItemType.OrcSkin, 3));
        DoubleClick(Put(Slot(5), ItemType.RecipeLeatherArmor));

        Assert.Equal(ItemType.OrcSkin, At(crafting, "Items/Slot0").Data.Type);
        Assert.Null(Slot(4).Data);
        Assert.Equal(ItemType.RecipeLeatherArmor, crafting.GetRecipeItem().Data.Type);
    }

    [Fact]
    public void ClicksOverUIOpenNeitherTheCauldronNorTheAnvil()
    {
        StartCity();
        ManagerUI.GetPanel<PanelInfo>().ShowSilent();
        // The pointer is over the info panel just shown, so releasing the mouse on the cauldron or
        // anvil opens nothing.
        EngineHost.SetPointer(new Vector3(960, 540, 0), false);
        new GameObject("Cauldron").AddComponent<AlchemyCauldron>().OnMouseUp();
        new GameObject("Anvil").AddComponent<CraftingAnvil>().OnMouseUp();
        Assert.False(ManagerUI.GetPanel<PanelAlchemy>().gameObject.activeSelf);
        Assert.False(ManagerUI.GetPanel<PanelCrafting>().gameObject.activeSelf);
    }

    [Fact]
    public void TheAlchemyPanelComesBackFromItsSave()
    {
        StartCity();
        PanelAlchemy alchemy = ManagerUI.GetPanel<PanelAlchemy>();
        Put(alchemy.mItems[1], ItemType.HealPlant, 2);
        Put(alchemy.GetRecipeItem(), ItemType.RecipeSmallHealthPotion);
        // PrepareToSave fills List. Reloading City gives empty panels until SetLoadedAlchemyPanel
        // puts the items back in the same slots.
        AlchemyPanelSave.Instance.PrepareToSave();
        SceneManager.LoadScene("City");
        EngineHost.Step();

        alchemy = ManagerUI.GetPanel<PanelAlchemy>();
        Assert.Null(alchemy.mItems[1].Data);
        AlchemyPanelSave.Instance.SetLoadedAlchemyPanel(AlchemyPanelSave.Instance.List);
        Assert.Null(alchemy.mItems[0].Data);
        Assert.Equal(ItemType.HealPlant, alchemy.mItems[1].Data.Type);
        Assert.Equal("2", Text(alchemy.mItems[1], "Count"));
        Assert.Equal(ItemType.RecipeSmallHealthPotion, alchemy.GetRecipeItem().Data.Type);
    }

    [Fact]
    public void UseChoosesSeedsInTownOrDrinksAnElixirInAFightOffCooldownAndClosesTheBag()
    {
        Scenes.Reset();
        Scenes.StartCity(() => { Scenes.Canvas(); Scenes.Farm(1); });
        Language.Set(Language.Type.PL);
        Inventory.Show();
        PanelPreview preview = ManagerUI.GetPanel<PanelPreview>();
        // In town, corn and potions have no Use button; seeds do.
        Click(Put(Slot(0), ItemType.Corn));
        Assert.False(Child(preview, "UseButton").activeSelf);
        Click(Put(Slot(2), ItemType.SmallHealthPotion));
        Assert.False(Child(preview, "UseButton").activeSelf);
        Click(Put(Slot(1), ItemType.CornSeeds));
        Assert.Equal("Użyj", Text(preview, "UseButton/Text"));
        // Using seeds makes them the farm's choice and closes the bag without a black screen.
        Press(preview, "UseButton");
        Assert.Equal(ItemType.CornSeeds, Farm.mSelectedSeeds.Type);
        Assert.False(Inventory.gameObject.activeSelf);
        Assert.False(ManagerUI.IsBlackScreenActive);

        // StartFight(0) reloads everything, so the preview is fetched again from the Fight scene's
        // UI.
        FightTests.StartFight(0);
        // With tutorial damage off, the goblins can't lower the hero's health during the test.
        Tutorial.Instance.DamageInFight = false;
        Fight.SelectedHero.mCharacterBar.mHealth.value = 10;
        preview = ManagerUI.GetPanel<PanelPreview>();
        Inventory.Show();
        Click(Put(Slot(1), ItemType.CornSeeds));
        Assert.False(Child(preview, "UseButton").activeSelf);
        Item potion = Put(Slot(2), ItemType.SmallHealthPotion, 3);
        // Two uses in a row: the second falls inside the cooldown, so only one of the three
        // potions is spent.
        for (int i = 0; i < 2; i++)
        {
            Inventory.Show();
            Click(potion);
            Press(preview, "UseButton");
        }
        Assert.Equal(2, potion.Count);
        // The potion heals 50 over about a second: 10 to 60.
        EngineHost.Run(1.1f);
        Assert.Equal(60, Fight.SelectedHero.mCharacterBar.mHealth.value);
        // Another kind's countdown stops this one's and unlocks it.
        ManagerUI.Canvas.GetComponentsInChildren<UseCooldownItem>(true)[0].StartCooldown(ItemType.Corn, 5);
        Assert.False(potion.IsCooldown);
    }

    [Fact]
    public void AGoodIsBoughtForItsPriceNotDragged()
    {
        StartCity();
        Player.Instance.Gold = 50;
        PanelBuy buy = ManagerUI.GetPanel<PanelBuy>();
        buy.Set(Content.ShopAlchemy);
        buy.Show();
        Item good = At(buy, "Shop/Slot0");
        // Goods can't be dragged out of the shop.
        Drag(good, Slot(0).transform.position);
        Assert.Null(Slot(0).Data);

        Click(good);
        Assert.Equal("Wartość: 40", Text(ManagerUI.GetPanel<PanelPreview>(), "Price"));
        Assert.Equal(Language.GetString(TranslateState.QuestionBuy, "SmallHealthPotion"), Text(Question, "Text"));
        // Gold 50 against a price of 40: one potion is bought, 50 - 40 = 10, and the second
        // confirm with 10 gold buys nothing.
        Press(Question, "Yes");
        Click(good);
        Press(Question, "Yes");
        Assert.Equal(10, Player.Instance.Gold);
        Assert.Equal(ItemType.SmallHealthPotion, Slot(0).Data.Type);
        Assert.Equal(1, Slot(0).Count);

        // Six helms fill the inventory; the buy is refused and gold stays at 50.
        for (int i = 0; i < 6; i++)
            Put(Slot(i), ItemType.LeatherHelm);
        Player.Instance.Gold = 50;
        Click(good);
        Press(Question, "Yes");
        Assert.Equal(Language.GetString(TranslateState.InventoryIsFull), Text(ManagerUI.GetPanel<PanelInfo>(), "Text"));
        Assert.Equal(50, Player.Instance.Gold);
    }

    [Fact]
    public void TheShopOpensBesideTheInventoryAndSellsItsList()
    {
        StartCity();
        PanelBuy buy = Opened<PanelBuy>(ManagerUI.GetPanel<PanelBuy>().Show);
        // With nothing listed, Sell asks no question.
        Press(buy, "Sell");
        Assert.False(Question.gameObject.activeSelf);

        Vector3 list = buy.transform.Find("SellViewport").position;
        Drag(Put(Slot(0), ItemType.Corn, 4), list);
        Drag(Put(Slot(1), ItemType.OrcSkin, 2), list);
        // Corn sells at 15 and orc skin at 25: 4 × 15 + 2 × 25 = 110 gold, and the list is empty
        // one frame later.
        Press(buy, "Sell");
        Assert.Equal(Language.GetString(TranslateState.SellAllQuestion), Text(Question, "Text"));
        Press(Question, "Yes");
        EngineHost.Step();
        Assert.Equal(4 * 15 + 2 * 25, Player.Instance.Gold);
        Assert.Equal(0, buy.transform.Find("SellViewport/Content").childCount);
    }

    [Fact]
    public void CraftTurnsTheComponentsIntoTheResult()
    {
        StartCity();
        PanelAlchemy alchemy = Opened<PanelAlchemy>(new GameObject("Cauldron").AddComponent<AlchemyCauldron>().OnMouseUp);
        Put(alchemy.mItems[0], ItemType.HealPlant, 1);
        Put(alchemy.mItems[2], ItemType.Corn, 3);
        // Without a recipe nothing is crafted. With the recipe but only 1 of the 2 heal plants,
        // still nothing, so the plant stays.
        Press(alchemy, "Craft");
        Put(alchemy.GetRecipeItem(), ItemType.RecipeSmallHealthPotion);
        Press(alchemy, "Craft");
        Assert.Equal(1, alchemy.mItems[0].Count);

        // With 2 heal plants the craft uses both plus one of the 3 corn, keeps the recipe and puts
        // the potion in the first free bag slot.
        Put(alchemy.mItems[0], ItemType.HealPlant, 2);
        Press(alchemy, "Craft");
        Assert.Null(alchemy.mItems[0].Data);
        Assert.Equal("2", Text(alchemy.mItems[2], "Count"));
        Assert.Equal(ItemType.SmallHealthPotion, Slot(0).Data.Type);
        Assert.NotNull(alchemy.GetRecipeItem().Data);
        Assert.Equal(1, Player.Instance.Alchemy);

        alchemy.Hide();
        Inventory.Hide();
        // The crafted armour lands in slot 1, the first free one after the potion.
        PanelCrafting crafting = Opened<PanelCrafting>(new GameObject("Anvil").AddComponent<CraftingAnvil>().OnMouseUp);
        Put(crafting.mItems[0], ItemType.OrcSkin, 3);
        Put(crafting.mItems[1], ItemType.Cotton, 2);
        Put(crafting.GetRecipeItem(), ItemType.RecipeLeatherArmor);
        Press(crafting, "Craft");
        Assert.Equal(ItemType.LeatherArmor, Slot(1).Data.Type);
        Assert.Equal(1, Player.Instance.Crafting);
    }

    [Fact]
    public void TheWarehouseOpensBesideTheInventoryAndItemsMoveBothWays()
    {
        StartCity();
        PanelWarehouse warehouse = Opened<PanelWarehouse>(ManagerUI.GetPanel<PanelWarehouse>().Show);
        // Items move from bag to warehouse and back by drag, the whole stack each way.
        Drag(Put(Slot(0), ItemType.Corn, 5), warehouse.mItems[0].transform.position);
        Assert.Null(Slot(0).Data);
        Assert.Equal(5, warehouse.mItems[0].Count);
        Drag(warehouse.mItems[0], Slot(1).transform.position);
        Assert.Equal(ItemType.Corn, Slot(1).Data.Type);
        Assert.Null(warehouse.mItems[0].Data);
    }
}
