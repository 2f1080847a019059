/*
 * Pulses the assigned image's alpha from full to half and back, one second each way, forever.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class FadeButton : MonoBehaviour
{
    public Image Image;

    private void Start()
    {
        Sequence sequence = DOTween.Sequence().SetAutoKill(false);
        sequence.Append(Image.DOFade(0.5f, 1));
        sequence.Append(Image.DOFade(1, 1));
        sequence.SetLoops(-1, LoopType.Restart);
    }
}
