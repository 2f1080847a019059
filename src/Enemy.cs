using System.Collections;
using NodeCanvas.Framework;
using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// An enemy prefab under Resources/Objects/Enemy, named after its EnemyType. It goes for the
/// fighting hero with the Damage and WaitTime of its NodeCanvas Blackboard.
/// </summary>
public class Enemy : Character
{
    public float Health = 100;
    public float AttackRange = 1.5f;

    private Blackboard mBlackboard;

    public override void Awake()
    {
        base.Awake();
        NavMeshAgent = GetComponent<NavMeshAgent>();
        mBlackboard = GetComponent<Blackboard>();
    }

    public override void Start()
    {
        base.Start();
        float health = Health + Level * GlobalVariables.HealthPerLevelMultiplier;
        mCharacterBar.mHealth.maxValue = health;
        mCharacterBar.mHealth.value = health;
        mCharacterBar.SetLevel(Level);
        SetTarget(Fight.SelectedHero);
    }

    /// <summary>
    /// Walks into reach, then hits every WaitTime seconds for Damage + Level * 1.5, as BalanceUtil
    /// reckons an enemy's damage, until the target dies.
    /// </summary>
    protected override IEnumerator NormalMeleeAttack()
    {
        while (Target != null && Target.IsAlive)
        {
            if (TargetDistance > AttackRange)
            {
                MoveTo(Target.transform.position);
                yield return null;
                continue;
            }

            MoveTo(transform.position);
            LookAtTarget(Target.transform.position, 1);
            Target.SetDamage(mBlackboard.GetValue<float>("Damage") + Level * GlobalVariables.DmgPerLevelMultiplier, this);
            yield return new WaitForSeconds(mBlackboard.GetValue<float>("WaitTime"));
        }
    }

    protected override IEnumerator NormalCasterAttack()
    {
        yield break;
    }

    public override void SetTarget(Character target)
    {
        StopAutoAttack();
        Target = target;
        if (target == null)
            return;

        mAutoAttack = NormalMeleeAttack();
        StartCoroutine(mAutoAttack);
    }
}
