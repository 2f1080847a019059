/*
 * A panel that shows a dragged item's icon at the pointer. SetDragItem with a sprite shows it and
 * moves it to the input position, and with null hides it. itemIsDrag reports whether it is
 * currently shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelDrag : Panel
{
    public bool itemIsDrag
    {
        get
        {
            return mDragItem.gameObject.activeInHierarchy;
        }
    }

    private RectTransform mDragItem;
    private Image mDragIcon;
    private Camera mCameraUI;

    public override void Awake()
    {
        base.Awake();
        mDragItem = GetComponent<RectTransform>();

        // Runs before mDragIcon and mCameraUI are set, which works because the null branch touches
        // neither.
        SetDragItem(null);

        mDragIcon = transform.Find("Icon").GetComponent<Image>();

        mCameraUI = GameObject.Find("CameraUI").GetComponent<Camera>();

    }

    public void SetDragItem(Sprite icon)
    {
        if (icon == null)
        {
            mDragItem.gameObject.SetActive(false);
        }
        else
        {
            mDragItem.gameObject.SetActive(true);
            mDragIcon.sprite = icon;
            mDragIcon.SetNativeSize();
            // Pointer goes from screen to 0..1 viewport coordinates, then is scaled by the canvas
            // size; e.g. x 0.5 on an 800-wide canvas gives anchoredPosition x 400.
            var viewport = mCameraUI.ScreenToViewportPoint(GameInput.InputPosition());
            RectTransform canvas = ManagerUI.Canvas.GetComponent<RectTransform>();
            mDragItem.anchoredPosition = new Vector2(canvas.rect.width * viewport.x, canvas.rect.height * viewport.y);
        }
     }
}
