using UnityEngine.UI;

/// <summary>
/// A hero's recruitment card: class, description, prices, mission requirement and skills.
/// Children: "ClassName", "Description", "PriceGold", "PriceDiamonds", "Require" (each a Text),
/// "Skills" holding three SkillRecruitItems (in order), and "Close" (Button).
/// </summary>
public class PanelChoose : Panel
{
    private Text mClassName;
    private Text mDescription;
    private Text mPriceGold;
    private Text mPriceDiamonds;
    private Text mRequire;
    private SkillRecruitItem[] mSkills;

    public override void Awake()
    {
        base.Awake();

        mClassName = transform.Find("ClassName").GetComponent<Text>();
        mDescription = transform.Find("Description").GetComponent<Text>();
        mPriceGold = transform.Find("PriceGold").GetComponent<Text>();
        mPriceDiamonds = transform.Find("PriceDiamonds").GetComponent<Text>();
        mRequire = transform.Find("Require").GetComponent<Text>();
        mSkills = transform.Find("Skills").GetComponentsInChildren<SkillRecruitItem>(true);

        Button close = transform.Find("Close").GetComponent<Button>();
        close.onClick.RemoveAllListeners();
        close.onClick.AddListener(Hide);
    }

    public void Set(Hero hero)
    {
        HeroData data = hero.mData;

        mClassName.text = Language.GetString(data.mClassName);
        mDescription.text = Language.GetString(data.mDescription);
        mPriceGold.text = Language.GetString(TranslateState.Price, data.mPriceGold);
        mPriceDiamonds.text = Language.GetString(TranslateState.Price, data.mPriceDiamonds);
        // The MissionRequire text ends with ": " and holds no (X1), so the number follows it.
        mRequire.text = Language.GetString(TranslateState.MissionRequire) + data.BuyReqMissionComplete;

        for (int i = 0; i < mSkills.Length; i++)
            mSkills[i].Set(Skills.Get(data.mSkills[i].mType));
    }

    /// <summary>
    /// The camera followed the tapped hero; closing the card lets it go.
    /// </summary>
    public override void Hide()
    {
        base.Hide();
        CameraController.SetNoTarget();
    }
}
