using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Static table of hero skills: cast and cooldown times, effect and upgrade prices.
/// </summary>
public class SkillData
{
    /// <summary>
    /// Damage takes Value percent of the hero's hit, BonusDamage adds Value to it; AreaDamage hits
    /// every living enemy; Heal, Dodge and Mana act on the caster.
    /// </summary>
    public enum Effect
    {
        Damage,
        BonusDamage,
        AreaDamage,
        Heal,
        Dodge,
        Mana
    }

    public static List<SkillData> mData = new List<SkillData>();

    public SkillState mType;
    public TranslateState mName;
    public TranslateState mDescription;
    public Effect mEffect;
    public int Value;
    public float CastTime;
    public float Cooldown;
    public bool CanStop;
    /// <summary>
    /// Gold to go from level i - 1 to level i; level -1 is not learned.
    /// </summary>
    public int[] mUpgradeGoldCost = new int[] { 50, 150, 400, 900 };

    public bool IsNeedTarget
    {
        get { return mEffect == Effect.Damage || mEffect == Effect.BonusDamage; }
    }

    public SkillData(SkillState type, TranslateState name, TranslateState description, Effect effect, int value, float castTime, float cooldown, bool canStop = true)
    {
        mType = type;
        mName = name;
        mDescription = description;
        mEffect = effect;
        Value = value;
        CastTime = castTime;
        Cooldown = cooldown;
        CanStop = canStop;
    }

    public static void Init()
    {
        // Runs on every City Awake; the list is static, so it is filled only once.
        if (mData.Count > 0)
            return;

        mData.Add(new SkillData(SkillState.WarriorHit, TranslateState.WarriorHit, TranslateState.SkillW1, Effect.BonusDamage, 20, 0.5f, 5));
        mData.Add(new SkillData(SkillState.WarriorFocus, TranslateState.WarriorFocus, TranslateState.SkillW2, Effect.Dodge, 50, 0.3f, 10));
        mData.Add(new SkillData(SkillState.WarriorCharge, TranslateState.WarriorCharge, TranslateState.SkillW3, Effect.Damage, 150, 0.5f, 8, false));
        mData.Add(new SkillData(SkillState.RogueFastAttack, TranslateState.RogueFastAttack, TranslateState.SkillR1, Effect.Damage, 120, 0.3f, 5));
        mData.Add(new SkillData(SkillState.RogueThrow, TranslateState.RogueThrow, TranslateState.SkillR2, Effect.Damage, 100, 0.5f, 6));
        mData.Add(new SkillData(SkillState.RogueAreaAttack, TranslateState.RogueSleep, TranslateState.SkillR3, Effect.AreaDamage, 80, 1, 10));
        mData.Add(new SkillData(SkillState.MageFrostBolt, TranslateState.MageFrostBolt, TranslateState.SkillFR1, Effect.BonusDamage, 30, 1, 4));
        mData.Add(new SkillData(SkillState.MageIceBlock, TranslateState.MageIceBlock, TranslateState.SkillFR2, Effect.Mana, 30, 0.5f, 15));
        mData.Add(new SkillData(SkillState.MageFrostArea, TranslateState.MageFrostArea, TranslateState.SkillFR3, Effect.AreaDamage, 70, 1.5f, 12));
        mData.Add(new SkillData(SkillState.MageFireBall, TranslateState.MageFireBall, TranslateState.SkillFI1, Effect.Damage, 130, 1, 4));
        mData.Add(new SkillData(SkillState.MageFireWave, TranslateState.MageFireWave, TranslateState.SkillFI2, Effect.AreaDamage, 90, 1, 10));
        mData.Add(new SkillData(SkillState.MageMeteorStrike, TranslateState.MageMeteorStrike, TranslateState.SkillFI3, Effect.BonusDamage, 100, 2, 15));
        mData.Add(new SkillData(SkillState.PaladinHolyAttack, TranslateState.PaladinHolyAttack, TranslateState.SkillP1, Effect.Damage, 140, 0.5f, 5));
        mData.Add(new SkillData(SkillState.PaladinHolyEnergy, TranslateState.PaladinHolyEnergy, TranslateState.SkillP2, Effect.AreaDamage, 60, 1, 10));
        mData.Add(new SkillData(SkillState.PaladinGodHeal, TranslateState.PaladinGodHeal, TranslateState.SkillP3, Effect.Heal, 30, 1.5f, 20));
        Debug.Log("SkillData initialized.");
    }

    public static SkillData Get(SkillState type)
    {
        return mData.Find(s => s.mType == type);
    }

    /// <summary>
    /// Gold for the next rank of the given skill at the given level, or -1 at the top rank.
    /// </summary>
    public int GetUpgradeGoldCost(SkillState type, int level)
    {
        int[] costs = Get(type).mUpgradeGoldCost;
        if (level + 1 >= costs.Length)
            return -1;
        return costs[level + 1];
    }
}
