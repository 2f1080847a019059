using System.Collections;

public interface ISkill
{
    SkillData data { get; }

    /// <summary>
    /// -1 means the skill is not learned.
    /// </summary>
    int Level { get; }

    IEnumerator GetCoroutine(Character caster);

    IEnumerator GetCooldownCoroutine();

    void ResetValues();
}
