using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The banker's storage: item slots the player's items are dragged in and out of.
/// Children: "Items" whose children each hold an Item (the slots, in sibling order).
/// </summary>
public class PanelWarehouse : Panel
{
    [System.NonSerialized]
    public List<Item> mItems;

    public override void Awake()
    {
        base.Awake();

        mItems = transform.Find("Items").GetComponentsInChildren<Item>(true).ToList();
    }

    /// <summary>
    /// Opens on the left with the inventory on the right, so items move between the two.
    /// </summary>
    public override void Show()
    {
        SetPosition(new Vector2(-270, -10));
        base.Show();
        ManagerUI.GetPanel<PanelInventory>().Show(this, new Vector2(320, -10));
    }
}
