using UnityEngine.UI;

/// <summary>
/// A hero's recruitment card: class, description, prices, mission requirement and skills.
/// Children: "ClassName", "Description", "PriceGold", "PriceDiamonds", "Require" (each a Text),
/// "Skills" holding three SkillRecruitItems (in order), and "Recruit", "Choose", "Close" (Buttons).
/// </summary>
public class PanelChoose : Panel
{
    private Text mClassName;
    private Text mDescription;
    private Text mPriceGold;
    private Text mPriceDiamonds;
    private Text mRequire;
    private SkillRecruitItem[] mSkills;
    private Button mRecruit;
    private Button mChoose;
    private Hero mHero;

    public override void Awake()
    {
        base.Awake();

        mClassName = transform.Find("ClassName").GetComponent<Text>();
        mDescription = transform.Find("Description").GetComponent<Text>();
        mPriceGold = transform.Find("PriceGold").GetComponent<Text>();
        mPriceDiamonds = transform.Find("PriceDiamonds").GetComponent<Text>();
        mRequire = transform.Find("Require").GetComponent<Text>();
        mSkills = transform.Find("Skills").GetComponentsInChildren<SkillRecruitItem>(true);

        mRecruit = transform.Find("Recruit").GetComponent<Button>();
        mRecruit.onClick.RemoveAllListeners();
        mRecruit.onClick.AddListener(onRecruit);
        mChoose = transform.Find("Choose").GetComponent<Button>();
        mChoose.onClick.RemoveAllListeners();
        mChoose.onClick.AddListener(onChoose);
        Button close = transform.Find("Close").GetComponent<Button>();
        close.onClick.RemoveAllListeners();
        close.onClick.AddListener(Hide);
    }

    public void Set(Hero hero)
    {
        mHero = hero;
        HeroData data = hero.mData;

        mClassName.text = Language.GetString(data.mClassName);
        mDescription.text = Language.GetString(data.mDescription);
        mPriceGold.text = Language.GetString(TranslateState.Price, data.mPriceGold);
        mPriceDiamonds.text = Language.GetString(TranslateState.Price, data.mPriceDiamonds);
        // The MissionRequire text ends with ": " and holds no (X1), so the number follows it.
        mRequire.text = Language.GetString(TranslateState.MissionRequire) + data.BuyReqMissionComplete;

        for (int i = 0; i < mSkills.Length; i++)
            mSkills[i].Set(Skills.Get(data.mSkills[i].mType));

        // A recruited hero is chosen instead; the active one has nothing more to offer.
        bool recruited = Player.Instance.Heroes.Contains(data.mType);
        mRecruit.gameObject.SetActive(!recruited);
        mChoose.gameObject.SetActive(recruited && Team.Instance.ActiveHero != data.mType);
    }

    /// <summary>
    /// The camera followed the tapped hero; closing the card lets it go.
    /// </summary>
    public override void Hide()
    {
        base.Hide();
        CameraController.SetNoTarget();
    }

    private void onRecruit()
    {
        PanelQuestion question = ManagerUI.GetPanel<PanelQuestion>();
        question.Set(Language.GetString(TranslateState.RecruitQuestion), onRecruitYes, question.Hide);
        question.Show();
    }

    private void onRecruitYes()
    {
        ManagerUI.GetPanel<PanelQuestion>().Hide();

        // Short of the missions or of either price, nothing is taken.
        HeroData data = mHero.mData;
        Player player = Player.Instance;
        if (player.Mission < data.BuyReqMissionComplete || player.Gold < data.mPriceGold || player.Diamonds < data.mPriceDiamonds)
            return;

        player.Gold -= data.mPriceGold;
        player.Diamonds -= data.mPriceDiamonds;
        player.Heroes.Add(data.mType);
        Set(mHero);
    }

    /// <summary>
    /// The chosen hero is the one that fights and whose level and class the equipment checks read.
    /// </summary>
    private void onChoose()
    {
        Team.Instance.ActiveHero = mHero.mData.mType;
        Set(mHero);
    }
}
