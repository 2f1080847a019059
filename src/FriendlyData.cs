/*
 * Static table of town NPC settings, keyed by the NPC object's name: the dialogue line, an
 * optional route of waypoints and the task offered when the player accepts. Init fills it once,
 * and Get looks entries up.
 */
using System.Collections.Generic;
using UnityEngine;

public class FriendlyData
{
    public static List<FriendlyData> mData = new List<FriendlyData>();

    public string ID { get; set; }
    public TranslateState Question { get; set; }
    public Vector3[] Waypoints { get; set; }
    public TaskType Task { get; set; }

    public FriendlyData(string id, TranslateState question, Vector3[] waypoints)
    {
        ID = id;
        Question = question;
        Waypoints = waypoints;
        // With no task, FriendlyNPC opens no dialogue.
        Task = TaskType.None;
    }

    public FriendlyData(string id, TranslateState question, Vector3[] waypoints, TaskType task)
    {
        ID = id;
        Question = question;
        Waypoints = waypoints;
        Task = task;
    }

    public static void Init()
    {
        // The list is filled only once, and later scene loads reuse the static list.
        if (mData.Count > 0) { return; }

        mData.Add(new FriendlyData("Character1", TranslateState.DialogueGrim, null, TaskType.ItemShop));
        mData.Add(new FriendlyData("Character2", TranslateState.DialogueAlchemist, null, TaskType.Alchemist));
        mData.Add(new FriendlyData("Character3", TranslateState.DialogueFarmer, null, TaskType.FarmShop));
        // This is the only entry with waypoints and no task: it walks its route and opens no
        // dialogue.
        mData.Add(new FriendlyData("Character4", TranslateState.None, new Vector3[]{
                                                            new Vector3(-23.9f, 0, -4.35f),
                                                            new Vector3(-6.48f, 0, 7.81f),
                                                            new Vector3(1.92f, 0, 5.92f),
                                                            new Vector3(-2.25f, 0, -11.21f),}));
        mData.Add(new FriendlyData("Character5", TranslateState.DialogueWarehouse, null, TaskType.Warehouse));
        mData.Add(new FriendlyData("Character6", TranslateState.DialogueCrafting, null, TaskType.Crafting));
        Debug.Log("FriendlyData initialized.");
    }

    public static FriendlyData Get(string id)
    {
        foreach (var friend in mData)
        {
            if (friend.ID == id)
            {
                return friend;
            }
        }
        // Unknown ids log a warning and give null.
        Debug.LogWarning("Not found : " + id + " in FriendlyData");
        return null;
    }
}
