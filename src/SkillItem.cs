/*
 * A skill button in the fight UI. Set assigns the skill and its icon, and a click makes the
 * selected hero use the skill. UpdateCooldown, called with a value used directly as the overlay
 * fill from 0 to 1, greys out and disables the button, then plays a ready glow when it comes back.
 * mLockedByCooldown ensures the glow only follows a cooldown and not other reasons the button was
 * disabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkillItem : MonoBehaviour
{
    [System.NonSerialized]
    public ISkill mSkill;
    [System.NonSerialized]
    public Button mButton;

    private Image mIcon;
    private Image mCooldown;
    private Animator mAnimator;

    private bool mLockedByCooldown;

    private void Awake()
    {
        mIcon = transform.Find("Icon").GetComponent<Image>();
        mCooldown = transform.Find("Cooldown").GetComponent<Image>();
        mButton = GetComponent<Button>();
        // Clears any listeners set elsewhere, e.g. in the inspector, so a click runs only onClick.
        mButton.onClick.RemoveAllListeners();
        mButton.onClick.AddListener(onClick);
        mAnimator = GetComponent<Animator>();
    }

    public void Set(ISkill skill)
    {
        // An inactive item keeps its previous skill and icon.
        if (!gameObject.activeInHierarchy) return;

        mSkill = skill;
        mIcon.sprite = Content.GetIcon(skill.data.mType.ToString());
    }

    private void onClick()
    {
        if (Fight.SelectedHero.Blocked) return;

        // For skills that need a target, a click with no target only picks the nearest one, if
        // any; the skill fires on a later click once a target is set.
        if (mSkill.data.IsNeedTarget)
        {
            if (Fight.SelectedHero.Target == null)
            {
                if (Fight.SelectedHero.GetNearestTarget() != null)
                    Fight.SelectedHero.SetTarget(Fight.SelectedHero.GetNearestTarget());
            }
            else
            {
                Fight.SelectedHero.UseSkill(mSkill, Fight.SelectedHero.Target);
            }
        }
        else
        {
            Fight.SelectedHero.UseSkill(mSkill, null);
        }
    }


    public void UpdateCooldown(float time)
    {
        // Values at or below 0.01 count as finished.
        if (time > 0.01f)
        {
            SetLockedByCooldown(true);
            mButton.interactable = false;
            mCooldown.fillAmount = time;

            // Switches to grayscale only from the default material, so any other material set
            // elsewhere is left alone.
            if (mIcon.material == Content.DefaultMaterialUI) mIcon.material = Content.MaterialGrayscale;
        }
        else
        {
            // The glow plays once: afterwards the button is interactable again, so later calls
            // with no cooldown skip this branch.
            if (!mButton.interactable && mLockedByCooldown)
            {
                mAnimator.Play("SkillReadyGlow");
                mButton.interactable = true;
                mCooldown.fillAmount = 0;
                mIcon.material = Content.DefaultMaterialUI;
            }
        }
    }

    /// <summary>
    /// Clears the cooldown look without the glow and leaves mLockedByCooldown as it is.
    /// </summary>
    public void Reset()
    {
        if (!gameObject.activeInHierarchy) return;

        mCooldown.fillAmount = 0;
        mButton.interactable = true;
        mIcon.material = Content.DefaultMaterialUI;
    }

    public void SetLockedByCooldown(bool state)
    {
        mLockedByCooldown = state;
    }
}
