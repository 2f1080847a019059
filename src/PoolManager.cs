using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Reuses inactive copies of prefabs, keyed by object name.
/// </summary>
public static class PoolManager
{
    private static Dictionary<string, List<GameObject>> mPool = new Dictionary<string, List<GameObject>>();

    /// <summary>
    /// position is local to parent, or world without one.
    /// </summary>
    public static GameObject Create(GameObject prefab, Vector3 position, Transform parent)
    {
        GameObject obj = Take(prefab, prefab.name);
        obj.transform.SetParent(parent, false);
        obj.transform.localPosition = position;
        return obj;
    }

    public static GameObject Create(GameObject prefab, Vector3 position, Vector3 scale, Vector3 rotation, Transform parent, string name)
    {
        GameObject obj = Take(prefab, name);
        obj.transform.SetParent(parent, false);
        obj.transform.position = position;
        obj.transform.localScale = scale;
        obj.transform.eulerAngles = rotation;
        return obj;
    }

    /// <summary>
    /// The object is only hidden and waits for the next Create of its name.
    /// </summary>
    public static void Destroy(GameObject obj)
    {
        obj.SetActive(false);
        if (!mPool.ContainsKey(obj.name))
            mPool.Add(obj.name, new List<GameObject>());
        mPool[obj.name].Add(obj);
    }

    static GameObject Take(GameObject prefab, string name)
    {
        if (mPool.ContainsKey(name))
        {
            // Pooled objects die with their scene, so those are dropped first.
            mPool[name].RemoveAll(o => o == null);
            if (mPool[name].Count > 0)
            {
                GameObject pooled = mPool[name][0];
                mPool[name].RemoveAt(0);
                pooled.SetActive(true);
                return pooled;
            }
        }

        GameObject obj = Object.Instantiate(prefab) as GameObject;
        obj.name = name;
        return obj;
    }
}
