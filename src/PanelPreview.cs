using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Details of an item or a skill, shown beside the slot that was clicked.
/// Children: "Type", "Use", "Count" (each a Text), "Farming" and "Cooldown" (marks of an item),
/// "Upgrade" (a skill's upgrade Button, with a Text on it or below it for the price), "DropChance"
/// (with a Text on it or below it), "Price" (Text) and "UseButton" (Button).
/// </summary>
public class PanelPreview : Panel
{
    private Text mType;
    private Text mUse;
    private Text mCount;
    private GameObject mFarming;
    private GameObject mCooldown;
    private GameObject mUpgrade;
    private Text mUpgradePrice;
    private ISkill mSkill;
    private GameObject mDropChance;
    private Text mDropChanceText;
    private Text mPrice;
    private GameObject mUseButton;
    private Item mItem;

    public override void Awake()
    {
        base.Awake();

        mType = transform.Find("Type").GetComponent<Text>();
        mUse = transform.Find("Use").GetComponent<Text>();
        mCount = transform.Find("Count").GetComponent<Text>();
        mFarming = transform.Find("Farming").gameObject;
        mCooldown = transform.Find("Cooldown").gameObject;
        mUpgrade = transform.Find("Upgrade").gameObject;
        mUpgradePrice = mUpgrade.GetComponentInChildren<Text>(true);
        Button upgrade = mUpgrade.GetComponent<Button>();
        upgrade.onClick.RemoveAllListeners();
        upgrade.onClick.AddListener(onUpgrade);
        mDropChance = transform.Find("DropChance").gameObject;
        mDropChanceText = mDropChance.GetComponentInChildren<Text>(true);
        mPrice = transform.Find("Price").GetComponent<Text>();

        Button use = transform.Find("UseButton").GetComponent<Button>();
        use.onClick.RemoveAllListeners();
        use.onClick.AddListener(onUse);
        mUseButton = use.gameObject;
    }

    /// <summary>
    /// An item: its type and use, how many the slot holds, and whether it can be planted or is
    /// cooling down. The drop chance is left to SetDropChanceTextActive, which callers set first.
    /// Inventory seeds get the Use button in City, which has the farm, and elixirs in the Fight
    /// scene, which has the hero they heal.
    /// </summary>
    public void Set(RectTransform rect, ItemData data, bool farmingUse, bool cooldown, int count)
    {
        mType.text = Language.GetString(data.TypeName);
        mUse.text = Language.GetString(data.Use);

        mCount.gameObject.SetActive(true);
        mCount.text = count.ToString();

        mFarming.SetActive(farmingUse);
        mCooldown.SetActive(cooldown);
        mUpgrade.SetActive(false);

        mPrice.gameObject.SetActive(true);
        mPrice.text = Language.GetString(TranslateState.Price, data.Price);
        mItem = rect.GetComponent<Item>();
        mUseButton.SetActive(rect.IsChildOf(ManagerUI.GetPanel<PanelInventory>().transform) &&
            (data.TypeName == TranslateState.TypeSeeds && Player.CurrentScene == "City" ||
            data.TypeName == TranslateState.TypeElixir && Player.CurrentScene == "Fight"));

        PlaceBeside(rect);
    }

    /// <summary>
    /// A skill: its name, what it does and its rank. upgrade shows the price of the next rank
    /// (the skill shop); recruit hides the rank, since a recruit's skills are not learned yet.
    /// </summary>
    public void Set(RectTransform rect, ISkill skill, bool upgrade, bool recruit)
    {
        SkillData data = skill.data;
        mSkill = skill;

        mType.text = Language.GetString(data.mName);
        mUse.text = Language.GetString(data.mDescription, data.Value);

        // Ranks are one-based and level -1 is a skill not learned, as SkillBuyItem shows them.
        mCount.gameObject.SetActive(!recruit);
        mCount.text = skill.Level != -1 ? Language.GetString(TranslateState.Rank, skill.Level + 1) : Language.GetString(TranslateState.Inactive);

        mUpgrade.SetActive(upgrade);
        if (upgrade)
            mUpgradePrice.text = Language.GetString(TranslateState.Price, data.GetUpgradeGoldCost(data.mType, skill.Level));

        // Item marks mean nothing for a skill.
        mFarming.SetActive(false);
        mCooldown.SetActive(false);
        mDropChance.SetActive(false);
        mPrice.gameObject.SetActive(false);
        mUseButton.SetActive(false);

        PlaceBeside(rect);
    }

    /// <summary>
    /// Buys the next rank with gold; the skill shop then shows it. Too little gold changes nothing.
    /// </summary>
    private void onUpgrade()
    {
        int price = mSkill.data.GetUpgradeGoldCost(mSkill.data.mType, mSkill.Level);
        if (Player.Instance.Gold < price)
            return;

        Player.Instance.Gold -= price;
        ((Skill)mSkill).Level++;
        // The shop fills its buttons when shown, so this shows the new rank.
        ManagerUI.GetPanel<PanelSkills>().ShowSilent();
        Hide();
    }

    /// <summary>
    /// Drop chances exist only in the World scene, so Item turns this on there only.
    /// </summary>
    public void SetDropChanceTextActive(bool active)
    {
        mDropChance.SetActive(active);
    }

    public void SetDropChanceTextValue(Item item)
    {
        mDropChanceText.text = Language.GetString(TranslateState.DropChance) + " " + item.DropChance + "%";
    }

    /// <summary>
    /// Uses the clicked slot's item, and closes the bag so the farm or the fight can be played;
    /// an item locked by its cooldown stays.
    /// </summary>
    private void onUse()
    {
        if (mItem.IsCooldown)
            return;

        HideSilent();
        ManagerUI.GetPanel<PanelInventory>().Hide();
        ItemAction.Use(mItem.Data);
    }

    /// <summary>
    /// Puts the panel right of rect, edge to edge, so the clicked slot stays visible.
    /// </summary>
    private void PlaceBeside(RectTransform rect)
    {
        float offset = (rect.rect.width * rect.lossyScale.x + mRect.rect.width * mRect.lossyScale.x) / 2f;
        mRect.position = rect.position + new Vector3(offset, 0, 0);
    }
}
