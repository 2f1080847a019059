/*
 * Asset list of item recipes: each names a recipe, its ingredient slots (four by default) and the
 * resulting item.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu]
public class ItemCombinationDataList : ScriptableObject { 
	public List<ItemCombinationData> List = new List<ItemCombinationData>();
}

[Serializable]
public class ItemCombinationData {
	public ItemType Recipe = ItemType.None;
	public CombinationItem[] CombinationItem = new CombinationItem[4];
	public ItemType ResultItem = ItemType.None;
}
