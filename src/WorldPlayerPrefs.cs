using System;
using System.Collections.Generic;
using UnityEngine;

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
    }

    void Awake()
    {
        DontDestroyOnLoad(this);
        GameEventManager.AddListener(GameEventManager.Event.RequestLoadData, LoadWorld);
    }

    void OnDestroy()
    {
        GameEventManager.RemoveListener(GameEventManager.Event.RequestLoadData, LoadWorld);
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
        if (!PlayerPrefs.HasKey(SaveKey))
        {
            Player.Instance = new Player();
            // A new player reads the texts in the default language.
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
        if (ManagerUI.GetPanel<PanelAlchemy>() != null)
        {
            AlchemyPanelSave.Instance.PrepareToSave();
            data.Alchemy = AlchemyPanelSave.Instance.List;
        }

        PlayerPrefs.SetString(SaveKey, JsonUtility.ToJson(data));
        PlayerPrefs.Save();
        Debug.Log("Game saved.");
    }
}
