/*
 * Shows one item-use cooldown with the item's icon and a seconds counter. While it counts down
 * once per second, use of that item type is locked in the inventory panel; at the end the type is
 * unlocked and the object hides. Only one countdown runs at a time, and starting another replaces
 * it.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class UseCooldownItem : MonoBehaviour
{
    private Image _icon;
    private Text _counter;

    private int _cooldown;
    private ItemType _type;

    private void Awake()
    {
        _icon = transform.Find("Icon").GetComponent<Image>();
        _counter = transform.Find("Cooldown").GetComponent<Text>();
        // Starts hidden until StartCooldown makes it visible.
        SetActive(false);
    }


    /// <summary>
    /// Locks every inventory item of this type until the countdown ends; a new start stops the
    /// earlier countdown first, and unlocks its type.
    /// </summary>
    public void StartCooldown(ItemType type, int seconds)
    {
        // Activated first, because a coroutine cannot be started on an inactive object.
        SetActive(true);
        // On the first call _type still holds its default value, so that type is unlocked.
        ManagerUI.GetPanel<PanelInventory>().UnlockUseAllItemsOfType(_type);
        ManagerUI.GetPanel<PanelInventory>().LockUseAllItemsOfType(type);
        _type = type;
        _icon.sprite = Content.GetIcon(type.ToString());
        _cooldown = seconds;

        StopAllCoroutines();
        StartCoroutine(StartCooldownCoroutine(type));
    }

    private IEnumerator StartCooldownCoroutine(ItemType type)
    {
        UpdateCounter();

        // Counts in whole seconds: with 3 the counter shows 3s, 2s, 1s, 0s over about three
        // seconds; with 0 or less it shows once, then unlocks and hides at once.
        while(_cooldown > 0)
        {
            yield return new WaitForSeconds(1);
            _cooldown--;
            UpdateCounter();
        }
        // Unlocks the type captured for this run rather than the shared _type.
        ManagerUI.GetPanel<PanelInventory>().UnlockUseAllItemsOfType(type);
        SetActive(false);
    }

    private void UpdateCounter()
    {
        _counter.text = _cooldown + "s";
    }

    private void SetActive(bool state)
    {
        gameObject.SetActive(state);
    }
}
