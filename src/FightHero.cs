using System.Collections;
using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// The active hero in a fight: attacks its target with its normal attack and uses skills from
/// PanelFight.
/// </summary>
public class FightHero : Character
{
    [System.NonSerialized]
    public Hero mHero;
    public float MeleeRange = 1.5f;
    public float CasterRange = 6f;
    public float AttackInterval = 1f;

    /// <summary>
    /// Chance in percent that the next hit is dodged, set by a dodge skill.
    /// </summary>
    [System.NonSerialized]
    public int DodgeChance;

    /// <summary>
    /// No skill can start while the hero is dead or already using one.
    /// </summary>
    public bool Blocked
    {
        get { return !IsAlive || mUsingCoroutine != null; }
    }

    public override void Awake()
    {
        base.Awake();
        NavMeshAgent = GetComponent<NavMeshAgent>();
        mHero = Hero.Get(Team.Instance.ActiveHero);
        Level = mHero.Level;
        Fight.SelectedHero = this;
    }

    public override void Start()
    {
        base.Start();
        float health = mHero.mData.BaseHealth + Level * GlobalVariables.HealthPerLevelMultiplier;
        mCharacterBar.mHealth.maxValue = health;
        mCharacterBar.mHealth.value = health;
        mCharacterBar.SetLevel(Level);
        ManagerUI.GetPanel<PanelFight>().Set(this);
    }

    /// <summary>
    /// One normal hit: the class's stat plus the level bonus, scaled by a random 0.7 to 1.
    /// </summary>
    public float GetDamage()
    {
        HeroData data = mHero.mData;
        float stat = data.mAttackType == HeroAttackType.Physic ? data.BaseStrength : data.BaseMagic;
        return (stat + Level * GlobalVariables.DmgPerLevelMultiplier) * GlobalVariables.RandomDamageMultiplier;
    }

    public Character GetNearestTarget()
    {
        Character nearest = null;
        foreach (Enemy enemy in FindObjectsOfType<Enemy>())
        {
            if (enemy.IsAlive && (nearest == null || Vector3.Distance(transform.position, enemy.transform.position) < Vector3.Distance(transform.position, nearest.transform.position)))
                nearest = enemy;
        }
        return nearest;
    }

    public override void SetTarget(Character target)
    {
        StopAutoAttack();
        if (Target != null)
            Target.SetSelected(false);
        Target = target;
        if (target == null)
            return;

        target.SetSelected(true);
        mAutoAttack = mHero.mData.mAttackType == HeroAttackType.Physic ? NormalMeleeAttack() : NormalCasterAttack();
        StartCoroutine(mAutoAttack);
    }

    public override void SetDamage(float damage, Character attacker, bool critical = false)
    {
        if (DodgeChance > 0 && IsAlive)
        {
            // The dodge chance is spent on the next hit, dodged or not.
            bool dodged = Random.Range(0, 100) < DodgeChance;
            DodgeChance = 0;
            if (dodged)
            {
                PoolManager.Create(Content.GetObject("UI/CanvasDamage"), transform.position, new Vector3(0.01f, 0.01f, 0.01f), Vector3.zero, null, "CanvasDamage").GetComponent<Damage>().SetImmune(Language.GetString(TranslateState.Dodge), transform);
                return;
            }
        }
        base.SetDamage(damage, attacker, critical);
    }

    public override void AddMana(int count)
    {
        if (mCharacterBar.mMana != null)
            mCharacterBar.mMana.value += mCharacterBar.mMana.maxValue * count / 100f;
    }

    protected override IEnumerator NormalMeleeAttack()
    {
        return Attack(MeleeRange);
    }

    protected override IEnumerator NormalCasterAttack()
    {
        return Attack(CasterRange);
    }

    /// <summary>
    /// Walks into range, then hits once per interval until the target dies; SetDamage clears the
    /// target on the killing hit.
    /// </summary>
    IEnumerator Attack(float range)
    {
        while (Target != null && Target.IsAlive)
        {
            if (TargetDistance > range)
            {
                MoveTo(Target.transform.position);
                yield return null;
                continue;
            }

            MoveTo(transform.position);
            LookAtTarget(Target.transform.position, 1);
            Hit();
            yield return new WaitForSeconds(AttackInterval);
        }
    }

    void Hit()
    {
        HeroData data = mHero.mData;
        if (Random.Range(0, 100) >= data.BaseHitChance)
            return;
        Target.SetDamage(GetDamage(), this, Random.Range(0, 100) < data.BaseCritChance);
    }
}
