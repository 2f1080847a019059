/*
 * Shows a floating damage or immunity label. Each call moves the text to the target's position,
 * sets the text, resets the scale and plays a rise of the anchored Y to 130 over one second. The
 * tween is built once with auto-kill off, so later hits restart the same tween instead of creating
 * new ones.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class Damage : MonoBehaviour
{
    private Text mDamage;
    private Tween _anchorTween;

    private void Awake()
    {
        mDamage = transform.Find("Damage").GetComponent<Text>();
    }

    public void Set(float damage, Transform target, bool critical)
    {
        mDamage.transform.position = target.position;
        mDamage.text = "-" + damage.ToString();
        mDamage.transform.localScale = Vector3.one;

        if (_anchorTween == null)
        {
            _anchorTween = (mDamage.transform as RectTransform).DOAnchorPosY(130, 1);
            _anchorTween.SetAutoKill(false);
        }
        else
            _anchorTween.Restart();

        // Critical hits also pop the label to triple size in 0.2 s, then shrink it back to normal
        // in 0.3 s.
        if (critical)
        {
            Sequence sequence = DOTween.Sequence();
            sequence.Append(mDamage.transform.DOScale(3, 0.2f));
            sequence.Append(mDamage.transform.DOScale(1, 0.3f));
        }
    }

    public void SetImmune(string str, Transform target)
    {
        mDamage.transform.position = target.position;
        mDamage.text = str;
        mDamage.transform.localScale = Vector3.one;

        if (_anchorTween == null)
        {
            _anchorTween = (mDamage.transform as RectTransform).DOAnchorPosY(130, 1);
            _anchorTween.SetAutoKill(false);
        }
        else
            _anchorTween.Restart();
    }
}
