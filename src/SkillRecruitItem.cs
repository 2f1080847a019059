/*
 * A skill icon in the recruit view that opens the skill preview on click. The click listener is
 * added on enable and all listeners are removed on disable, so re-enabling does not stack
 * handlers.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkillRecruitItem : MonoBehaviour, IPreview
{
    public ISkill Skill { get; set; }

    private RectTransform mRect;
    private Image mIcon;

    private void OnEnable() => GetComponent<Button>().onClick.AddListener(OnClick);
    private void OnDisable() => GetComponent<Button>().onClick.RemoveAllListeners();


    public void Set(ISkill skill)
    {
        // References are fetched here rather than in Awake, so Set must be called before a click
        // uses mRect.
        mRect = GetComponent<RectTransform>();
        mIcon = transform.Find("Icon").GetComponent<Image>();
        Skill = skill;
        mIcon.sprite = Content.GetIcon(skill.data.mType.ToString());
        mIcon.SetNativeSize();
    }

    private void OnClick()
    {
        ManagerUI.GetPanel<PanelPreview>().Show();
        ManagerUI.GetPanel<PanelPreview>().Set(mRect, Skill,false,true);
    }
}
