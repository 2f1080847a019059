/// <summary>
/// The player's team; the active hero is the one that equips items and fights.
/// </summary>
public class Team
{
    public static Team Instance = new Team();

    public HeroType ActiveHero = HeroType.Falgrim;
}
