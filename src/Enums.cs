/// <summary>
/// Enums shared by the game scripts. Asset data names their members by name.
/// </summary>
public enum ItemType
{
    /// <summary>
    /// None is 0, the value an ItemType field holds when nothing sets it.
    /// </summary>
    None,
    /// <summary>
    /// There are thirteen seeds, and each seed's name is its harvest's name plus "Seeds". The
    /// harvests below keep the same order, so PumpkinSeeds (1) pairs with Pumpkin (14) and
    /// DragonHerbSeeds (13) with DragonHerb (26). A new seed needs a harvest member named exactly
    /// as the seed without "Seeds".
    /// </summary>
    PumpkinSeeds, GarlicSeeds, CarrotSeeds, CornSeeds, TomatoSeeds, MushroomSeeds, GinsengSeeds,
    HealPlantSeeds, CottonSeeds, BlackLicalSeeds, RavenHerbSeeds, WolfBushSeeds, DragonHerbSeeds,
    // Harvests: FarmGround.GetPlant finds them by the seed name without "Seeds".
    Pumpkin, Garlic, Carrot, Corn, Tomato, Mushroom, Ginseng,
    HealPlant, Cotton, BlackLical, RavenHerb, WolfBush, DragonHerb,
    SmallHealthPotion, RecipeSmallHealthPotion,
    OrcSkin, RecipeLeatherArmor,
    LeatherHelm, LeatherArmor, LeatherLegs, LightShoes, HeavyAxe, GoldRing, LightNeck,
}

/// <summary>
/// Values must run from 0 without gaps; Audio loads one clip per value.
/// </summary>
public enum SoundType
{
    CityBackground,
    UIClick_Loud,
    dwarf_city_1,
    dwarf_city_2,
    dwarf_city_hey,
    hit,
    hit2,
    /// <summary>
    /// item_equipment is the last member and has the value 7, so the enum has eight values.
    /// Appending a sound keeps every existing value, while inserting or removing one shifts every
    /// value after it.
    /// </summary>
    item_equipment,
}

public enum EnemyType
{
    /// <summary>
    /// None (0) is the value MissionEnemy.Type starts with, so a mission enemy whose type is never
    /// set stays None.
    /// </summary>
    None,
    Goblin,
    Skeleton,
    SkeletonMage,
    OrcWarriorBoss,
    DragonFire,
    DragonIce,
}

public enum MapType
{
    None,
    Forest,
    Desert,
    IceMap,
}

public enum LicenseType
{
    /// <summary>
    /// There is no None member here, so a LicenseType left unset is Goblin (0).
    /// </summary>
    Goblin,
    Skeleton,
    Plague,
}

public enum SlotType
{
    None,
    Helmet,
    Armor,
    Legs,
    Boots,
    Weapon,
    Ring,
    Neck,
    Alchemy,
    AlchemyRecipe,
    Craft,
    CraftRecipe,
}

public enum TaskType
{
    None,
    ItemShop,
    Alchemist,
    FarmShop,
    Warehouse,
    Crafting,
}

public enum HeroType
{
    None,
    Falgrim,
    Belilo,
    Talven,
    Agammer,
    Durak,
}

public enum HeroAttackType
{
    /// <summary>
    /// Physic is 0, the value of a HeroAttackType left unset.
    /// </summary>
    Physic,
    MagicFrost,
    MagicFire,
    Holy,
}

public enum HeroClassType
{
    None,
    Warrior,
    Rogue,
    FrostMage,
    FireMage,
    Paladin,
}

public enum HeroClassUseItemGroupType
{
    /// <summary>
    /// None to Paladin match HeroClassType's names and values (0 to 5). WarriorAndRogue (6) and
    /// FrostAndFireMage (7) are groups with no member in HeroClassType.
    /// </summary>
    None,
    Warrior,
    Rogue,
    FrostMage,
    FireMage,
    Paladin,
    WarriorAndRogue,
    FrostAndFireMage,
}

public enum SkillState
{
    /// <summary>
    /// Each row holds three skills for one class, and the rows follow HeroClassType's order. So the
    /// class with value n (Warrior 1 to Paladin 5) has the values 3(n-1) to 3(n-1)+2. For example,
    /// FireMage (4) has MageFireBall 9, MageFireWave 10 and MageMeteorStrike 11.
    /// </summary>
    WarriorHit, WarriorFocus, WarriorCharge,
    RogueFastAttack, RogueThrow, RogueAreaAttack,
    MageFrostBolt, MageIceBlock, MageFrostArea,
    MageFireBall, MageFireWave, MageMeteorStrike,
    PaladinHolyAttack, PaladinHolyEnergy, PaladinGodHeal,
}

/// <summary>
/// Keys of the Language tables.
/// </summary>
public enum TranslateState
{
    None,
    /// <summary>
    /// After None (0) the keys follow ordinal name order, with capitals before lower case. That is
    /// why T1 and T10 to T19 (with T18U) come before T2, and EqUse comes before Equipment.
    /// Inserting a key shifts the value of every key after it.
    /// </summary>
    AdQuestion, AdQuestionDragon, AdReward, Alchemy, AlchemyUse, Arrow, Attack, AttackInfo, AttackPower,
    BlackLical, Bonus, Bowels, BrokenSword, Buy, Candle, Carrot, CarrotJuice, CharacterNeed, Charge,
    ChargeInfo, Class, ClassFireMage, ClassFrostMage, ClassPaladin, ClassRogue, ClassWarrior, Cloth,
    Cook, Corn, Cotton, Craft, CraftLeather, Crafting, CraftingUse, CreateCongrats, CritChance,
    Damage, DescriptionDeath, DescriptionFireMage, DescriptionFrostMage, DescriptionGoblin, DescriptionPaladin,
    DescriptionPlague, DescriptionRogue, DescriptionSkeleton, DescriptionSkeletonMage, DescriptionWarrior,
    Desert, DialogueAlchemist, DialogueCrafting, DialogueFarmer, DialogueGrim, DialogueWarehouse,
    DiamondExp, DiamondPlayer, DiamondPlayerUse, Dodge, DodgeInfo, DragonDescription, DragonHerb,
    DragonMace, DragonNeck, DragonRing, DragonStaff, DropChance, EarningOrCreateUse, EarningOrFightUse,
    EarningUse, ElementEarth, ElementFire, ElementIce, EmeraldStaff, EndMissionTitle, EqUse, Equipment,
    ExitGameQuestion, Experience, Eye, Farming, FarmingUse, Fight, Forest, Fork, Garlic, Gem, GemElements,
    Ginseng, GlovesOfStr, GoblinFinger, GodArmor, GodBoots, GodGloves, GodHammer, GodHelm, GodPants,
    GodShoulders, Gold, GoldKnife, GoldPot, GoldRing, Heal, HealInfo, HealPlant, Health, Heart,
    HeavyAxe, HellAxe, Hero, Heroes, HitChance, Hunting, IAPNeck, IAPRing, IceMap, Immune, Inactive,
    InfoHuntingLicense, InfoMaxUpgrade, InvalidItemClassGroup, Inventory, InventoryIsFull, Jaw,
    Kills, Language, LargeHealthPotion, Larva, LeatherArmor, LeatherBelt, LeatherHelm, LeatherLegs,
    LeatherShoulders, Level, LightArmor, LightNeck, LightShoes, MageFireBall, MageFireWave, MageFrostArea,
    MageFrostBolt, MageIceBlock, MageMeteorStrike, Magic, MagicArmor, MagicBelt, MagicBoots, MagicCap,
    MagicGloves, MagicImmune, MagicNeck, MagicPotion, MagicPower, MagicShoulders, MagicTrousers,
    Mission, MissionComplete, MissionEnemiesCount, MissionEnemiesLevel, MissionFailedInfo, MissionLocation,
    MissionNumber, MissionRequire, MissionReward, MissionWaves, Mushrooms, NextLevel, No,
    Oil, Options, OptionsAudioEnabled, OptionsGoogleServices, OptionsRealtimeShadows, OrcAmulet,
    OrcSkin, OrcTooth, PaladinGodHeal, PaladinHolyAttack, PaladinHolyEnergy, PhysicImmune, PlagueTusk,
    PlagueWarShell, PlagueWeapon, PoisonPotion, Price, Pumpkin, PumpkinJuice, QuestionBuy, QuestionLicenceBuy,
    Rank, RavenHerb, RecruitCost, RecruitQuestion, RecruitText, Require, RestoreIAP, Ribbon, RingOfMage,
    RingOfStr, RingOfStrength, RogueFastAttack, RogueSleep, RogueThrow, Sell, SellAllQuestion,
    SellItemInfo, Shop, Silver, SkillFI1, SkillFI2, SkillFI3, SkillFR1, SkillFR2, SkillFR3, SkillP1,
    SkillP2, SkillP3, SkillR1, SkillR2, SkillR3, SkillW1, SkillW2, SkillW3, Skills, Skull, SmallHealthPotion,
    Soup, SpiderEggs, SpiderSlime, StaffOfGrandMage, Stake, Statistics, Strength, Syrup, T1, T10,
    T11, T12, T13, T14, T15, T16, T17, T18, T18U, T19, T2, T20, T21, T22, T23, T24, T25, T26, T27,
    T28, T29, T3, T30, T31, T32, T33, T34, T35, T4, T5, T6, T7, T8, T9, Tomato, TomatoJuice, TooLowLevel,
    Torch, TypeElixir, TypePotions, TypeScroll, TypeSeeds, Use, Vitality, Warehouse, WarningDistance,
    WarriorCharge, WarriorFocus, WarriorHit, Win, WolfBush, Yes,
}
