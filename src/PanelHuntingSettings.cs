using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Settings of a hunt before it starts: its description, map and enemy.
/// Children: "Description" (Text), "Map" (Image), "Enemy" (Image), "Count" (the count button's
/// object).
/// </summary>
public class PanelHuntingSettings : Panel
{
    private Text mDescription;
    private Image mMap;
    private Image mEnemy;
    private GameObject mCount;

    public override void Awake()
    {
        base.Awake();

        mDescription = transform.Find("Description").GetComponent<Text>();
        mMap = transform.Find("Map").GetComponent<Image>();
        mEnemy = transform.Find("Enemy").GetComponent<Image>();
        mCount = transform.Find("Count").gameObject;
    }

    public void Set(EnemyType type, TranslateState description, MapType map)
    {
        mDescription.text = Language.GetString(description);
        // Icons are named after the enum members.
        mMap.sprite = Content.GetIcon(map.ToString());
        mEnemy.sprite = Content.GetIcon(type.ToString());
    }

    /// <summary>
    /// Dragon hunts hide the count button; Set leaves it as this sets it.
    /// </summary>
    public void SetCountButtonActive(bool active)
    {
        mCount.SetActive(active);
    }
}
