using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// A mission of the world map, built from its asset; ID counts from 0 and is shown as ID + 1.
/// </summary>
public class Mission
{
    public static List<Mission> mMissions = new List<Mission>();

    public int ID;
    public TranslateState Location;
    public List<Wave> Waves = new List<Wave>();

    public Mission(GameDataScriptable.SingleMissionData data)
    {
        ID = data.ID;
        Location = data.Location;
        foreach (var wave in data.Waves)
            Waves.Add(new Wave(wave.Enemies));
    }

    public static void Init()
    {
        // Runs on every City Awake; the list is static, so it is filled only once.
        if (mMissions.Count > 0)
            return;

        foreach (var data in Content.MissionData.OrderBy(m => m.ID))
            mMissions.Add(new Mission(data));
        Debug.Log("Missions initialized.");
    }

    public static Mission GetMission(int id)
    {
        return mMissions.Find(m => m.ID == id);
    }
}
