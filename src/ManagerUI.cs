/*
 * Holds the scene's UI canvas and its panels in static fields, so any code can look up a panel by
 * type, toggle a dimming black screen and an input-blocking screen, switch the 3D renderer object
 * and refresh translated texts. Awake fills all of this from the children of the object it sits
 * on. It must run before the other static members are used, since until then those fields are null
 * or the panel list is empty.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class ManagerUI : MonoBehaviour
{
    public readonly static Color mDisableTextColor = new Color(1f, 1f, 1f, 0.2f);
    public readonly static Color mNormalTextColor = new Color(1, 1, 1, 1);

    public static ManagerUI instance = null;
    public static Canvas Canvas = null;

    private static RectTransform mBlackScreen = null;
    private static RectTransform mBlockScreen = null;
    private static GameObject m3DRender = null;

    /// <summary>
    /// Direct children carrying a Panel, kept in sibling order and filled in Awake.
    /// </summary>
    private static List<Panel> mPanels = new List<Panel>();

    public static bool IsBlackScreenActive => mBlackScreen.gameObject.activeInHierarchy;


    private void Awake()
    {
        instance = this;

        Canvas = GetComponent<Canvas>();
        mBlackScreen = transform.Find("BlackScreen").GetComponent<RectTransform>();
        mBlackScreen.gameObject.SetActive(false);

        mBlockScreen = transform.Find("BlockScreen").GetComponent<RectTransform>();
        // Cleared first because the list is static and would otherwise keep panels from an earlier
        // instance.
        mPanels.Clear();
        m3DRender = GameObject.Find("3DRenderer");

        foreach (Transform child in transform)
        {
            if (child.GetComponent<Panel>())
                mPanels.Add(child.GetComponent<Panel>());
        }

        Set3DRenderer(false);
    }

    /// <summary>
    /// Matches the exact runtime type, so a subclass of T is not returned; gives null when no panel
    /// matches.
    /// </summary>
    public static T GetPanel<T>() where T : class
    {
        foreach(Panel panel in mPanels)
        {
            if (panel.GetType() == typeof(T)) return panel as T;
        }
        return null;
    }

    public static void SetBlackScreen(bool state, RectTransform rect)
    {
        mBlackScreen.anchoredPosition = Vector2.zero;
        // Shown, it is moved just before rect among siblings so it draws behind that panel;
        // hidden, it goes back to first. Only from before rect does its move shift rect down one.
        mBlackScreen.SetSiblingIndex(!state ? 0 : rect.GetSiblingIndex() - (mBlackScreen.GetSiblingIndex() < rect.GetSiblingIndex() ? 1 : 0));
        mBlackScreen.gameObject.SetActive(state);
    }

    /// <summary>
    /// Toggles visibility only, leaving the position and sibling order as they were last set.
    /// </summary>
    public static void SetBlackScreen(bool state)
    {
        mBlackScreen.gameObject.SetActive(state);
    }

    public static void BlockScreen(bool state)
    {
        mBlockScreen.anchoredPosition = Vector2.zero;
        mBlockScreen.gameObject.SetActive(state);
    }

    public static void Set3DRenderer(bool active)
    {
        m3DRender.gameObject.SetActive(active);
    }

    public static void UpdateTranslations(Language.Type type)
    {
        // Includes inactive children, so hidden panels get the new language too.
        var trans = FindObjectOfType<ManagerUI>().GetComponentsInChildren<Translation>(true);

        foreach(Translation tran in trans)
        {
            tran.UpdateText(type);
        }
    }

    public static Panel GetLastActivePanel(params string[] exceptNames)
    {
        // Returns the last panel in sibling order that is active and whose name is not listed, or
        // null if there is none.
        return mPanels.LastOrDefault(x => !exceptNames.Contains(x.name) && x.gameObject.activeInHierarchy);
    }
}
