using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The player's backpack. Items are added and taken by type, in stacks of at most 20 as dragging
/// makes them.
/// Children: "Items" whose children each hold an Item (the slots, in sibling order).
/// </summary>
public class PanelInventory : Panel
{
    /// <summary>
    /// Also the cap of Item.Change when stacks are dropped onto each other.
    /// </summary>
    public const int MaxStack = 20;

    /// <summary>
    /// Sibling index of the slot last clicked.
    /// </summary>
    public static int SelectedIndex;

    [System.NonSerialized]
    public List<Item> mItems;

    public override void Awake()
    {
        base.Awake();

        mItems = transform.Find("Items").GetComponentsInChildren<Item>(true).ToList();
    }

    /// <summary>
    /// Opens the inventory beside another panel. The black screen stays behind that panel, so
    /// both stay usable side by side.
    /// </summary>
    public void Show(Panel beside, Vector2 position)
    {
        SetPosition(position);
        ShowSilent();
        ManagerUI.SetBlackScreen(true, beside.mRect);
    }

    /// <summary>
    /// Takes one item of this type from the first slot holding it; nothing happens if none does.
    /// </summary>
    public void RemoveItem(ItemType type)
    {
        Item slot = mItems.Find(i => i.Data != null && i.Data.Type == type);
        if (slot == null)
            return;

        slot.Count--;
        if (slot.Count < 1)
            slot.SetEmpty();
        else
            slot.RefreshCount();
    }

    /// <summary>
    /// True only when the whole count fits; a partial fit counts as full, so a harvest is not
    /// split.
    /// </summary>
    public bool CanAddItem(ItemType type, int count)
    {
        if (type == ItemType.None)
            return false;

        ItemData data = Content.GetItemData(type);

        int room = 0;
        foreach (Item slot in mItems)
        {
            room += GetRoom(slot, data);
            if (room >= count)
                return true;
        }
        return room >= count;
    }

    /// <summary>
    /// Tops up stacks of this type first, then fills empty slots. What does not fit is dropped,
    /// so callers ask CanAddItem first.
    /// </summary>
    public void AddItem(ItemType type, int count)
    {
        if (type == ItemType.None)
            return;

        ItemData data = Content.GetItemData(type);

        // Existing stacks first, so the same type does not spread over several slots.
        foreach (Item slot in mItems)
        {
            if (count <= 0)
                return;
            if (slot.Data == null)
                continue;

            int add = Mathf.Min(GetRoom(slot, data), count);
            if (add > 0)
            {
                slot.AddCount(add);
                count -= add;
            }
        }

        foreach (Item slot in mItems)
        {
            if (count <= 0)
                return;
            if (slot.Data != null)
                continue;

            int add = Mathf.Min(GetRoom(slot, data), count);
            if (add > 0)
            {
                // Count is set before Set, whose RefreshCount then shows it.
                slot.Count = add;
                slot.Set(data);
                count -= add;
            }
        }
    }

    /// <summary>
    /// Slots holding this type can't be used until UnlockUseAllItemsOfType, as an elixir's
    /// cooldown requires.
    /// </summary>
    public void LockUseAllItemsOfType(ItemType type)
    {
        SetCooldown(type, true);
    }

    public void UnlockUseAllItemsOfType(ItemType type)
    {
        SetCooldown(type, false);
    }

    private void SetCooldown(ItemType type, bool state)
    {
        foreach (Item slot in mItems)
        {
            if (slot.Data != null && slot.Data.Type == type)
                slot.IsCooldown = state;
        }
    }

    /// <summary>
    /// How many more of data's item a slot takes: a slot tied to another slot type takes none,
    /// only stackable items stack, and a drop-only-one slot holds a single item.
    /// </summary>
    private int GetRoom(Item slot, ItemData data)
    {
        if (slot.Slot != SlotType.None && slot.Slot != data.Slot)
            return 0;

        int limit = data.Stackable && !slot.DropOnlyOne ? MaxStack : 1;

        if (slot.Data == null)
            return limit;

        if (slot.Data.Type == data.Type && data.Stackable)
            return Mathf.Max(0, limit - slot.Count);

        return 0;
    }
}
