/// <summary>
/// The fight's state that the skill buttons reach.
/// </summary>
public static class Fight
{
    public static FightHero SelectedHero;
}
