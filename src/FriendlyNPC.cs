/*
 * Town NPC that reads its settings from FriendlyData by its object name at Start. NPCs with a
 * route walk between random waypoints without end. NPCs with a task answer a tap with a voice line
 * and a dialogue whose yes button opens the matching shop or the warehouse. The attack and
 * targeting overrides do nothing, so these characters never fight.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

public class FriendlyNPC : Character
{
    [NonSerialized]
    public FriendlyData mData;
    List<Vector3> mWaypoints = new List<Vector3>();
    /// <summary>
    /// When false, the base Start is skipped for this NPC.
    /// </summary>
    public bool Canvas = true;

    public override void Awake()
    {
        base.Awake();
        NavMeshAgent = GetComponent<UnityEngine.AI.NavMeshAgent>();
    }

    public override void Start()
    {
        if (Canvas)
        {
            base.Start();
        }
        // The object name must match a FriendlyData ID, because mData is used right away.
        mData = FriendlyData.Get(name);
        if (mData.Waypoints != null)
        {
            StartCoroutine(WaypointCoroutine());
        }
    }

	public override void onCanvas()
	{
        if (mData.Task == TaskType.None) { return; }
        // Picks one voice clip from dwarf_city_1 through dwarf_city_hey in SoundType order, with
        // both ends included.
        Audio.PlayRandomRange(SoundType.dwarf_city_1, SoundType.dwarf_city_hey);
        switch (mData.Task)
        {
            case TaskType.ItemShop:
                ManagerUI.GetPanel<PanelDialogue>().Set(this, onYesShop);
                break;
            case TaskType.FarmShop:
                ManagerUI.GetPanel<PanelDialogue>().Set(this, onYesFarm);
                break;
            case TaskType.Alchemist:
                ManagerUI.GetPanel<PanelDialogue>().Set(this, onYesAlchemist);
                break;
            case TaskType.Warehouse:
                ManagerUI.GetPanel<PanelDialogue>().Set(this, onYesWarehouse);
                break;
            case TaskType.Crafting:
                ManagerUI.GetPanel<PanelDialogue>().Set(this, onYesCrafting);
                break;
            default:
                break;
        }

        ManagerUI.GetPanel<PanelDialogue>().Show();
	}

    void onYesShop()
    {
        ManagerUI.GetPanel<PanelBuy>().Set(Content.ShopItems);
        ManagerUI.GetPanel<PanelBuy>().Show();
        ManagerUI.GetPanel<PanelDialogue>().Hide();
    }

    void onYesFarm()        
    {
        ManagerUI.GetPanel<PanelBuy>().Set(Content.ShopFarming);
        ManagerUI.GetPanel<PanelBuy>().Show();
        ManagerUI.GetPanel<PanelDialogue>().Hide();
    }

    void onYesAlchemist()
    {
        ManagerUI.GetPanel<PanelBuy>().Set(Content.ShopAlchemy);
        ManagerUI.GetPanel<PanelBuy>().Show();
        ManagerUI.GetPanel<PanelDialogue>().Hide();
    }

    void onYesWarehouse()
    {
        ManagerUI.GetPanel<PanelWarehouse>().Show();
        ManagerUI.GetPanel<PanelDialogue>().Hide();
    }

    void onYesCrafting()
    {
        ManagerUI.GetPanel<PanelBuy>().Set(Content.ShopCrafting);
        ManagerUI.GetPanel<PanelBuy>().Show();
        ManagerUI.GetPanel<PanelDialogue>().Hide();
    }

    public void MoveTo(Vector3 point)
    {
        NavMeshAgent.SetDestination(point);
    }

    IEnumerator WaypointCoroutine()
    {
        // Waiting a frame puts the first move after Start has finished.
        yield return new WaitForEndOfFrame();

        // Refill waypoints when all were visited
        if (mWaypoints.Count == 0)
        {
            // Each picked waypoint is removed, so every point is visited once in random order
            // before the route refills; four points give four moves per round.
            mWaypoints.AddRange(mData.Waypoints);
        }

        int random = UnityEngine.Random.Range(0, mWaypoints.Count);
        MoveTo(mWaypoints[random]);
        mWaypoints.RemoveAt(random);

        mAnimator.speed = 0.7f;
        mAnimator.SetBool("Path", true);
        // The pause gives the agent time to compute a path before hasPath is polled.
        yield return new WaitForSeconds(0.2f);
        while (NavMeshAgent.hasPath)
        {
            // Within 0.2 units of the goal the walk animation stops, while the loop keeps waiting
            // until the agent drops its path.
            if (NavMeshAgent.remainingDistance < 0.2f)
            {
                mAnimator.speed = 1;
                mAnimator.SetBool("Path", false);
            }
            yield return new WaitForEndOfFrame();
        }

        yield return new WaitForSeconds(2);
        // Starting a new coroutine repeats the cycle, and this one then ends.
        StartCoroutine(WaypointCoroutine());
    }

    protected override IEnumerator NormalMeleeAttack()
    {
        yield break;
    }

    protected override IEnumerator NormalCasterAttack()
    {
        yield break;
    }

    public override void SetTarget(Character target)
    {

    }
}
