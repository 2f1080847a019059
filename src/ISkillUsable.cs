/// <summary>
/// Marks what can use skills.
/// </summary>
public interface ISkillUsable
{
}
