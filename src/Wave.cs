/// <summary>
/// Holds the enemies of one wave, either as a given array kept as is, or as count new enemies of
/// one type with all other fields at their defaults.
/// </summary>
public class Wave
{
    public Wave(GameDataScriptable.MissionEnemy[] enemies)
    {
        Enemies = enemies;
    }

    public Wave(EnemyType type, int count)
    {
        Enemies = new GameDataScriptable.MissionEnemy[count];
        for (int i = 0; i < Enemies.Length; i++)
        {
            Enemies[i] = new GameDataScriptable.MissionEnemy() { Type = type };
        }
    }

    public GameDataScriptable.MissionEnemy[] Enemies { get; set; }
}
