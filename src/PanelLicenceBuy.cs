using UnityEngine.UI;

/// <summary>
/// Tells which hunting licence a hunt needs and sells it for its price.
/// Children: "Text" (Text), "Price" (Text), "Buy" (Button).
/// </summary>
public class PanelLicenceBuy : Panel
{
    private Text mText;
    private Text mPrice;
    private HuntingItem mItem;

    public override void Awake()
    {
        base.Awake();

        mText = transform.Find("Text").GetComponent<Text>();
        mPrice = transform.Find("Price").GetComponent<Text>();

        Button buy = transform.Find("Buy").GetComponent<Button>();
        buy.onClick.RemoveAllListeners();
        buy.onClick.AddListener(onBuy);
    }

    public void Set(HuntingItem item)
    {
        mItem = item;
        mText.text = Language.GetString(TranslateState.InfoHuntingLicense, item.Data.LicenseType.ToString());
        mPrice.text = Language.GetString(TranslateState.Price, item.Data.LicensePrice);
    }

    private void onBuy()
    {
        PanelQuestion question = ManagerUI.GetPanel<PanelQuestion>();
        question.Set(Language.GetString(TranslateState.QuestionLicenceBuy), onBuyYes, question.Hide);
        question.Show();
    }

    /// <summary>
    /// Only the price buys the licence; with too little gold nothing changes.
    /// </summary>
    private void onBuyYes()
    {
        ManagerUI.GetPanel<PanelQuestion>().Hide();

        HuntingData data = mItem.Data;
        if (Player.Instance.Gold < data.LicensePrice)
            return;

        Player.Instance.Gold -= data.LicensePrice;
        Player.Instance.Licenses.Add(data.LicenseType);
        // The hunts' circles show the new licence.
        foreach (HuntingItem item in FindObjectsOfType<HuntingItem>())
            item.Refresh();
        Hide();
    }
}
