/*
 * A static registry of game assets and data loaded from Resources. Init has to run before any
 * getter that reads the cached fields. It loads icons, materials, item lists, hunting, drop,
 * mission and combination data, and derives the four shop lists by filtering items on their
 * visibility flags. The other getters load by path on each call and return null, mostly with a log
 * message, when nothing matches.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Content
{
    private static Sprite[] mIcons;
    public static Material MaterialGrayscale, DefaultMaterialUI;
    public static List<ItemData> ItemData;
    public static List<ItemData> ShopItems;
    public static List<ItemData> ShopAlchemy;
    public static List<ItemData> ShopFarming;
    public static List<ItemData> ShopCrafting;
    public static HuntingDataList HuntingData;
    public static DropDataList DropData;
    public static GameDataScriptable.SingleMissionData[] MissionData;
    public static ItemCombinationDataList CombinationsAlchemy;
    public static ItemCombinationDataList CombinationsCrafting;

    public static void Init()
    {
        mIcons = Resources.LoadAll<Sprite>("Icons");
        MaterialGrayscale = Resources.Load<Material>("Materials/UIGrayscale");
        DefaultMaterialUI = Resources.Load<Material>("Materials/DefaultUI");
        // Merges the Data of every ItemDataList asset under Data/Items into one flat list.
        ItemData = Resources.LoadAll<ItemDataList>("Data/Items").SelectMany(x => x.Data).ToList();
        // The filters are independent, so one item can appear in several shop lists.
        ShopItems = ItemData.Where(x => x.VisibleInItemShop).ToList();
        ShopAlchemy = ItemData.Where(x => x.VisibleInAlchemyShop).ToList();
        ShopFarming = ItemData.Where(x => x.VisibleInFarmShop).ToList();
        ShopCrafting = ItemData.Where(x => x.VisibleInCraftShop).ToList();
        HuntingData = Resources.Load("Data/HuntingData") as HuntingDataList;
        DropData = Resources.Load("Data/DropData") as DropDataList;
        MissionData = Resources.LoadAll<GameDataScriptable.SingleMissionData>("Data/Missions");
        CombinationsAlchemy = Resources.Load("Data/CombinationAlchemy") as ItemCombinationDataList;
        CombinationsCrafting = Resources.Load("Data/CombinationCrafting") as ItemCombinationDataList;
    }

    public static T Get<T>(string path) where T : UnityEngine.Object
    {
        return Resources.Load<T>(path);
    }

    public static Sprite GetIcon(string name)
    {
        // Linear search by sprite name; the first match wins.
        foreach (Sprite data in mIcons)
        {
            if (data.name == name)
                return data;
        }
        Debug.LogWarning("Icon: " + name + " not founded");
        return null;
    }

    public static GameObject GetObject(string name)
    {
        // Loads on every call, with the "Objects/" prefix added to the name.
        GameObject obj = (GameObject)Resources.Load("Objects/" + name);
        if (obj == null)
        {
            Debug.LogWarning("Object: " + name + " not founded");
        }

        return obj;
    }

    public static Material GetMaterial(string name)
    {
        Material mat = Resources.Load("Materials/" + name) as Material;
        if (mat == null)
        {
            Debug.LogWarning("Material: " + name + " not founded");
        }

        return mat;
    }

    public static AudioClip GetAudio(string name)
    {
        // No warning here; a missing clip just gives null.
        return Resources.Load("Audio/" + name) as AudioClip;
    }

    public static ItemData GetItemData(ItemType type)
    {
        // Returns the first item of that type; the check and the find each scan the list.
        if (ItemData.Exists(x => x.Type == type))
            return ItemData.Find(x => x.Type == type);

        Debug.Log("Can't find item type: " + type + " in item data");
        return null;
    }

    public static ItemCombinationData GetCombinationItem(ItemType type)
    {
        // Alchemy is searched first, so a recipe present in both lists resolves to the alchemy
        // entry.
        if (CombinationsAlchemy.List.Find(item => item.Recipe == type) != null)
            return CombinationsAlchemy.List.Find(item => item.Recipe == type);
        else if (CombinationsCrafting.List.Find(item => item.Recipe == type) != null)
            return CombinationsCrafting.List.Find(item => item.Recipe == type);

        Debug.Log("Can't find item type: " + type + " in combination item data");
        return null;
    }
}
