/*
 * A mission asset holds an ID, a location key and a list of waves, where each wave is an array of
 * enemies, each with a type and a level.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the mission asset types; missions are assets under Resources/Data/Missions.
/// </summary>
public class GameDataScriptable
{
    [Serializable]
    public class MissionEnemy
    {
        public EnemyType Type = EnemyType.None;
        public int Level = 1;
    }

    [Serializable]
    public class MissionWave
    {
        public MissionEnemy[] Enemies;
    }

    [CreateAssetMenu]
    public class SingleMissionData : ScriptableObject
    {
        public int ID;
        /// <summary>
        /// The location is a Language key, not a MapType.
        /// </summary>
        public TranslateState Location = TranslateState.Forest;
        public List<MissionWave> Waves = new List<MissionWave>();
    }
}
