using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The active hero's equipment slots. While an item is pressed, the slots it fits are marked.
/// Children: the equipment Items anywhere below it, each with a child "Selected" (the mark).
/// </summary>
public class PanelEquipment : Panel
{
    [System.NonSerialized]
    public Item[] mSlots;
    // The mark of each slot, by the slot's index in mSlots.
    private List<GameObject> mSelected = new List<GameObject>();

    public override void Awake()
    {
        base.Awake();

        mSlots = GetComponentsInChildren<Item>(true);
        mSelected.Clear();
        foreach (Item slot in mSlots)
            mSelected.Add(slot.transform.Find("Selected").gameObject);

        DeselectSlots();
    }

    /// <summary>
    /// Marks the slots of this type and clears the others, so only where the pressed item fits
    /// is marked. None is no equipment slot, so it marks nothing.
    /// </summary>
    public void SelectSlot(SlotType type)
    {
        for (int i = 0; i < mSlots.Length; i++)
            mSelected[i].SetActive(type != SlotType.None && mSlots[i].Slot == type);
    }

    public void DeselectSlots()
    {
        foreach (GameObject selected in mSelected)
            selected.SetActive(false);
    }
}
