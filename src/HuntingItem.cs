/*
 * Button for one enemy type on the hunting map. In Start it finds the hunting data entry for its
 * Type and colours its circle red or green by whether the player holds that entry's license. A
 * click opens the hunting settings panel for licensed enemies and otherwise opens the licence
 * purchase panel, handing it this item. Both dragon types skip the license check and hide the
 * count button.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class HuntingItem : MonoBehaviour
{
    public EnemyType Type = EnemyType.None;

    private Image _circleIcon;
    private Image _characterIcon;

    [System.NonSerialized]
    public HuntingData Data;

    private void Awake()
    {
        _circleIcon = GetComponent<Image>();
        _characterIcon = transform.Find("Icon").GetComponent<Image>();
    }

    private void Start()
    {
        GetComponent<Button>().onClick.AddListener(onClick);

        // Looked up in Start rather than Awake, and Refresh reads its LicenseType, so Refresh has
        // to run after this lookup.
        Data = Content.HuntingData.Data.Find(i => i.Type == Type);

        Refresh();
    }

    public void Refresh()
    {
        // Dragons keep whatever circle sprite they already have.
        if (Type == EnemyType.DragonFire || Type == EnemyType.DragonIce)
            return;

        _circleIcon.sprite = Content.Get<Sprite>("Icons/" + (Player.HasLicense(Data.LicenseType) == false ? "CircleRed" : "CircleGreen"));
    }

    private void onClick()
    {
        if (Type == EnemyType.DragonFire || Type == EnemyType.DragonIce)
        {
            ManagerUI.GetPanel<PanelHuntingSettings>().Set(Type, Data.Description, Data.MapType);
            ManagerUI.GetPanel<PanelHuntingSettings>().SetCountButtonActive(false);
            ManagerUI.GetPanel<PanelHuntingSettings>().Show();
        }
        else
        {
            ManagerUI.GetPanel<PanelHuntingSettings>().SetCountButtonActive(true);
            if (Player.HasLicense(Data.LicenseType))
            {
                ManagerUI.GetPanel<PanelHuntingSettings>().Set(Type, Data.Description, Data.MapType);
                ManagerUI.GetPanel<PanelHuntingSettings>().Show();
            }
            else
            {
                ManagerUI.GetPanel<PanelLicenceBuy>().Set(this);
                ManagerUI.GetPanel<PanelLicenceBuy>().Show();
            }
        }
    }
}
