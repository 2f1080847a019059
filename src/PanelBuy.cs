using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A townsman's shop: the goods on offer, bought for gold, and a list of the player's items to sell.
/// Children: "Shop" holding the Item slots of the goods (in order), "SellViewport" with a
/// child "Content" that holds the sell list's Items (Item.InsideSellViewport relies on that depth),
/// and "Sell" (Button).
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

        // Goods are bought with a click, not dragged away.
        foreach (Item slot in mShopItems)
            slot.IsDraggable = false;

        Button sell = transform.Find("Sell").GetComponent<Button>();
        sell.onClick.RemoveAllListeners();
        sell.onClick.AddListener(onSell);
    }

    /// <summary>
    /// Opens on the left with the inventory on the right, so the player's items can be dragged
    /// into the sell list.
    /// </summary>
    public override void Show()
    {
        SetPosition(new Vector2(-270, -10));
        base.Show();
        ManagerUI.GetPanel<PanelInventory>().Show(this, new Vector2(320, -10));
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

    /// <summary>
    /// Asks before buying one of the good; Yes pays its price and puts it in the inventory.
    /// </summary>
    public void AskBuy(ItemData data)
    {
        PanelQuestion question = ManagerUI.GetPanel<PanelQuestion>();
        question.Set(Language.GetString(TranslateState.QuestionBuy, data.Type.ToString()), () =>
        {
            question.Hide();
            Buy(data);
        }, question.Hide);
        question.Show();
    }

    /// <summary>
    /// Too little gold or a full inventory leaves gold and inventory as they are.
    /// </summary>
    private void Buy(ItemData data)
    {
        if (Player.Instance.Gold < data.Price)
            return;

        PanelInventory inventory = ManagerUI.GetPanel<PanelInventory>();
        if (!inventory.CanAddItem(data.Type, 1))
        {
            ManagerUI.GetPanel<PanelInfo>().Set(Language.GetString(TranslateState.InventoryIsFull));
            ManagerUI.GetPanel<PanelInfo>().Show();
            return;
        }

        Player.AddGold(-data.Price);
        inventory.AddItem(data.Type, 1);
    }

    /// <summary>
    /// Sells the whole list for each item's price times its count; an empty list asks nothing.
    /// </summary>
    private void onSell()
    {
        if (mSellContent.childCount == 0)
            return;

        PanelQuestion question = ManagerUI.GetPanel<PanelQuestion>();
        question.Set(Language.GetString(TranslateState.SellAllQuestion), () =>
        {
            question.Hide();
            foreach (Item item in mSellContent.GetComponentsInChildren<Item>(true))
            {
                Player.AddGold(item.Data.Price * item.Count);
                RemoveSellItem(item);
            }
        }, question.Hide);
        question.Show();
    }
}
