using UnityEngine;

/// <summary>
/// What a recipe combines: its components and the item it makes, shown beside the recipe's slot.
/// Children: "Components" holding the component Item slots (in order), "Result" (Item).
/// </summary>
public class PanelRecipePreview : Panel
{
    private Item[] mComponents;
    private Item mResult;

    public override void Awake()
    {
        base.Awake();

        mComponents = transform.Find("Components").GetComponentsInChildren<Item>(true);
        mResult = transform.Find("Result").GetComponent<Item>();

        // The slots only show the recipe; dragging out of them would make items from nothing.
        foreach (Item item in mComponents)
            item.IsDraggable = false;
        mResult.IsDraggable = false;
    }

    /// <summary>
    /// left puts the panel on rect's left, else on its right.
    /// </summary>
    public void Set(RectTransform rect, ItemData recipe, bool left)
    {
        ItemCombinationData combination = Content.GetCombinationItem(recipe.Type);

        for (int i = 0; i < mComponents.Length; i++)
        {
            if (i < combination.CombinationItem.Length)
            {
                // Count is set before Set, whose RefreshCount then shows it.
                mComponents[i].Count = combination.CombinationItem[i].Count;
                mComponents[i].Set(Content.GetItemData(combination.CombinationItem[i].Type));
            }
            else
            {
                // Set rather than SetEmpty, since Set also wakes a slot not shown yet.
                mComponents[i].Set(null);
            }
        }

        mResult.Set(Content.GetItemData(combination.ResultItem));

        // Edge to edge with rect, so the recipe's slot stays visible.
        float offset = (rect.rect.width * rect.lossyScale.x + mRect.rect.width * mRect.lossyScale.x) / 2f;
        mRect.position = rect.position + new Vector3(left ? -offset : offset, 0, 0);
    }
}
