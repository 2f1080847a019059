/*
 * Applies an item by its TypeName: seeds go to the farm, elixirs go to Potions.Use, and any other
 * type does nothing.
 */
using UnityEngine;
using DG.Tweening;

public class ItemAction
{
    public static void Use(ItemData data)
    {
        if (data.TypeName == TranslateState.TypeSeeds)
        {
            UseSeeds(data);
        }
        else if (data.TypeName == TranslateState.TypeElixir)
        {
            Potions.Use(data.Type);
        }
    }

    /// <summary>
    /// Use seeds in farm
    /// </summary>
    private static void UseSeeds(ItemData seeds)
    {
        // Points the camera at the farm first.
        CameraController.SetTarget(Farm.Pivot);
        Farm.Instance.SetSeeds(seeds);
    }
}
