using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// A yes/no question with an optional icon.
/// Children: "Text" (Text), "Yes" (Button), "No" (Button), "Icon" (Image).
/// </summary>
public class PanelQuestion : Panel
{
    private Text mText;
    private Button mYes;
    private Button mNo;
    private Image mIcon;

    public override void Awake()
    {
        base.Awake();

        mText = transform.Find("Text").GetComponent<Text>();
        mYes = transform.Find("Yes").GetComponent<Button>();
        mNo = transform.Find("No").GetComponent<Button>();
        mIcon = transform.Find("Icon").GetComponent<Image>();
    }

    /// <summary>
    /// The answers replace those of the previous question, so an old question's action never
    /// runs again. Hiding is left to the answers, as the caller decides when the question ends.
    /// </summary>
    public void Set(string text, UnityAction onYes, UnityAction onNo, Sprite icon = null)
    {
        mText.text = text;

        mYes.onClick.RemoveAllListeners();
        mYes.onClick.AddListener(onYes);
        mNo.onClick.RemoveAllListeners();
        mNo.onClick.AddListener(onNo);

        mIcon.sprite = icon;
        mIcon.gameObject.SetActive(icon != null);
    }
}
