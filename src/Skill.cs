using System.Collections;
using UnityEngine;

/// <summary>
/// A hero skill: casts over its cast time, then acts, then cools down.
/// </summary>
public class Skill : ISkill
{
    public SkillData data { get; private set; }
    public int Level { get; set; }

    private float mCastProgress;

    public Skill(SkillData skillData)
    {
        data = skillData;
    }

    public IEnumerator GetCoroutine(Character caster)
    {
        ResetValues();
        caster.SetCasting(true);
        caster.NavMeshAgent.enabled = false;
        while (mCastProgress < data.CastTime)
        {
            mCastProgress += Time.deltaTime;
            caster.mCharacterBar.SetCastingValue(data.CastTime, mCastProgress);
            yield return null;
        }

        // Started from this skill and before acting: a killing hit, this one's or a normal attack's
        // during the cast, makes the caster drop its skill.
        caster.StartCoroutine(GetCooldownCoroutine());
        Act(caster);
        // Ends the use: casting flags, buttons and the agent go back, and the skill is done.
        caster.StopUsingSkill(false);
        caster.ResetSkillTarget();
    }

    void Act(Character caster)
    {
        FightHero hero = caster as FightHero;
        switch (data.mEffect)
        {
            case SkillData.Effect.Damage:
            case SkillData.Effect.BonusDamage:
                if (caster.mSkillTarget != null && caster.mSkillTarget.IsAlive)
                    caster.mSkillTarget.SetDamage(GetDamage(hero), caster);
                break;
            case SkillData.Effect.AreaDamage:
                foreach (Enemy enemy in Object.FindObjectsOfType<Enemy>())
                {
                    if (enemy.IsAlive)
                        enemy.SetDamage(GetDamage(hero), caster);
                }
                break;
            case SkillData.Effect.Heal:
                caster.AddHealth(caster.mCharacterBar.mHealth.maxValue * data.Value / 100f);
                break;
            case SkillData.Effect.Dodge:
                hero.DodgeChance = data.Value;
                break;
            case SkillData.Effect.Mana:
                caster.AddMana(data.Value);
                break;
        }
    }

    float GetDamage(FightHero hero)
    {
        float hit = hero.GetDamage();
        return data.mEffect == SkillData.Effect.BonusDamage ? hit + data.Value : hit * data.Value / 100f;
    }

    public IEnumerator GetCooldownCoroutine()
    {
        float left = data.Cooldown;
        while (left > 0)
        {
            ManagerUI.GetPanel<PanelFight>().UpdateCooldown(this, left / data.Cooldown);
            yield return null;
            left -= Time.deltaTime;
        }
        ManagerUI.GetPanel<PanelFight>().UpdateCooldown(this, 0);
    }

    public void ResetValues()
    {
        mCastProgress = 0;
    }
}
