using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The alchemy cauldron's panel: ingredient slots and one recipe slot.
/// Children: "Items" whose children each hold an Item (the ingredient slots, in sibling order),
/// and "Recipe" with an Item (the recipe slot).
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
