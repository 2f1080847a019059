/// <summary>
/// The banker's storage panel. Callers only show it, so it adds nothing to Panel; the type exists
/// so that ManagerUI.GetPanel can find it by its exact type. Children: none looked up.
/// </summary>
public class PanelWarehouse : Panel
{
}
