using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// A message with an optional icon and a close button.
/// Children: "Text" (Text), "Icon" (Image), "Close" (Button).
/// </summary>
public class PanelInfo : Panel
{
    private Text mText;
    private RectTransform mTextRect;
    private Image mIcon;

    // The text's layout as built, so each Set's padding starts from it rather than from the last
    // padding.
    private Vector2 mTextPosition;
    private Vector2 mTextSize;

    private bool mBlackScreen = true;
    private UnityAction mOnClose;

    public override void Awake()
    {
        base.Awake();

        mText = transform.Find("Text").GetComponent<Text>();
        mTextRect = mText.GetComponent<RectTransform>();
        mTextPosition = mTextRect.anchoredPosition;
        mTextSize = mTextRect.sizeDelta;

        mIcon = transform.Find("Icon").GetComponent<Image>();

        Button close = transform.Find("Close").GetComponent<Button>();
        close.onClick.RemoveAllListeners();
        close.onClick.AddListener(onClose);
    }

    /// <summary>
    /// over places the panel on that rect (else in the centre); blackScreen false shows it
    /// without the backdrop; onClose runs after the close button hides it; padding insets the
    /// text from the sides.
    /// </summary>
    public void Set(string text, Sprite icon = null, RectTransform over = null, bool blackScreen = true,
        UnityAction onClose = null, RectOffset padding = null, int fontSize = 30)
    {
        mText.text = text;
        mText.fontSize = fontSize;

        if (padding == null)
        {
            mTextRect.anchoredPosition = mTextPosition;
            mTextRect.sizeDelta = mTextSize;
        }
        else
        {
            // The text shrinks by the padding and moves away from the larger side, so it stays
            // centred in what is left.
            mTextRect.anchoredPosition = mTextPosition + new Vector2((padding.left - padding.right) / 2f,
                (padding.bottom - padding.top) / 2f);
            mTextRect.sizeDelta = mTextSize - new Vector2(padding.left + padding.right,
                padding.top + padding.bottom);
        }

        mIcon.sprite = icon;
        mIcon.gameObject.SetActive(icon != null);

        if (over != null)
            mRect.position = over.position;
        else
            mRect.anchoredPosition = Vector2.zero;

        mBlackScreen = blackScreen;
        mOnClose = onClose;
    }

    public override void Show()
    {
        if (mBlackScreen)
            base.Show();
        else
            ShowSilent();
    }

    /// <summary>
    /// Shown without the backdrop, it leaves the backdrop alone on hiding too, since that belongs
    /// to the panel underneath.
    /// </summary>
    public override void Hide()
    {
        if (mBlackScreen)
            base.Hide();
        else
            HideSilent();
    }

    private void onClose()
    {
        Hide();

        // Cleared before the call, so an onClose that sets up the panel again keeps its own.
        UnityAction action = mOnClose;
        mOnClose = null;
        if (action != null)
            action();
    }
}
