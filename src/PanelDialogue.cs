using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// A townsman's question with Yes and No answers.
/// Children: "Text" (Text), "Yes" (Button), "No" (Button).
/// </summary>
public class PanelDialogue : Panel
{
    private Text mText;
    private Button mYes;

    public override void Awake()
    {
        base.Awake();

        mText = transform.Find("Text").GetComponent<Text>();
        mYes = transform.Find("Yes").GetComponent<Button>();

        // No only closes the dialogue, whoever asked.
        Button no = transform.Find("No").GetComponent<Button>();
        no.onClick.RemoveAllListeners();
        no.onClick.AddListener(Hide);
    }

    /// <summary>
    /// Shows the npc's question; Yes runs onYes in place of the previous npc's answer.
    /// </summary>
    public void Set(FriendlyNPC npc, UnityAction onYes)
    {
        mText.text = Language.GetString(npc.mData.Question);

        mYes.onClick.RemoveAllListeners();
        mYes.onClick.AddListener(onYes);
    }
}
