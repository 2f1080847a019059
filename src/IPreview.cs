/// <summary>
/// Marks what PanelPreview can show: items and recruit skills.
/// </summary>
public interface IPreview
{
}
