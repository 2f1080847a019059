/// <summary>
/// The skill shop of the active hero: one button per skill with its rank.
/// Children: "Skills" holding three SkillBuyItems (in order).
/// </summary>
public class PanelSkills : Panel
{
    private SkillBuyItem[] mSkillItems;

    public override void Awake()
    {
        base.Awake();

        mSkillItems = transform.Find("Skills").GetComponentsInChildren<SkillBuyItem>(true);
    }

    /// <summary>
    /// Fills the buttons each time it opens (Show comes through here too), as the active hero
    /// may have changed since.
    /// </summary>
    public override void ShowSilent()
    {
        // Shown first, so the buttons are awake and have found their views.
        base.ShowSilent();

        HeroData data = Hero.Get(Team.Instance.ActiveHero).mData;
        for (int i = 0; i < mSkillItems.Length; i++)
            mSkillItems[i].Set(Skills.Get(data.mSkills[i].mType));
    }
}
