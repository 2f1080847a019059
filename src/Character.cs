/*
 * Base behaviour for combat units. Awake finds the child "Canvas" bar and the "Selection" marker,
 * and picks either an Animator or a legacy Animation component by HasAnimatorAnimations; every
 * later animation call branches on that flag. Update drives the walking animation and turns the
 * body toward the agent's steering point. Hits arrive through SetDamage, which lowers the health
 * slider and credits the attacker; at zero health it clears the attacker's target and skill, then
 * calls Die to sink the body and return it to the pool. A running skill is one coroutine held in
 * mUsingCoroutine, and subclasses supply the attacks and SetTarget.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.AI;
using System.Collections;
using DG.Tweening;

public abstract class Character : MonoBehaviour, ISkillUsable
{
    [System.NonSerialized] public Character Target;
    protected System.Collections.IEnumerator mUsingCoroutine, mAutoAttack;

	[System.NonSerialized] public NavMeshAgent NavMeshAgent;

    [System.NonSerialized] public Animator mAnimator;
    [System.NonSerialized] public Animation mAnimation;
    public bool HasAnimatorAnimations = true;
    /// <summary>
    /// Adds a 180° yaw to every facing computed in LookAtTarget and UpdateRotation.
    /// </summary>
    public bool AnimationMirror;
    [System.NonSerialized] public CharacterBar mCharacterBar;
    protected GameObject mSelection;

    [System.NonSerialized]
    public Character mSkillTarget;

    [System.NonSerialized] public int Level;

    [System.NonSerialized]
    public int Kills;


    /// <summary>
    /// Summed on the attacker in SetDamage from the floored damage it dealt.
    /// </summary>
    [System.NonSerialized]
    public float TotalAddedFightDamage;

    public ISkill mSkill { get; set; }
    
    public bool isSkillReady { get { return mSkill != null; } }

    /// <summary>
    /// False when the health slider is missing or its value is at or below zero.
    /// </summary>
    public bool IsAlive { get { return mCharacterBar.mHealth == null || mCharacterBar.mHealth.value <= 0 ? false : true; } }

    /// <summary>
    /// Requires Target to be set.
    /// </summary>
    public float TargetDistance { get { return Vector3.Distance(transform.position, Target.transform.position); } }

    public float SkillTargetDistance { get { return Vector3.Distance(transform.position, mSkillTarget.transform.position); } }
    /// <summary>
    /// False whenever the agent is disabled.
    /// </summary>
    public bool HasPath { get { return NavMeshAgent.enabled && NavMeshAgent.remainingDistance > NavMeshAgent.stoppingDistance; } }

    public virtual void Awake()
    {
        mCharacterBar = transform.Find("Canvas").GetComponent<CharacterBar>();

        if (HasAnimatorAnimations)
            mAnimator = GetComponent<Animator>();
        else
            mAnimation = GetComponent<Animation>();

        mSelection = transform.Find("Selection").gameObject;
        mSelection.transform.localPosition = Vector3.zero;
        mSelection.transform.GetChild(0).localPosition = new Vector3(0, 0.05f, 0);
        SetSelected(false);
    }

    public virtual void Start()
    {
        // Registers onCanvas as the bar button's click handler; CharacterBar clears that button's
        // listeners in its Awake, which runs before this Start.
        mCharacterBar.Set(onCanvas, transform);
        mCharacterBar.SetCanvasVisible(true);
    }

    public virtual void SetCasting(bool val)
    {
        if (HasAnimatorAnimations)
            mAnimator.SetBool("Casting", val);
        ManagerUI.GetPanel<PanelFight>().SetButtons(val);
    }

    public virtual void SetCastReady(bool ready)
    {
        if (HasAnimatorAnimations)
            mAnimator.SetBool("CastReady", ready);
    }

    public virtual void PlayAnimation(string name, float duration)
    {
        // Skips the cross-fade if the Animator's state is already playing, so a repeated call does
        // not restart it.
        if (HasAnimatorAnimations && mAnimator.GetCurrentAnimatorStateInfo(0).IsName(name))
            return;

        if (HasAnimatorAnimations)
            mAnimator.CrossFadeInFixedTime(name, duration);
        else
            mAnimation.CrossFade(name, duration);
    }

    public virtual void Update()
    {
        if (mCharacterBar == null || !IsAlive)
            return;

        if (HasAnimatorAnimations)
            mAnimator.SetBool("Path", HasPath);
        else
        {
            // The legacy path only cross-fades into "Path" while moving and never fades back out
            // here.
            if (HasPath)
                mAnimation.CrossFade("Path", 0.1f);
        }

        UpdateRotation();
    }


    public virtual void SetSelected(bool state)
    {
        mSelection.SetActive(state);
    }

    /// <summary>
    /// Move to any position using the navmesh.
    /// </summary>
    public virtual void MoveTo(Vector3 pos)
    {
        if (!NavMeshAgent.enabled)
            return;
        NavMeshAgent.SetDestination(pos);
    }

    /// <summary>
    /// Doing a damage to the character.
    /// </summary>
    public virtual void SetDamage(float damage , Character attacker, bool critical = false)
    {
        // With the tutorial flag off, hits are ignored entirely: no popup and no health loss.
        if (!IsAlive || !Tutorial.Instance.DamageInFight)
            return;

        
        Damage damageshower = PoolManager.Create(Content.GetObject("UI/CanvasDamage"), transform.position, new Vector3(0.01f, 0.01f, 0.01f), Vector3.zero, null, "CanvasDamage").GetComponent<Damage>();
        // A critical hit doubles before flooring: 37.6 gives 75, or 37 when not critical.
        float realDamage = Mathf.Floor(!critical ? damage : damage * 2);
        damageshower.Set(realDamage, transform, critical);

        mCharacterBar.mHealth.value -= realDamage;
		attacker.TotalAddedFightDamage += Mathf.Floor(realDamage);

        Audio.PlayRandomRange(SoundType.hit, SoundType.hit2);

        GameObject hitContact = PoolManager.Create(Content.GetObject("ThrowEffect"), transform.position + new Vector3(0,0.5f,0), null);
        hitContact.GetComponent<ParticleSystem>().Play();

        // Health was just lowered, so this catches the killing blow; the attacker is cleared and
        // credited before this unit's Die runs.
        if (!IsAlive) //dead
        {
            attacker.SetTarget(null);
            attacker.StopUsingSkill(false);
            attacker.ResetSkillTarget();
            attacker.Kills++;
            Die();
        }
    }


    /// <summary>
    /// Does nothing in this class.
    /// </summary>
    public virtual void AddMana(int count)
    {
        
   }

    public virtual void AddHealth(float count)
    {
        // Tweens over one second from the current value to that value plus count.
        mCharacterBar.mHealth.DOValue(mCharacterBar.mHealth.value+count, 1);
    }

    public virtual void LookAtTarget(Vector3 point, float lerpTime)
    {
        transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(point - transform.position, Vector3.up) * Quaternion.Euler(0, (AnimationMirror ? 180 : 0), 0), lerpTime);
    }

    public virtual void UpdateRotation()
    {
        if (HasPath)
        {
            Vector3 point = NavMeshAgent.steeringTarget;
            // Both points are flattened to y = 0 so the body only turns about the vertical axis.
            Quaternion lookRotation = Quaternion.LookRotation(new Vector3(point.x, 0 , NavMeshAgent.steeringTarget.z) - new Vector3(NavMeshAgent.transform.position.x, 0, NavMeshAgent.transform.position.z));
            transform.rotation = Quaternion.Lerp(transform.rotation, lookRotation * Quaternion.Euler(0, (AnimationMirror ? 180 : 0), 0), Time.deltaTime * 10);
        }
    }

    public virtual void Die()
    {
        StopAutoAttack();
        StopUsingSkill(true);
        // The body stays where it fell, not walking on to the last destination.
        NavMeshAgent.ResetPath();
        SetSelected(false);
        StartCoroutine(DestroyAfterDie());
    }


    protected virtual IEnumerator DestroyAfterDie()
    {
        mCharacterBar.SetCanvasVisible(false);
        // After five seconds the body sinks 0.5 units per second until it is below y = -5 (ten
        // seconds from y = 0), then goes back to the pool.
        yield return new WaitForSeconds(5);

        while (transform.position.y > -5)
        {
            transform.Translate(Vector3.down * 0.5f * Time.deltaTime);

            yield return new WaitForEndOfFrame();
        }
        PoolManager.Destroy(gameObject);
    }

    public virtual void onCanvas()
    {

    }

    public virtual void UseSkill(ISkill skill, Character target)
    {
        // Stopping the previous skill first keeps at most one skill coroutine per character.
        StopUsingSkill(false);
        mSkill = skill;
        mSkillTarget = target;
        mUsingCoroutine = mSkill.GetCoroutine(this);
        StartCoroutine(mUsingCoroutine);
    }

    public virtual void StartCooldown()
    {
        // Needs mSkill to be set, as it is after UseSkill.
        StartCoroutine(mSkill.GetCooldownCoroutine());
    }

    public virtual void StopUsingSkill(bool rebind)
    {
        // Does nothing unless a skill coroutine is recorded.
        if (mUsingCoroutine != null)
        {
            if (rebind && HasAnimatorAnimations)
                mAnimator.Rebind();

            // Only skills marked CanStop are reset and halted; others keep running, though the
            // casting flags, bar and agent are reset and the reference is dropped.
            if (mSkill != null && mSkill.data.CanStop)
            {
                mSkill.ResetValues();
                StopCoroutine(mUsingCoroutine);
            }
            SetCasting(false);
            SetCastReady(false);
            NavMeshAgent.enabled = true;
            mCharacterBar.SetCastingVisible(false);
            mUsingCoroutine = null;
        }
    }

    public virtual void StopAutoAttack()
    {
        if (mAutoAttack == null)
            return;
        // The reference is kept after stopping.
        StopCoroutine(mAutoAttack);
    }

    public virtual void ResetSkillTarget()
    {
        mSkillTarget = null;
        mSkill = null;
    }

    protected abstract IEnumerator NormalMeleeAttack();

    protected abstract IEnumerator NormalCasterAttack();

    public abstract void SetTarget(Character target);
}
