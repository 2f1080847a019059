using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

/// <summary>
/// The player's progress. One instance per run; WorldPlayerPrefs saves and restores its fields.
/// </summary>
[Serializable]
public class Player
{
    public static Player Instance = new Player();

    public int Mission;
    public Language.Type LanguageType;
    public int Gold;
    public int Diamonds;
    public int Alchemy;
    public int Crafting;
    public int Farming;
    public List<LicenseType> Licenses = new List<LicenseType>();
    /// <summary>
    /// Recruited heroes; a new player has the default active hero.
    /// </summary>
    public List<HeroType> Heroes = new List<HeroType> { HeroType.Falgrim };

    /// <summary>
    /// The active scene's name, "City", "World" or "Fight".
    /// </summary>
    public static string CurrentScene
    {
        get { return SceneManager.GetActiveScene().name; }
    }

    public static void AddGold(int count)
    {
        Instance.Gold += count;
    }

    public static void AddDiamond(int count)
    {
        Instance.Diamonds += count;
    }

    public static void AddAlchemy(int count = 1)
    {
        Instance.Alchemy += count;
    }

    public static void AddCrafting(int count = 1)
    {
        Instance.Crafting += count;
    }

    public static void AddFarming(int count = 1)
    {
        Instance.Farming += count;
    }

    public static bool HasLicense(LicenseType type)
    {
        return Instance.Licenses.Contains(type);
    }
}
