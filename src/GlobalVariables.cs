/*
 * Shared combat constants; RandomDamageMultiplier returns a new random factor from 0.7 to 1 on
 * every read.
 */
using UnityEngine;
using System;

public class GlobalVariables 
{
    public const float DmgPerLevelMultiplier = 1.5f;
    public const int HealthPerLevelMultiplier = 8;

    public static float RandomDamageMultiplier
    {
        get
        {
            return UnityEngine.Random.Range(0.7f, 1);
        }
    }
}
