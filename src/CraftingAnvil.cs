/*
 * A click on the anvil that is not over UI opens the crafting panel on the left, with the
 * inventory linked beside it.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class CraftingAnvil : MonoBehaviour
{
    public void OnMouseUp()
    {
        if (GameInput.IsOverUI()) { return; }
        ManagerUI.GetPanel<PanelCrafting>().SetPosition(new Vector2(-270, -10));
        ManagerUI.GetPanel<PanelCrafting>().Show();
        ManagerUI.GetPanel<PanelInventory>().Show(ManagerUI.GetPanel<PanelCrafting>(), new Vector2(320, -10));
    }
}
