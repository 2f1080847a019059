/*
 * An asset that holds a list of ItemData entries.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu]
public class ItemDataList : ScriptableObject
{
    public List<ItemData> Data = new List<ItemData>();
}
