using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The alchemy cauldron's panel: ingredient slots, one recipe slot and the Craft button that brews.
/// Children: "Items" whose children each hold an Item (the ingredient slots, in sibling order),
/// "Recipe" with an Item (the recipe slot) and "Craft" (Button).
/// </summary>
public class PanelAlchemy : Panel
{
    /// <summary>
    /// Kept in sibling order, because AlchemyPanelSave indexes it by the saved sibling index.
    /// </summary>
    [System.NonSerialized]
    public List<Item> mItems;

    private Item mRecipe;

    public override void Awake()
    {
        base.Awake();

        mItems = transform.Find("Items").GetComponentsInChildren<Item>(true).ToList();

        mRecipe = transform.Find("Recipe").GetComponent<Item>();

        Button craft = transform.Find("Craft").GetComponent<Button>();
        craft.onClick.RemoveAllListeners();
        craft.onClick.AddListener(onCraft);
    }

    /// <summary>
    /// Takes the recipe's components from the slots and puts its result in the inventory. Without
    /// a recipe, with a component missing or short, or with a full inventory nothing is taken.
    /// The recipe stays in its slot for the next time.
    /// </summary>
    private void onCraft()
    {
        if (mRecipe.Data == null)
            return;

        ItemCombinationData recipe = Content.GetCombinationItem(mRecipe.Data.Type);
        foreach (CombinationItem component in recipe.CombinationItem)
        {
            if (GetComponentSlot(component) == null)
                return;
        }

        PanelInventory inventory = ManagerUI.GetPanel<PanelInventory>();
        if (!inventory.CanAddItem(recipe.ResultItem, 1))
        {
            ManagerUI.GetPanel<PanelInfo>().Set(Language.GetString(TranslateState.InventoryIsFull));
            ManagerUI.GetPanel<PanelInfo>().Show();
            return;
        }

        foreach (CombinationItem component in recipe.CombinationItem)
        {
            Item slot = GetComponentSlot(component);
            slot.Count -= component.Count;
            if (slot.Count < 1)
                slot.SetEmpty();
            else
                slot.RefreshCount();
        }

        inventory.AddItem(recipe.ResultItem, 1);
        // The anvil's panel is this kind too; each trains its own skill.
        if (this is PanelCrafting)
            Player.AddCrafting();
        else
            Player.AddAlchemy();
    }

    /// <summary>
    /// A slot holding at least the component's count of its type.
    /// </summary>
    private Item GetComponentSlot(CombinationItem component)
    {
        return mItems.Find(i => i.Data != null && i.Data.Type == component.Type && i.Count >= component.Count);
    }

    public Item GetRecipeItem()
    {
        return mRecipe;
    }

    /// <summary>
    /// The first ingredient slot holding nothing, or null when all are taken, so a double click
    /// fills the slots in order.
    /// </summary>
    public Item GetItemSlotWhenEmpty()
    {
        return mItems.Find(i => i.Data == null);
    }
}
