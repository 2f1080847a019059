using UnityEngine.UI;

/// <summary>
/// Tells which hunting licence a hunt needs and what it costs. It sells nothing, so the licence
/// check stays in force.
/// Children: "Text" (Text), "Price" (Text).
/// </summary>
public class PanelLicenceBuy : Panel
{
    private Text mText;
    private Text mPrice;

    public override void Awake()
    {
        base.Awake();

        mText = transform.Find("Text").GetComponent<Text>();
        mPrice = transform.Find("Price").GetComponent<Text>();
    }

    public void Set(HuntingItem item)
    {
        mText.text = Language.GetString(TranslateState.InfoHuntingLicense, item.Data.LicenseType.ToString());
        mPrice.text = Language.GetString(TranslateState.Price, item.Data.LicensePrice);
    }
}
