using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The crafting anvil's panel: component slots and one recipe slot.
/// Children: "Items" whose children each hold an Item (the component slots, in sibling order),
/// and "Recipe" with an Item (the recipe slot).
/// </summary>
public class PanelCrafting : Panel
{
    // In sibling order, as PanelAlchemy keeps its slots, so both panels fill alike. Private,
    // because unlike the alchemy panel nothing saves these slots.
    private List<Item> mItems = new List<Item>();

    private Item mRecipe;

    public override void Awake()
    {
        base.Awake();

        mItems.Clear();
        foreach (Transform child in transform.Find("Items"))
        {
            Item item = child.GetComponent<Item>();
            if (item != null)
                mItems.Add(item);
        }

        mRecipe = transform.Find("Recipe").GetComponent<Item>();
    }

    public Item GetRecipeItem()
    {
        return mRecipe;
    }

    /// <summary>
    /// The first component slot holding nothing, or null when all are taken, so a double click
    /// fills the slots in order.
    /// </summary>
    public Item GetItemSlotWhenEmpty()
    {
        return mItems.Find(i => i.Data == null);
    }
}
