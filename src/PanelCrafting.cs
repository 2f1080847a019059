/// <summary>
/// The crafting anvil's panel: component slots and one recipe slot, found and filled as the
/// alchemy panel's are. ManagerUI.GetPanel matches exact types, so the two stay apart.
/// Children: "Items" whose children each hold an Item (the component slots, in sibling order),
/// and "Recipe" with an Item (the recipe slot).
/// </summary>
public class PanelCrafting : PanelAlchemy
{
}
