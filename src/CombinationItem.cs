using System;

/// <summary>
/// One component of an alchemy or crafting recipe.
/// </summary>
[Serializable]
public class CombinationItem
{
    public ItemType Type = ItemType.None;
    public int Count = 1;
}
