using UnityEngine;

/// <summary>
/// Lives on the @Tutorial prefab and is kept across scenes. Its flags limit what the player can do
/// while the tutorial runs.
/// </summary>
public class Tutorial : MonoBehaviour
{
    public static Tutorial Instance;

    public bool IsActive;
    public bool DamageInFight = true;
    public bool CanDragItems = true;

    void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(this);
    }
}
