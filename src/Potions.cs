using System.Collections.Generic;

/// <summary>
/// Elixir effects: health given to the fighting hero and the seconds before another of the same
/// kind can be used.
/// </summary>
public static class Potions
{
    private static readonly Dictionary<ItemType, int[]> mPotions = new Dictionary<ItemType, int[]>()
    {
        { ItemType.SmallHealthPotion, new int[] { 50, 10 } },
    };

    public static void Use(ItemType type)
    {
        if (!mPotions.ContainsKey(type))
            return;

        // Outside a fight there is no hero to heal, but the elixir is still used up.
        if (Fight.SelectedHero != null)
            Fight.SelectedHero.AddHealth(mPotions[type][0]);

        ManagerUI.GetPanel<PanelInventory>().RemoveItem(type);
        // The countdown object hides itself while idle, so it is looked up with inactive children.
        ManagerUI.Canvas.GetComponentsInChildren<UseCooldownItem>(true)[0].StartCooldown(type, mPotions[type][1]);
    }
}
