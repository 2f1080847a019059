using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Lives on the @GameData prefab, kept across scenes. Restores the saved game when City asks for
/// it and saves it on request, pause and quit, in PlayerPrefs.
/// </summary>
public class WorldPlayerPrefs : MonoBehaviour
{
    public static bool ShowSaved;

    private const string SaveKey = "World";

    [Serializable]
    private class SaveData
    {
        public Player Player;
        public List<SerializableFarmGround> Farm;
        public List<AlchemyPanelSave.ItemSlot> Alchemy;
        public List<AlchemyPanelSave.ItemSlot> Inventory;
        public List<AlchemyPanelSave.ItemSlot> Equipment;
        public List<AlchemyPanelSave.ItemSlot> Warehouse;
        public HeroType ActiveHero;
        // Skill levels in the order of Skills.mSkills.
        public List<int> SkillLevels;
    }

    // The cauldron panel LoadWorld restored; a panel of another scene was never filled, so it is
    // not saved over the cauldron.
    private static PanelAlchemy mAlchemy;

    void Awake()
    {
        DontDestroyOnLoad(this);
        GameEventManager.AddListener(GameEventManager.Event.RequestLoadData, LoadWorld);
        SceneManager.sceneLoaded += LoadItems;
    }

    void OnDestroy()
    {
        GameEventManager.RemoveListener(GameEventManager.Event.RequestLoadData, LoadWorld);
        SceneManager.sceneLoaded -= LoadItems;
    }

    void OnApplicationPause(bool pause)
    {
        if (pause)
            SaveWorld();
    }

    void OnApplicationQuit()
    {
        SaveWorld();
    }

    void LoadWorld()
    {
        mAlchemy = ManagerUI.GetPanel<PanelAlchemy>();
        if (!PlayerPrefs.HasKey(SaveKey))
        {
            Player.Instance = new Player();
            // The texts need a table on a first start too, in the new player's language.
            if (ManagerUI.instance != null)
                Language.Set(Player.Instance.LanguageType);
            Debug.Log("No saved game, new player.");
            return;
        }

        SaveData data = JsonUtility.FromJson<SaveData>(PlayerPrefs.GetString(SaveKey));
        Player.Instance = data.Player;
        // The farm and the alchemy panel are only in City; a scene without them keeps their save.
        if (Farm.Instance != null && data.Farm != null)
            Farm.Instance.SetLoadedFarmGrounds(data.Farm);
        if (ManagerUI.GetPanel<PanelAlchemy>() != null && data.Alchemy != null)
            AlchemyPanelSave.Instance.SetLoadedAlchemyPanel(data.Alchemy);
        Team.Instance.ActiveHero = data.ActiveHero;
        for (int i = 0; i < data.SkillLevels.Count; i++)
            ((Skill)Skills.mSkills[i]).Level = data.SkillLevels[i];
        if (ManagerUI.instance != null)
            Language.Set(Player.Instance.LanguageType);
        Debug.Log("Saved game loaded.");
    }

    public static void SaveWorld()
    {
        SaveData data = PlayerPrefs.HasKey(SaveKey) ? JsonUtility.FromJson<SaveData>(PlayerPrefs.GetString(SaveKey)) : new SaveData();
        data.Player = Player.Instance;
        if (Farm.Instance != null)
        {
            Farm.Instance.PrepareToSave();
            data.Farm = Farm.Instance.SerializableFarmGround;
        }
        if (mAlchemy != null)
        {
            AlchemyPanelSave.Instance.PrepareToSave();
            data.Alchemy = AlchemyPanelSave.Instance.List;
        }
        // Every scene's inventory holds the saved items, so what it shows now is what is saved.
        if (ManagerUI.GetPanel<PanelInventory>() != null)
            data.Inventory = SaveSlots(ManagerUI.GetPanel<PanelInventory>().mItems);
        if (ManagerUI.GetPanel<PanelEquipment>() != null)
            data.Equipment = SaveSlots(ManagerUI.GetPanel<PanelEquipment>().mSlots);
        if (ManagerUI.GetPanel<PanelWarehouse>() != null)
            data.Warehouse = SaveSlots(ManagerUI.GetPanel<PanelWarehouse>().mItems);
        data.ActiveHero = Team.Instance.ActiveHero;
        data.SkillLevels = Skills.mSkills.ConvertAll(s => s.Level);

        PlayerPrefs.SetString(SaveKey, JsonUtility.ToJson(data));
        PlayerPrefs.Save();
        Debug.Log("Game saved.");
    }

    /// <summary>
    /// Each scene shows the saved items, as the scene left before saved them.
    /// </summary>
    void LoadItems(Scene scene, LoadSceneMode mode)
    {
        if (!PlayerPrefs.HasKey(SaveKey))
            return;

        SaveData data = JsonUtility.FromJson<SaveData>(PlayerPrefs.GetString(SaveKey));
        if (ManagerUI.GetPanel<PanelInventory>() != null)
            LoadSlots(ManagerUI.GetPanel<PanelInventory>().mItems, data.Inventory);
        if (ManagerUI.GetPanel<PanelEquipment>() != null)
            LoadSlots(ManagerUI.GetPanel<PanelEquipment>().mSlots, data.Equipment);
        if (ManagerUI.GetPanel<PanelWarehouse>() != null)
            LoadSlots(ManagerUI.GetPanel<PanelWarehouse>().mItems, data.Warehouse);
    }

    /// <summary>
    /// The filled slots by their index in the panel.
    /// </summary>
    static List<AlchemyPanelSave.ItemSlot> SaveSlots(IList<Item> slots)
    {
        List<AlchemyPanelSave.ItemSlot> saved = new List<AlchemyPanelSave.ItemSlot>();
        for (int i = 0; i < slots.Count; i++)
        {
            if (slots[i].Data != null)
                saved.Add(new AlchemyPanelSave.ItemSlot() { ID = i, ItemType = slots[i].Data.Type, Count = slots[i].Count });
        }
        return saved;
    }

    static void LoadSlots(IList<Item> slots, List<AlchemyPanelSave.ItemSlot> saved)
    {
        if (saved == null)
            return;

        foreach (AlchemyPanelSave.ItemSlot slot in saved)
        {
            // Count is set before Set, whose RefreshCount then shows it.
            slots[slot.ID].Count = slot.Count;
            slots[slot.ID].Set(Content.GetItemData(slot.ItemType));
        }
    }
}
