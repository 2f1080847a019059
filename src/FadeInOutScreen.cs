/*
 * Full-screen fader reached through the static Instance that fades in from black on start. Both
 * fades reactivate the object first and run an optional callback when the one-second fade ends.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class FadeInOutScreen : MonoBehaviour
{
    public static FadeInOutScreen Instance;

    private Image _image;

    private void Awake()
    {
        Instance = this;
        _image = GetComponent<Image>();
        GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
    }

    private void Start()
    {
        TweenFromBlack();
    }

    public void TweenToBlack(UnityAction action = null)
    {
        SetActive(true);
        _image.DOFade(1, 1).OnComplete(() =>
        {
            if (action != null)
                action();
        });
    }

    public void TweenFromBlack(UnityAction action = null)
    {
        SetActive(true);
        _image.DOFade(0, 1).OnComplete(() =>
        {
            if (action != null)
                action();

            // Deactivated after the callback, so the transparent overlay stays off until the next
            // fade.
            SetActive(false);
        });
    }

    private void SetActive(bool active)
    {
        gameObject.SetActive(active);
    }
}
