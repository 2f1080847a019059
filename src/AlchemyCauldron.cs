/*
 * A click on the cauldron that is not over UI opens the alchemy panel on the left, with the
 * inventory linked beside it.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class AlchemyCauldron : MonoBehaviour 
{
    public void OnMouseUp()
    {
        if (GameInput.IsOverUI()) { return; }
        ManagerUI.GetPanel<PanelAlchemy>().SetPosition(new Vector2(-270, -10));
        ManagerUI.GetPanel<PanelAlchemy>().Show();
        ManagerUI.GetPanel<PanelInventory>().Show(ManagerUI.GetPanel<PanelAlchemy>(), new Vector2(320, -10));
    }
}
