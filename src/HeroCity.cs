/*
 * Hero figure in town that stays in place. When tapped, it focuses the camera on itself and opens
 * the hero choice panel for its Hero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HeroCity : Character 
{
    /// <summary>
    /// Set on the object; City gives the hero its Hero of this type when it starts.
    /// </summary>
    public HeroType Type = HeroType.None;
    public Hero mHero;

    public override void Awake()
    {
        base.Awake();
        NavMeshAgent = GetComponent<UnityEngine.AI.NavMeshAgent>();
        // The agent stays off, so town heroes never move along a path.
        NavMeshAgent.enabled = false;
    }

    public void Set(Hero hero)
    {
        mHero = hero;
        // Start runs again here, after mHero has been assigned.
        Start();
    }

    public override void onCanvas()
    {
        CameraController.SetTarget(transform);
        ManagerUI.GetPanel<PanelChoose>().Set(mHero);
        ManagerUI.GetPanel<PanelChoose>().Show();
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
