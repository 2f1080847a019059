/*
 * A fixed catalog of playable heroes, built once by Init into a static list and looked up by type
 * through Get. The constructor turns each SkillState into SkillData through SkillData.Get and
 * unpacks the parameters array by position, so each entry in Init must pass skills and parameters
 * in that shape. CanUseItemClassGroupType checks an item group against the hero's allowed groups.
 */
using System.Linq;
using UnityEngine;
using System.Collections.Generic;

public class HeroData
{
    /// <summary>
    /// Shared by all callers; Get returns null until Init has filled it.
    /// </summary>
    public static List<HeroData> mData = new List<HeroData>();
    public HeroType mType = HeroType.None;
    public HeroAttackType mAttackType;
    public HeroClassType mClassType = HeroClassType.None;
    public HeroClassUseItemGroupType[] mClassUseItemGroup;
    /// <summary>
    /// Three slots: more than three SkillStates makes the constructor throw, and fewer leave the
    /// remaining slots null.
    /// </summary>
    public SkillData[] mSkills = new SkillData[3];
	public TranslateState mClassName = TranslateState.None;
	public TranslateState mDescription = TranslateState.None;
    public int mPriceGold;
    public int mPriceDiamonds;
    public int BuyReqMissionComplete;
    public int BaseHealth, BaseMana;
    public int BaseStrength, BaseMagic;
    /// <summary>
    /// Not set by the constructor, so each hero starts with 70 and 10.
    /// </summary>
    public int BaseHitChance = 70;
    public int BaseCritChance = 10;

    public HeroData(HeroType type,HeroAttackType attackType, HeroClassType classType, HeroClassUseItemGroupType[] classItemUseGroup, TranslateState description, TranslateState className, int goldPrice,int diamondPrice, SkillState[] skills, int[] parameters, int buyMissionCompleteReq = 0)
    {
        mType = type;
        mAttackType = attackType;
        mClassType = classType;
        mClassUseItemGroup = classItemUseGroup;
        mDescription = description;
        mClassName = className;
        mPriceGold = goldPrice;
        mPriceDiamonds = diamondPrice;
        // Defaults to 0, which the warrior entry leaves in place.
        BuyReqMissionComplete = buyMissionCompleteReq;
        for (int i = 0; i < skills.Length; i++)
            mSkills[i] = SkillData.Get(skills[i]);
        // The order is health, mana, strength, magic, and the array needs at least four values,
        // e.g. the paladin's { 300, 100, 200, 200 }.
        BaseHealth = parameters[0];
        BaseMana = parameters[1];
        BaseStrength = parameters[2];
        BaseMagic = parameters[3];
    }

    public static void Init()
    {
        // A non-empty list means Init already ran, so calling it again adds no duplicates.
        if (mData.Count > 0)
            return;
        //WARRIOR
        mData.Add(new HeroData(
			  type: HeroType.Falgrim,
              attackType: HeroAttackType.Physic,
			  classType: HeroClassType.Warrior,
              classItemUseGroup: new HeroClassUseItemGroupType[]{
                  HeroClassUseItemGroupType.Warrior, HeroClassUseItemGroupType.WarriorAndRogue},
			  description: TranslateState.DescriptionWarrior,
			  className: TranslateState.ClassWarrior,
			  goldPrice: 1,
			  diamondPrice: 1,
              skills: new SkillState[]{ SkillState.WarriorHit, SkillState.WarriorFocus, SkillState.WarriorCharge },
              parameters: new int[] { 200, 0, 80, 0 }
        ));

        //ROGUE
        mData.Add(new HeroData(
             type: HeroType.Belilo,
             attackType: HeroAttackType.Physic,
             classType: HeroClassType.Rogue,
             classItemUseGroup: new HeroClassUseItemGroupType[]{
                   HeroClassUseItemGroupType.Rogue, HeroClassUseItemGroupType.WarriorAndRogue},
			 description: TranslateState.DescriptionRogue,
			 className: TranslateState.ClassRogue,
			 goldPrice: 1000,
			 diamondPrice: 6,
              skills: new SkillState[]{ SkillState.RogueFastAttack, SkillState.RogueThrow, SkillState.RogueAreaAttack },
              parameters: new int[] { 200, 0, 110, 0 },
              buyMissionCompleteReq:3
        ));

        //FROSTMAGE
        mData.Add(new HeroData(
			 type: HeroType.Talven,
			 attackType: HeroAttackType.MagicFrost,
			 classType: HeroClassType.FrostMage,
             classItemUseGroup: new HeroClassUseItemGroupType[]{
                 HeroClassUseItemGroupType.FrostMage, HeroClassUseItemGroupType.FrostAndFireMage },
			 description: TranslateState.DescriptionFrostMage,
			 className: TranslateState.ClassFrostMage,
			 goldPrice: 3500,
			 diamondPrice: 8,
             skills: new SkillState[]{ SkillState.MageFrostBolt, SkillState.MageIceBlock, SkillState.MageFrostArea },
             parameters: new int[] { 400, 100, 0, 300 },
             buyMissionCompleteReq: 13
        ));

        //FIREMAGE
        mData.Add(new HeroData(
			type: HeroType.Agammer,
			attackType: HeroAttackType.MagicFire,
			classType: HeroClassType.FireMage,
            classItemUseGroup: new HeroClassUseItemGroupType[]{
                HeroClassUseItemGroupType.FireMage, HeroClassUseItemGroupType.FrostAndFireMage},
			description: TranslateState.DescriptionFireMage,
			className: TranslateState.ClassFireMage,
			goldPrice: 6000,
			diamondPrice: 12,
            skills: new SkillState[]{ SkillState.MageFireBall, SkillState.MageFireWave, SkillState.MageMeteorStrike },
            parameters: new int[] { 420, 100, 0, 310 },
            buyMissionCompleteReq: 20
        ));

        // Entries are added in rising gold/diamond price and mission requirement: 1/1 with none,
        // 1000/6 at 3, 3500/8 at 13, 6000/12 at 20, and this one 10000/15 at 25.
        mData.Add(new HeroData(
            type: HeroType.Durak,
            attackType: HeroAttackType.Holy,
            classType: HeroClassType.Paladin,
            classItemUseGroup: new HeroClassUseItemGroupType[] {
                    HeroClassUseItemGroupType.Paladin},
            description: TranslateState.DescriptionPaladin,
            className: TranslateState.ClassPaladin,
            goldPrice: 10000,
            diamondPrice: 15,
            skills: new SkillState[]{ SkillState.PaladinHolyAttack, SkillState.PaladinHolyEnergy, SkillState.PaladinGodHeal },
            parameters: new int[] { 300, 100,200,200 },
            buyMissionCompleteReq: 25
        ));

        Debug.Log("HeroData initialized.");
    }

    public static HeroData Get(HeroType type)
    {
        // Linear scan; the first hero with the type wins, and a miss logs a warning and returns
        // null.
        foreach(HeroData data in mData)
        {
            if (data.mType == type)
            {
                return data;
            }
        }
        Debug.LogWarning("Not found : " + type + " in HeroData");
        return null;
    }

    public bool CanUseItemClassGroupType(HeroClassUseItemGroupType type)
    {
        // Returns true for the None group on any hero, regardless of its own groups.
        return (mClassUseItemGroup.Contains(type) || type == HeroClassUseItemGroupType.None);
    }
}
