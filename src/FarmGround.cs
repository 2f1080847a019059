/*
 * Drives one farm plot: its plant meshes, growth animation, ready effect and harvest. Set picks
 * the material, ripe size and visible meshes from the seed type. StartGrow or GrowUp then scales
 * the meshes up in timed steps and plays the particle once they are done. GetPlant empties the
 * plot and hands over the matching crop. Size and IsReady read plant scales, so they hold only
 * after Awake has collected the meshes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using System;

public class FarmGround : MonoBehaviour 
{
    [System.NonSerialized]
    public ItemData mData;
    Renderer mRenderer = null;
    Color mBaseColor = Color.clear;
    List<MeshRenderer> mPlant = new List<MeshRenderer>();
    MeshRenderer mMainPlant = null;
    Animator mAnimator = null;
    ParticleSystem mParticle = null;
    /// <summary>
    /// Scale at which the plant counts as ripe; Set assigns it per seed type.
    /// </summary>
    float mMaxSize = 1;

    public float Size
    {
        // All meshes are scaled together, so the first one stands for the whole plant.
        get { return mPlant[0].transform.localScale.x; }
        private set{}
    }

    public ItemType Type
    {
        get { return mData == null ? ItemType.None : mData.Type; }
        // This writes into the seed data, so it needs mData to be set.
        set { mData.Type = value; }
    }

    public bool IsReady
    {
        // Only the mesh named MAIN decides ripeness, so the plot needs a child mesh with that
        // name.
        get { return mMainPlant.transform.localScale.x >= mMaxSize; }
    }

    void Awake()
    {
        mRenderer = GetComponent<Renderer>();
        mBaseColor = mRenderer.material.color;
        mAnimator = GetComponent<Animator>();
        mParticle = transform.Find("Collider/ParticleEnd").GetComponent<ParticleSystem>();

        // Only direct children with a MeshRenderer count as plant meshes.
        foreach (Transform child in transform)
        {
            if (child.GetComponent<MeshRenderer>())
            {
                mPlant.Add(child.GetComponent<MeshRenderer>());
            }
        }
        mMainPlant = mPlant.Find(p => p.name == "MAIN");
        // Plots start with no visible plant.
        SetPlantScale(0);
    }

    public void Set(ItemData seeds)
    {
        mData = seeds;
        SetPlantMaterial(Content.GetMaterial(mData.Type.ToString()));
        switch (mData.Type)
        {
            case ItemType.PumpkinSeeds:
                mMaxSize = 0.4f;
                SetActiveOne(true);
                break;
            case ItemType.GarlicSeeds:
                mMaxSize = 0.4f;
                SetActiveOne(false);
                break;
            case ItemType.CarrotSeeds:
                mMaxSize = 0.4f;
                SetActiveOne(false);
                break;
            case ItemType.CornSeeds:
                mMaxSize = 1;
                SetActiveOne(false);
                break;
            case ItemType.TomatoSeeds:
                mMaxSize = 0.3f;
                SetActiveOne(false);
                break;
            case ItemType.MushroomSeeds:
                mMaxSize = 0.3f;
                SetActiveOne(false);
                break;
            case ItemType.GinsengSeeds:
                mMaxSize = 0.3f;
                SetActiveOne(false);
                break;
            case ItemType.HealPlantSeeds:
                mMaxSize = 0.4f;
                SetActiveOne(false);
                break;
            case ItemType.CottonSeeds:
                mMaxSize = 0.5f;
                SetActiveOne(false);
                break;
            case ItemType.BlackLicalSeeds:
                mMaxSize = 0.25f;
                SetActiveOne(false);
                break;
            case ItemType.RavenHerbSeeds:
                mMaxSize = 0.5f;
                SetActiveOne(false);
                break;
            case ItemType.WolfBushSeeds:
                mMaxSize = 0.4f;
                SetActiveOne(false);
                break;
            case ItemType.DragonHerbSeeds:
                mMaxSize = 0.8f;
                SetActiveOne(true);
                break;
            // Other types keep the ripe size and visible meshes left from the previous seed.
            default:
                break;
        }
    }

    public void StartGrow()
    {
        // A fresh planting begins at scale 0.1, so the sprout shows at once.
        SetPlantScale(0.1f);
        GrowUp();
        Farm.Instance.HideWhenNoSeeds();
    }

    public void GrowUp()
    {
        StartCoroutine(GrowUpCoroutine());
    }

    // Remove 4 plants
    void SetActiveOne(bool one)
    {
        for (int i = 0; i < mPlant.Count; i++)
        {
            if (one)
            {
                // When one is true, only the mesh at index 4 stays active, for example the fifth
                // child of five; otherwise every mesh shows.
                mPlant[i].gameObject.SetActive(i == 4);
            }
            else
            {
                mPlant[i].gameObject.SetActive(true);
            }
        }
    }

    void SetParticle(bool state)
    {
        if (!state)
        {
            mParticle.Stop();
        }
        else
        {
            mParticle.Play();
        }
    }

    IEnumerator GrowUpCoroutine()
    {
        if(!IsReady)
        {
            int counter  = 0;
            int steps = 4;
            float scale = 0;
            while (counter < steps)
            {
                yield return new WaitForSeconds(1f);
                // Each of the four steps adds a quarter of the ripe size, counting from 0 rather
                // than the current scale. Corn (ripe size 1) goes 0.25, 0.5, 0.75, 1 over about
                // 4.5 s, with each tween lasting 0.5 s.
                scale += mMaxSize / steps;
                foreach (var plant in mPlant)
                {
                    plant.transform.DOScale(Vector3.one * scale, 0.5f);
                }
                counter++;
            }
        }
        // The particle marks a ripe plot and runs until harvest.
        SetParticle(true);
    }

    public void SetPlantScale(float scale)
    {
        foreach (var plant in mPlant)
        {
            plant.transform.localScale = new Vector3(scale, scale, scale);
        }
    }

    void SetPlantMaterial(Material mat)
    {
        foreach (var plant in mPlant)
        {
            plant.material = mat;
        }
    }

    public void PlayAnimation(string state)
    {
        mAnimator.Play(state);
    }

    public void GetPlant()
    {
        // The crop is the seed name without "Seeds": CornSeeds becomes Corn, which is then matched
        // by name against ItemType values 0 to 1005. With no match, the item stays None.
        string itemString = mData.Type.ToString().Replace("Seeds", string.Empty);
        ItemType item = ItemType.None;
        for (int i = 0; i < 1006; i++)
        {
            if (((ItemType)i).ToString() == itemString)
            {
                item = (ItemType)i;
            }
        }

        // A full inventory leaves the plot planted and shows a message.
        if (!ManagerUI.GetPanel<PanelInventory>().CanAddItem(item, 1))
        {
            ManagerUI.GetPanel<PanelInfo>().Set(Language.GetString(TranslateState.InventoryIsFull));
            ManagerUI.GetPanel<PanelInfo>().Show();
            return;
        }
        SetPlantScale(0);
        SetParticle(false);
        PoolManager.Create(Content.GetObject("Puff"), new Vector3(0, 0, -0.2f), transform);

        ManagerUI.GetPanel<PanelInventory>().AddItem(item, 1);
        Player.AddFarming();
        // Clearing mData marks the plot as empty for Farm and PrepareToSave.
        mData = null;
    }
}
