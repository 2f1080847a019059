using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A townsman's shop: the goods on offer and a list of the player's items to sell.
/// Children: "Shop" holding the Item slots of the goods (in order), and "SellViewport" with a
/// child "Content" that holds the sell list's Items (Item.InsideSellViewport relies on that depth).
/// </summary>
public class PanelBuy : Panel
{
    private Item[] mShopItems;
    private Transform mSellContent;

    public override void Awake()
    {
        base.Awake();

        mShopItems = transform.Find("Shop").GetComponentsInChildren<Item>(true);
        mSellContent = transform.Find("SellViewport/Content");
    }

    /// <summary>
    /// Shows the goods in the shop slots in order; slots beyond the list are emptied, so goods of
    /// a shop opened before don't linger.
    /// </summary>
    public void Set(List<ItemData> items)
    {
        for (int i = 0; i < mShopItems.Length; i++)
        {
            Item slot = mShopItems[i];
            if (i < items.Count)
            {
                // One of each is on offer; Set then shows no count.
                slot.Count = 1;
                slot.Set(items[i]);
            }
            else
            {
                // Set rather than SetEmpty, since Set also wakes a slot not shown yet.
                slot.Set(null);
            }
        }
    }

    /// <summary>
    /// Moves the item into the sell list: a copy of its slot holds the item and its count, and
    /// the source slot is emptied so the item is not in both places.
    /// </summary>
    public void AddSellItem(Item item)
    {
        GameObject copy = Instantiate(item.gameObject, mSellContent);
        Item sellItem = copy.GetComponent<Item>();

        // Data and Count are not copied by Instantiate, so they are given here.
        sellItem.Set(item.Data);
        sellItem.Count = item.Count;
        sellItem.RefreshCount();

        item.SetEmpty();
    }

    public void RemoveSellItem(Item item)
    {
        Destroy(item.gameObject);
    }
}
