/*
 * Tracks the farm plots under this object and turns taps into planting and harvesting. Choosing
 * seeds through SetSeeds highlights the empty plots. A later press on an empty plot spends one
 * seed and starts growth, and a short tap on a ripe plot harvests it. PrepareToSave and
 * SetLoadedFarmGrounds convert between the live plots and a list of type and size entries matched
 * by index, so saved data depends on the child order of the plots.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[System.Serializable]
public class SerializableFarmGround
{
    public ItemType Type;
    /// <summary>
    /// Plant scale at save time, restored as the starting scale on load.
    /// </summary>
    public float Size;
}

[System.Serializable]
public class Farm : MonoBehaviour
{
    public static Farm Instance;
    public static Transform Pivot;
    /// <summary>
    /// NotSerialized prevents IDE warning there is no reason to serialize list of FarmGround containing components.
    /// </summary>
    [System.NonSerialized]
    public List<FarmGround> FarmGround = new List<FarmGround>();
    public List<SerializableFarmGround> SerializableFarmGround;
    /// <summary>
    /// Seeds chosen for planting, or null when none is selected; while it is set, presses plant
    /// instead of releases harvesting.
    /// </summary>
    public static ItemData mSelectedSeeds;

    bool _isDownOnUI = false;
    float _touchTime = 0;

    // Used to save data
    public void PrepareToSave()
    {
        List<SerializableFarmGround> serializableFarmGround = new List<SerializableFarmGround>();
        foreach (var field in FarmGround)
        {
            serializableFarmGround.Add(new SerializableFarmGround() { Type = field.Type, Size = field.Size });
        }
        SerializableFarmGround = serializableFarmGround;
    }

    void Awake()
    {
        Instance = this;
        Pivot = transform.Find("Pivot");
        // Inactive plots are included, and the list keeps hierarchy order, which saved entries are
        // matched against.
        FarmGround = GetComponentsInChildren<FarmGround>(true).ToList();
        //Reseting static data.
        mSelectedSeeds = null;
    }

    public void SetLoadedFarmGrounds(List<SerializableFarmGround> obj)
    {
        SerializableFarmGround = obj;
        // Entry i restores plot i, so obj must not have more entries than there are plots; empty
        // entries leave their plot untouched.
        for (int i = 0; i < obj.Count; i++)
        {
            if (obj[i].Type != ItemType.None)
            {
                FarmGround[i].Set(Content.GetItemData(obj[i].Type));
                FarmGround[i].SetPlantScale(obj[i].Size);
                FarmGround[i].GrowUp();
            }
        }
    }

    public void SetSeeds(ItemData seeds)
    {
        mSelectedSeeds = seeds;
        ShowFree();
    }

    void ShowFree()
    {
        foreach (var item in FarmGround)
        {
            if (item.mData == null)
            {
                item.PlayAnimation("FarmFree");
            }
        }
    }

    public void HideFree()
    {
        foreach (var item in FarmGround)
        {
            item.PlayAnimation("FarmNormal");
        }
        CameraController.SetNoTarget();
        mSelectedSeeds = null;
    }

    public void HideWhenNoSeeds()
    {
        // If another seed of the same type is still in the inventory, only planted plots lose the
        // highlight and the selection stays, so the player can keep planting. This branch needs
        // mSelectedSeeds to be set.
        if (ManagerUI.GetPanel<PanelInventory>().mItems.Find(i => i.Data != null && i.Data.Type == mSelectedSeeds.Type))
        {
            foreach (var item in FarmGround)
            {
                if (item.mData != null)
                {
                    item.PlayAnimation("FarmNormal");
                }
            }
        }
        else
        {
            foreach (var item in FarmGround)
            {
                item.PlayAnimation("FarmNormal");
            }
            CameraController.SetNoTarget();
            mSelectedSeeds = null;
        }
    }

    void Update()
    {
        if (GameInput.InputIsDown())
        {
            _touchTime += Time.deltaTime;
        }

        if (GameInput.InputUp())
        {
            // A release after more than 0.3 s held, for example 0.5 s, ends the frame here, so a
            // long press never harvests or opens the inventory.
            if (_touchTime > 0.3f)
            {
                _touchTime = 0;
                return;
            }

            _touchTime = 0;
        }

        if (GameInput.GetUIRaycastResult().Count != 0)
        {
            // A press that starts over UI is remembered, so its release does not act on the plot
            // behind the UI.
            _isDownOnUI = true;
            return;
        }

        RaycastHit hit;
        // Get ground when touch inventory seed.
        if (GameInput.InputDown())
        {
            _isDownOnUI = false;
            if (Physics.Raycast(Camera.main.ScreenPointToRay(GameInput.InputPosition()), out hit))
            {
                // Plot colliders sit one level below the plot, so the component is looked up on
                // the hit object's parent.
                FarmGround result = hit.transform.parent.GetComponent<FarmGround>();
                if (mSelectedSeeds != null)
                {
                    if (result != null && result.mData == null)
                    {
                        ManagerUI.GetPanel<PanelInventory>().RemoveItem(mSelectedSeeds.Type);
                        result.Set(mSelectedSeeds);
                        result.StartGrow();
                    }
                    // Pressing anything other than a plot drops the selection, except during the
                    // tutorial.
                    if (!Tutorial.Instance.IsActive && result == null)
                    {
                        HideFree();
                    }
                }
            }
        }
        else if (GameInput.InputUp())
        {
            if (ManagerUI.GetPanel<PanelInventory>().gameObject.activeInHierarchy)
            {
                return;
            }
            if (_isDownOnUI) { return; }
            if (Physics.Raycast(Camera.main.ScreenPointToRay(GameInput.InputPosition()), out hit))
            {
                if (!hit.transform.parent.GetComponent<FarmGround>()) { return; }
                FarmGround result = hit.transform.parent.GetComponent<FarmGround>();
                if (result != null && mSelectedSeeds == null)
                {
                    // A ripe plot is harvested, and an empty one opens the inventory so seeds can
                    // be chosen.
                    if (result.IsReady && result.mData != null)
                    {
                        result.GetPlant();
                    }
                    else if(!Tutorial.Instance.IsActive && result.mData == null)
                    {
                        ManagerUI.GetPanel<PanelInventory>().Show();
                    }
                }
            }
        }
    }
}
