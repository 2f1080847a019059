using System.Collections.Generic;

/// <summary>
/// A hero of the player, built from its HeroData row.
/// </summary>
public class Hero
{
    public static List<Hero> mHeroes = new List<Hero>();

    public HeroData mData;
    public int Level = 1;

    public Hero(HeroData data)
    {
        mData = data;
    }

    public static void Init()
    {
        // Runs on every City Awake; the list is static, so it is filled only once.
        if (mHeroes.Count > 0)
            return;

        foreach (HeroData data in HeroData.mData)
            mHeroes.Add(new Hero(data));
    }

    public static Hero Get(HeroType type)
    {
        return mHeroes.Find(h => h.mData.mType == type);
    }
}
