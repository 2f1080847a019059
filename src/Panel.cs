/*
 * Base class for UI panels. Awake caches the RectTransform and hides the object, so each panel
 * starts hidden until shown. Show and Hide toggle the object and tell ManagerUI to raise or drop
 * the black backdrop for this panel's rect, while the Silent variants only toggle visibility.
 */
using UnityEngine;

public class Panel : MonoBehaviour
{
    
    [System.NonSerialized]
    public RectTransform mRect;

    /// <summary>
    /// Hides the panel without caching mRect, so it can be called before Awake has run.
    /// </summary>
    public void Init()
    {
        gameObject.SetActive(false);
    }

    public virtual void Awake()
    {
        mRect = GetComponent<RectTransform>();
        gameObject.SetActive(false);
    }

    public virtual void Start() { }

    public virtual void ShowSilent()
    {
        gameObject.SetActive(true);
    }

    public virtual void HideSilent()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Activates the panel before the backdrop call, which is passed this panel's mRect.
    /// </summary>
    public virtual void Show()
    {
        ShowSilent();
        ManagerUI.SetBlackScreen(true, mRect);
    }

    public virtual void Hide()
    {
        HideSilent();
        ManagerUI.SetBlackScreen(false, mRect);
    }

    /// <summary>
    /// Sets the anchored position, so the value is measured relative to the panel's anchors.
    /// </summary>
    public virtual void SetPosition(Vector2 position)
    {
        mRect.anchoredPosition = position;
    }

    public void SetSize(float width, float height)
    {
        mRect.sizeDelta = new Vector2(width, height);
    }
}
