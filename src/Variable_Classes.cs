/*
 * Asset data for hunting: each entry ties an enemy on a map to a description, an icon, and a
 * license type and price.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

[Serializable]
public class HuntingData
{
    public MapType MapType = MapType.None;
    public EnemyType Type = EnemyType.None;
    public TranslateState Description = TranslateState.None;

    public LicenseType LicenseType;
    public int LicensePrice;

    public Sprite Icon;
}

[CreateAssetMenu]
public class HuntingDataList : ScriptableObject
{
    public List<HuntingData> Data = new List<HuntingData>();
}
