/*
 * Asset table listing item drops for each enemy type.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class DropData
{
    public EnemyType EnemyType = EnemyType.None;
    public ItemDrop[] Items;
}

[Serializable]
public class ItemDrop
{
    public ItemType ItemType = ItemType.None;
    public int DropChance;
}

[CreateAssetMenu]
public class DropDataList : ScriptableObject
{
    public List<DropData> Data = new List<DropData>();

    public ItemDrop[] GetItems(EnemyType enemy)
    {
        DropData result = Data.Find(e => e.EnemyType == enemy);
        if (result == null)
        {
            Debug.LogError("Not found enemy: " + enemy.ToString() + " in DropDataList");
            // A missing enemy logs an error and returns an empty array, so callers can still loop
            // over the result. Find takes the first match if an enemy is listed twice.
            return new ItemDrop[0];
        }
        return result.Items;
    }
}
