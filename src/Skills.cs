using System.Collections.Generic;

/// <summary>
/// One Skill per SkillData row, shared by every hero that has it.
/// </summary>
public static class Skills
{
    public static List<ISkill> mSkills = new List<ISkill>();

    public static void Init()
    {
        // Runs on every City Awake; the list is static, so it is filled only once.
        if (mSkills.Count > 0)
            return;

        foreach (SkillData data in SkillData.mData)
            mSkills.Add(new Skill(data));
    }

    public static ISkill Get(SkillState type)
    {
        return mSkills.Find(s => s.data.mType == type);
    }
}
