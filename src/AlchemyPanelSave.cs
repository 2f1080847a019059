/*
 * Snapshots the alchemy panel into a list of serializable slot records and restores the panel from
 * such a list. PrepareToSave walks the panel's item slots, records each filled one by its sibling
 * index, then appends the recipe slot under the marker ID -1. SetLoadedAlchemyPanel writes
 * ordinary entries back by index and sets the recipe slot afterwards. The shared Instance keeps
 * List between those calls.
 */
using System.Collections.Generic;

[System.Serializable]
public class AlchemyPanelSave
{
    public static AlchemyPanelSave Instance = new AlchemyPanelSave();

    [System.Serializable]
    public struct ItemSlot
    {
        public int ID;
        public ItemType ItemType;
        public int Count;
    }

    public List<ItemSlot> List;

    public void PrepareToSave()
    {
        List<ItemSlot> temp = new List<ItemSlot>();

        foreach (Item i in ManagerUI.GetPanel<PanelAlchemy>().mItems)
        {
            if (i.Data == null)
                continue;

            temp.Add(new ItemSlot()
            {
                ID = i.transform.GetSiblingIndex(),
                ItemType = i.Data.Type,
                Count = i.Count,
            });
        }

        Item recipeItem = ManagerUI.GetPanel<PanelAlchemy>().GetRecipeItem();
        if (recipeItem.Data != null)
        {
            temp.Add(new ItemSlot()
            {
                ID = -1,
                ItemType = recipeItem.Data.Type,
                Count = recipeItem.Count,
            });
        }

        List = temp;
    }

    public void SetLoadedAlchemyPanel(List<ItemSlot> values)
    {
        for (int i = 0; i < values.Count; i++)
        {
            var value = values[i];
            if (value.ID == -1)
                continue;

            Item item = ManagerUI.GetPanel<PanelAlchemy>().mItems[values[i].ID];
            item.Set(Content.GetItemData(values[i].ItemType));
            item.Count = values[i].Count;
            item.RefreshCount();
        }

        if (values.Exists(x => x.ID == -1))
        {
            Item recipeItem = ManagerUI.GetPanel<PanelAlchemy>().GetRecipeItem();
            // Reads the last entry as the recipe, which holds for lists built by PrepareToSave
            // because it appends the -1 entry after every slot entry.
            recipeItem.Set(Content.GetItemData(values[values.Count - 1].ItemType));
        }
    }
}
