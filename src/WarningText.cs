/*
 * Shows one animated warning message at a time through the static ShowWarning, which uses the most
 * recently awakened instance. The object hides itself in Awake, and Hide turns it off again.
 */
using UnityEngine;
using UnityEngine.UI;

public class WarningText : MonoBehaviour
{
    private Animator animator;
    private Text _warning;

    private static WarningText instance;


    private void Awake()
    {
        instance = this;
        animator = GetComponent<Animator>();
        _warning = GetComponent<Text>();
        Hide();
    }

    public static void ShowWarning(string warning)
    {
        // Resetting the animator makes the Warning animation start over even while a warning is
        // already showing.
        instance.animator.Rebind();
        instance.gameObject.SetActive(true);
        instance.animator.Play("Warning");
        instance._warning.text = warning;
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
