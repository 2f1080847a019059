/*
 * String keys for one score leaderboard and the game's achievements: profession milestones, single
 * boss kills, hunting of enemy kinds and final victory.
 */
using UnityEngine;

public static class AchievementsIds
{
    /// <summary>
    /// This is the only leaderboard key, and every other field names an achievement.
    /// </summary>
    public static string ScoreLeaderboard = "LEADERBOARD_ID_SCORE";
    public static string SuperFarmer = "ACHIEVEMENT_ID_SUPER_FARMER";
    public static string SuperAlchemist = "ACHIEVEMENT_ID_SUPER_ALCHEMIST";
    public static string SuperCraftsman = "ACHIEVEMENT_ID_SUPER_CRAFTSMAN";
    public static string OrcWarriorBoss = "ACHIEVEMENT_ID_ORC_WARRIOR_BOSS";
    public static string OrcHunterBoss = "ACHIEVEMENT_ID_ORC_HUNTER_BOSS";
    public static string StoneGolemBoss = "ACHIEVEMENT_ID_STONE_GOLEM_BOSS";
    public static string FireGolemBoss = "ACHIEVEMENT_ID_FIRE_GOLEM_BOSS";
    public static string IceGolemBoss = "ACHIEVEMENT_ID_ICE_GOLEM_BOSS";
    public static string OrcShamanBoss = "ACHIEVEMENT_ID_ORC_SHAMAN_BOSS";
    public static string GoblinsHunter = "ACHIEVEMENT_ID_GOBLINS_HUNTER";
    public static string OrcishHunter = "ACHIEVEMENT_ID_ORCISH_HUNTER";
    public static string DeathsHunter = "ACHIEVEMENT_ID_DEATHS_HUNTER";
    public static string DragonHunter = "ACHIEVEMENT_ID_DRAGON_HUNTER";
    public static string Victory = "ACHIEVEMENT_ID_VICTORY";
}
