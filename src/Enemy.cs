using System.Collections;
using UnityEngine.AI;

/// <summary>
/// An enemy prefab under Resources/Objects/Enemy, named after its EnemyType. How it fights is its
/// NodeCanvas graph, which reads Damage and WaitTime from its Blackboard.
/// </summary>
public class Enemy : Character
{
    public float Health = 100;

    public override void Awake()
    {
        base.Awake();
        NavMeshAgent = GetComponent<NavMeshAgent>();
    }

    public override void Start()
    {
        base.Start();
        float health = Health + Level * GlobalVariables.HealthPerLevelMultiplier;
        mCharacterBar.mHealth.maxValue = health;
        mCharacterBar.mHealth.value = health;
        mCharacterBar.SetLevel(Level);
    }

    protected override IEnumerator NormalMeleeAttack()
    {
        yield break;
    }

    protected override IEnumerator NormalCasterAttack()
    {
        yield break;
    }

    public override void SetTarget(Character target)
    {
        Target = target;
    }
}
