using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Settings of a hunt before it starts: its description, map, enemy and the enemy's drops, how
/// many enemies come, and the button that starts it.
/// Children: "Description" (Text), "Map" (Image), "Enemy" (Image), "Count" (the count button, with
/// a Text on it), "Drops" (Item slots), "Start" (Button).
/// </summary>
public class PanelHuntingSettings : Panel
{
    private const int MaxEnemies = 5;

    private Text mDescription;
    private Image mMap;
    private Image mEnemy;
    private GameObject mCount;
    private Text mCountText;
    private Item[] mDrops;

    private EnemyType mType;
    private int mEnemiesCount = 1;

    public override void Awake()
    {
        base.Awake();

        mDescription = transform.Find("Description").GetComponent<Text>();
        mMap = transform.Find("Map").GetComponent<Image>();
        mEnemy = transform.Find("Enemy").GetComponent<Image>();
        mCount = transform.Find("Count").gameObject;
        mCountText = mCount.GetComponentInChildren<Text>(true);
        mDrops = transform.Find("Drops").GetComponentsInChildren<Item>(true);
        // The drops are only shown, with their chance in the preview.
        foreach (Item drop in mDrops)
            drop.IsDraggable = false;

        Button count = mCount.GetComponent<Button>();
        count.onClick.RemoveAllListeners();
        count.onClick.AddListener(onCount);

        Button start = transform.Find("Start").GetComponent<Button>();
        start.onClick.RemoveAllListeners();
        start.onClick.AddListener(onStart);
    }

    public void Set(EnemyType type, TranslateState description, MapType map)
    {
        mType = type;
        mDescription.text = Language.GetString(description);
        // Icons are named after the enum members.
        mMap.sprite = Content.GetIcon(map.ToString());
        mEnemy.sprite = Content.GetIcon(type.ToString());
        mCountText.text = mEnemiesCount.ToString();

        ItemDrop[] drops = Content.DropData.GetItems(type);
        for (int i = 0; i < mDrops.Length; i++)
        {
            mDrops[i].gameObject.SetActive(i < drops.Length);
            if (i >= drops.Length)
                continue;

            mDrops[i].Set(Content.GetItemData(drops[i].ItemType));
            mDrops[i].DropChance = drops[i].DropChance;
        }
    }

    /// <summary>
    /// Dragon hunts hide the count button; Set leaves it as this sets it.
    /// </summary>
    public void SetCountButtonActive(bool active)
    {
        mCount.SetActive(active);
    }

    private void onCount()
    {
        mEnemiesCount = mEnemiesCount % MaxEnemies + 1;
        mCountText.text = mEnemiesCount.ToString();
    }

    private void onStart()
    {
        // A hidden count button is a dragon's hunt: one dragon.
        Fight.Mission = null;
        Fight.Waves = new List<Wave> { new Wave(mType, mCount.activeSelf ? mEnemiesCount : 1) };
        WorldPlayerPrefs.SaveWorld();
        FadeInOutScreen.Instance.TweenToBlack(() => SceneManager.LoadScene("Fight"));
    }
}
