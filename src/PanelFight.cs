using System.Collections.Generic;

/// <summary>
/// The fight's skill buttons for the selected hero.
/// Children: "Skills" holding three SkillItems (in order).
/// </summary>
public class PanelFight : Panel
{
    private SkillItem[] mSkillItems;

    // Buttons locked by a running cooldown, so the end of a cast does not free them early.
    private HashSet<SkillItem> mCoolingDown = new HashSet<SkillItem>();
    private bool mCasting;

    public override void Awake()
    {
        base.Awake();

        mSkillItems = transform.Find("Skills").GetComponentsInChildren<SkillItem>(true);
    }

    /// <summary>
    /// Shows the hero's three skills on the buttons, all ready.
    /// </summary>
    public void Set(FightHero hero)
    {
        // Shown first: SkillItem.Set skips items that are not active.
        ShowSilent();

        HeroData data = hero.mHero.mData;
        for (int i = 0; i < mSkillItems.Length; i++)
        {
            mSkillItems[i].Set(Skills.Get(data.mSkills[i].mType));
            // Another hero's cooldowns don't carry over to these skills.
            mSkillItems[i].Reset();
        }

        mCoolingDown.Clear();
        mCasting = false;
    }

    /// <summary>
    /// Locks every button while a skill is being cast; when it ends, only buttons not cooling
    /// down come back.
    /// </summary>
    public void SetButtons(bool casting)
    {
        mCasting = casting;
        foreach (SkillItem item in mSkillItems)
        {
            // Items never shown have no button yet (SkillItem finds it in Awake).
            if (item.mButton == null)
                continue;

            item.mButton.interactable = !casting && !mCoolingDown.Contains(item);
        }
    }

    /// <summary>
    /// fraction is the part of skill's cooldown left, from 1 down to 0.
    /// </summary>
    public void UpdateCooldown(ISkill skill, float fraction)
    {
        foreach (SkillItem item in mSkillItems)
        {
            if (item.mSkill != skill || item.mButton == null)
                continue;

            item.UpdateCooldown(fraction);

            // The same threshold SkillItem uses for ready.
            if (fraction > 0.01f)
            {
                mCoolingDown.Add(item);
            }
            else
            {
                mCoolingDown.Remove(item);
                // Ready during a cast: SkillItem frees it, but the cast still holds it.
                if (mCasting)
                    item.mButton.interactable = false;
            }
        }
    }
}
