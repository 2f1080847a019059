using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Put on a UI text; shows its key's text in the language Language.Set switched to.
/// </summary>
public class Translation : MonoBehaviour
{
    public TranslateState Key = TranslateState.None;

    public void UpdateText(Language.Type type)
    {
        // Language.Set fills the table for type before it calls this, so the lookup gives that
        // language.
        GetComponent<Text>().text = Language.GetString(Key);
    }
}
