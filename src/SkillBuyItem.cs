/*
 * One skill entry in the purchase list. Set shows the skill's icon and rank, using a grayscale
 * icon and an inactive label at level -1. A click opens the skill preview, or a max-upgrade info
 * message when there is no further upgrade cost.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkillBuyItem : MonoBehaviour
{
    public ISkill Skill { get; set; }

    private RectTransform mRect;
    private Image mIcon;
    private Text mRank;

    private void Awake()
    {
        mRect = GetComponent<RectTransform>();
        mIcon = transform.Find("Icon").GetComponent<Image>();
        mRank = transform.Find("Text").GetComponent<Text>();
        GetComponent<Button>().onClick.AddListener(onClick);
    }

    public void Set(ISkill skill)
    {
        Skill = skill;
        // Level -1 means inactive; other levels show one higher as the rank, so level 0 reads as
        // rank 1.
        mRank.text = skill.Level != -1 ? Language.GetString(TranslateState.Rank, skill.Level + 1) : Language.GetString(TranslateState.Inactive);
        mIcon.sprite = Content.GetIcon(skill.data.mType.ToString());
        mIcon.material = skill.Level != -1 ? null:Content.MaterialGrayscale;
        mIcon.SetNativeSize();
    }

    private void onClick()
    {
        // A gold cost of -1 marks that the skill has no next upgrade.
        if(Skill.data.GetUpgradeGoldCost(Skill.data.mType, Skill.Level) == -1)
        {
            ManagerUI.GetPanel<PanelInfo>().Set(Language.GetString(TranslateState.InfoMaxUpgrade), null, ManagerUI.GetPanel<PanelSkills>().mRect, false);
            ManagerUI.GetPanel<PanelInfo>().Show();
            ManagerUI.GetPanel<PanelPreview>().HideSilent();
        }
        else
        {
            ManagerUI.GetPanel<PanelPreview>().Show();
            ManagerUI.GetPanel<PanelPreview>().Set(mRect,Skill,true,false);
        }
    }
}
