/*
 * Inventory, equipment, crafting and shop slot that shows an item icon and stack count and handles
 * its own clicks and drags. A press records the pressed Item in mDragItem. Each drag frame hides
 * the slot's icon and hands the sprite to the drag panel. The release then restores the slot, adds
 * it to the sell list, or calls Change to move, stack or swap with the Item under the pointer. A
 * click opens a preview, asks to buy shop goods, and in the city treats a second click within 0.3
 * s as a double click that moves the item into the open alchemy or crafting panel.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections;

public class Item : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler, IPreview
{
    private RectTransform mRect;
    private Image mIcon;
    /// <summary>
    /// Placeholder art for an empty slot; it is shown whenever Data is null and a placeholder
    /// sprite is assigned.
    /// </summary>
    private Image mIconEmpty;
    private Button mButton;
    private Text mCount;

    [System.NonSerialized]
    public int DropChance;
    /// <summary>
    /// Marks a slot that holds a single item. Change never stacks into it and sends an item dragged
    /// out of it back to the inventory as one unit.
    /// </summary>
    public bool DropOnlyOne;

    /// <summary>
    /// Set on pointer down from the raycast hit and cleared at the end of a successful Change;
    /// OnDrag and OnPointerUp read it.
    /// </summary>
    private Item mDragItem;
    private Item mOverItem;

    /// <summary>
    /// True for 0.3 s after a click; a click while it is true counts as a double click.
    /// </summary>
    private bool _waitForSecondClick;

    public bool IsDraggable = true;
    public SlotType Slot = SlotType.None;
    public ItemData Data { get; set; }

    public bool IsCooldown { get; set; }

    /// <summary>
    /// Starts at 1 and is reset to 1 by SetEmpty, so an empty slot never keeps a stale count.
    /// </summary>
    [System.NonSerialized]
    public int Count = 1;

    #region Awake/Start

    /// <summary>
    /// Set can call this before Unity does, so it may run twice; removing listeners first keeps
    /// onClick registered once.
    /// </summary>
    private void Awake()
    {
        mRect = GetComponent<RectTransform>();
        mIcon = transform.Find("Icon").GetComponent<Image>();
        if (mIcon.sprite == null)
            mIcon.gameObject.SetActive(false);

        mIconEmpty = transform.Find("IconEmpty").GetComponent<Image>();
        if (mIconEmpty.sprite == null)
            mIconEmpty.gameObject.SetActive(false);

        mButton = GetComponent<Button>();

        mButton.onClick.RemoveAllListeners();
        mButton.onClick.AddListener(onClick);

        mButton.interactable = true;

        mCount = transform.Find("Count").GetComponent<Text>();
    }

    private void Start()
    {
        RefreshCount();
    }

    #endregion

    /// <summary>
    /// Changes only the icon and Data; callers set Count themselves, except that a null item in the
    /// sell list removes the slot through PanelBuy instead of emptying it.
    /// </summary>
    public void Set(ItemData data)
    {
        if (mIcon == null)
            Awake();

        if (data != null)
        {
            Data = data;

            mIcon.gameObject.SetActive(true);
            mIcon.sprite = Content.GetIcon(Data.Type.ToString());

            mIcon.SetNativeSize();//sets sprite size

            if (mIconEmpty.sprite != null)
                mIconEmpty.gameObject.SetActive(false);
        }
        else
        {
            if (InsideSellViewport == false)
                SetEmpty();
            else ManagerUI.GetPanel<PanelBuy>().RemoveSellItem(this);
        }

        RefreshCount();
    }

    public void AddCount(int count)
    {
        // No upper bound here; MaxStack is enforced only when Change merges stacks.
        Count += count;
        RefreshCount();
    }

    public void RefreshCount()
    {
        // The number shows only for stacks of two or more, so a single item shows just its icon.
        mCount.gameObject.SetActive(Count > 1);
        mCount.text = Count.ToString();
    }

    public void SetEmpty()
    {
        Data = null;
        mIcon.gameObject.SetActive(false);
        mIcon.sprite = null;

        Count = 1;

        if (mIconEmpty.sprite != null)
            mIconEmpty.gameObject.SetActive(true);

        RefreshCount();
    }

    #region Events
    //Events

    public void OnDrag(PointerEventData eventData)
    {
        // Each check simply ignores the drag frame, leaving the slot as it was.
        if (IsDraggable == false)
            return;

        if (mDragItem.Data == null)
            return;

        if (Tutorial.Instance.CanDragItems == false)
            return;

        ManagerUI.GetPanel<PanelPreview>().HideSilent();
        ManagerUI.GetPanel<PanelRecipePreview>().HideSilent();
        
        // Runs every drag frame, so the slot looks empty while the sprite follows the pointer;
        // OnPointerUp must restore the icon and count if nothing moves.
        ManagerUI.GetPanel<PanelDrag>().SetDragItem(mDragItem.mIcon.sprite);
        mDragItem.mIcon.gameObject.SetActive(false);
        mCount.gameObject.SetActive(false);
        if (mIconEmpty.sprite != null)
            mIconEmpty.gameObject.SetActive(true);
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (IsDraggable == false)
            return;

        // Highlights the equipment slot matching the pressed item's slot type, so the player sees
        // where it can go.
        mDragItem = eventData.pointerCurrentRaycast.gameObject.GetComponent<Item>();
        if(mDragItem && mDragItem.Data != null && ManagerUI.GetPanel<PanelEquipment>() != null)
            ManagerUI.GetPanel<PanelEquipment>().SelectSlot(mDragItem.Data.Slot);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (IsDraggable == false)
            return;

        ManagerUI.GetPanel<PanelDrag>().SetDragItem(null);

        if (ManagerUI.GetPanel<PanelEquipment>() != null)
            ManagerUI.GetPanel<PanelEquipment>().DeselectSlots();

        // An empty source keeps its icon hidden and skips all drop handling.
        if (mDragItem.Data == null)
        {
            mDragItem.mIcon.gameObject.SetActive(false);
            return;
        }

        RaycastResult raycast = eventData.pointerCurrentRaycast;
        // Released over nothing, so the drag is cancelled and the slot is restored.
        if (raycast.gameObject == null)
        {
            // OnDrag hid the count and showed the placeholder, so both go back with the icon.
            RefreshCount();
            mDragItem.mIcon.gameObject.SetActive(true);
            if (mIconEmpty.sprite != null)
                mIconEmpty.gameObject.SetActive(false);
            return;
        }

        mOverItem = eventData.pointerCurrentRaycast.gameObject.GetComponent<Item>();

        bool sameObject = mDragItem == mOverItem;
        // Items whose grandparent is the sell viewport are excluded here and handled by the sell
        // branch below.
        if (mOverItem != null && sameObject == false && mOverItem.transform.parent.parent.name != "SellViewport")
        {
            if (mDragItem.Data.Slot != SlotType.None &&
               mDragItem.Data.Slot == mOverItem.Slot)
            {
                // A matching slot outside the equipment panel swaps without level or class checks.
                if (mOverItem.transform.IsChildOf(ManagerUI.GetPanel<PanelEquipment>().transform) == false)
                {
                    Change(mDragItem, mOverItem);
                }
                else
                {
                    // For example an item needing level 10 dragged onto a level 9 hero is restored
                    // and the TooLowLevel message is shown.
                    if (mDragItem.Data.ReqLevel <= Hero.Get(Team.Instance.ActiveHero).Level)
                    {
                        //class groups check
                        if (Hero.Get(Team.Instance.ActiveHero).mData.CanUseItemClassGroupType(mDragItem.Data.HeroUseClassType))
                        {
                            Change(mDragItem, mOverItem);
                        }
                        else
                        {
                            RefreshCount();
                            mDragItem.mIcon.gameObject.SetActive(true);
                            if (mIconEmpty.sprite != null)
                                mIconEmpty.gameObject.SetActive(false);
                            //not hero's class item
                            ManagerUI.GetPanel<PanelInfo>().Set(Language.GetString(TranslateState.InvalidItemClassGroup));
                            ManagerUI.GetPanel<PanelInfo>().Show();
                        }
                    }
                    else
                    {
                        RefreshCount();
                        mDragItem.mIcon.gameObject.SetActive(true);
                        if (mIconEmpty.sprite != null)
                            mIconEmpty.gameObject.SetActive(false);
                        //too low level
                        ManagerUI.GetPanel<PanelInfo>().Set(Language.GetString(TranslateState.TooLowLevel));
                        ManagerUI.GetPanel<PanelInfo>().Show();
                    }
                }
            }
			else if (mOverItem.Slot == SlotType.None)
			{
				Change (mDragItem, mOverItem);
			}
            else
            {
                RefreshCount();
                mDragItem.mIcon.gameObject.SetActive(true);
                if (mIconEmpty.sprite != null)
                    mIconEmpty.gameObject.SetActive(false);
            }

        }
        else
        {
            // Dropping onto the sell viewport itself or onto an item already in it adds the source
            // to the sell list.
            if(raycast.gameObject.name == "SellViewport" || 
            (mOverItem != null && mOverItem.InsideSellViewport))
            {
                if (mDragItem.InsideSellViewport == false)
                {
                    ManagerUI.GetPanel<PanelBuy>().AddSellItem(this);
                    return;
                }
            }

            RefreshCount();
            mDragItem.mIcon.gameObject.SetActive(true);
            if (mIconEmpty.sprite != null)
                mIconEmpty.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// True when the slot's grandparent is the object named SellViewport, the same test the drop
    /// handling uses.
    /// </summary>
    public bool InsideSellViewport => transform.parent.parent.name == "SellViewport";

    #endregion

    /// <summary>
    /// Resolves a drop of drag onto over. Mismatched slot types abort, single-item slots get their
    /// own rules, same stackable types merge up to MaxStack, and anything else swaps data and
    /// counts.
    /// </summary>
    private void Change(Item drag, Item over)
    {
        if (Tutorial.Instance.CanDragItems == false)
            return;

        Audio.PlayOneTime(SoundType.item_equipment);

        // Items are only exchanged when both carry the same slot type; otherwise the dragged icon
        // is simply shown again.
        if (over.Data != null && over.Data.Slot != drag.Data.Slot)
        {
            drag.mIcon.gameObject.SetActive(true);
            RefreshCount();

            return;
        }

        ////change to other item, count of that item is always 1
        if (drag.DropOnlyOne)
        {
            drag.mIcon.gameObject.SetActive(true);

            // Dragging between two single-item slots does nothing; otherwise the one item goes
            // back into the inventory and the slot empties.
            if (over.DropOnlyOne == false)
            {
                ManagerUI.GetPanel<PanelInventory>().AddItem(drag.Data.Type, 1);
                drag.SetEmpty();
            }

            return;
        }

        //change to drop one item, count of drop one item is always 1
        if (over.DropOnlyOne)
        {
            drag.mIcon.gameObject.SetActive(true);

            // Only an empty single-item slot takes anything; an occupied one leaves both slots
            // unchanged.
            if (over.Data == null)
            {
                over.Set(drag.Data);

                over.Count = 1;
                // For example a stack of 5 leaves 4 behind and puts 1 in the target; a stack of 1
                // drops to 0 and the source is emptied.
                drag.Count--;

                if (drag.Count < 1)
                    drag.SetEmpty();

                mDragItem = null;
                mOverItem = null;
            }

            RefreshCount();
            return;
        }



        ItemData temp = drag.Data;
        int tempCount = drag.Count;

        if (over.Data != null && drag.Data.Type == over.Data.Type && over.Data.Stackable)
        {
            // Room left in the target stack. With MaxStack 20 as an example, a target of 15 and a
            // drag of 8 give room 5, so the target becomes 20 and 3 stay behind.
            int count = PanelInventory.MaxStack - over.Count;

            if (drag.Count <= count)
            {
                over.Count += drag.Count;
                over.RefreshCount();

                drag.SetEmpty();

            }
            else if (over.Count < PanelInventory.MaxStack)
            {
                over.Count = PanelInventory.MaxStack;
                drag.Count = (drag.Count - count);

                drag.mIcon.gameObject.SetActive(true);
            }
            else
            {
                drag.mIcon.gameObject.SetActive(true);
            }

            over.RefreshCount();
            drag.RefreshCount();
        }
        else
        {
            // temp keeps drag's data because drag.Set overwrites it before over is set. Set(null)
            // empties a slot and resets its count to 1.
            drag.Count = over.Count;
            over.Count = tempCount;

            drag.Set(over.Data);
            over.Set(temp);
        }

        // Cleared so a later release cannot reuse the finished pair.
        mDragItem = null;
        mOverItem = null;
    }


    /// <summary>
    /// In the world scene this shows the preview with a drop chance. Elsewhere it shows a recipe
    /// preview for items used as a recipe in any combination list and the plain preview otherwise,
    /// then handles shop and double-click actions.
    /// </summary>
    public void onClick()
    {
        if (Data == null)
            return;

		bool VisibleDropChance = Player.CurrentScene == "World";
		ManagerUI.GetPanel<PanelPreview>().SetDropChanceTextActive (VisibleDropChance);

        if (VisibleDropChance == true)
        {
            ManagerUI.GetPanel<PanelPreview>().ShowSilent();
            ManagerUI.GetPanel<PanelPreview>().Set(mRect, Data,
                Data.Use == TranslateState.FarmingUse, IsCooldown == true, Count);
			ManagerUI.GetPanel<PanelPreview>().SetDropChanceTextValue (this);
        }
        else
        { 
            if (Content.CombinationsAlchemy.List.Find(i => i.Recipe == Data.Type) != null ||
               Content.CombinationsCrafting.List.Find(i => i.Recipe == Data.Type) != null)
            {
                ManagerUI.GetPanel<PanelRecipePreview>().Show();
                ManagerUI.GetPanel<PanelRecipePreview>().Set(mRect, Data, false);
            }
            else
            {
                ManagerUI.GetPanel<PanelPreview>().ShowSilent();
                ManagerUI.GetPanel<PanelPreview>().Set(mRect, Data,
                    Data.Use == TranslateState.FarmingUse, IsCooldown == true, Count);
            }

            // Stores this slot's position among its siblings as the selected inventory index.
            PanelInventory.SelectedIndex = mRect.GetSiblingIndex();

            // A shop's goods are bought, not taken: a click asks to buy one.
            if (transform.IsChildOf(ManagerUI.GetPanel<PanelBuy>().transform.Find("Shop")))
                ManagerUI.GetPanel<PanelBuy>().AskBuy(Data);

            //double click - add to alchemy slot
            if (Player.CurrentScene == "City")
            {
                // The first click opens the 0.3 s window; a second click inside it, from an
                // inventory slot, moves the item into the open panel.
                if (_waitForSecondClick == false)
                    StartCoroutine(WaitForDoubleClickCoroutine());
                else
                    if (transform.IsChildOf(ManagerUI.GetPanel<PanelInventory>().transform))
                {
                    if (ManagerUI.GetPanel<PanelAlchemy>().gameObject.activeInHierarchy == true)
                    {
                        //add recipe to panel alchemy
                        if (Data.Slot == SlotType.Alchemy)
                        {
                            // Uses the first empty slot and does nothing when all slots are taken.
                            Item slot = ManagerUI.GetPanel<PanelAlchemy>().GetItemSlotWhenEmpty();
                            if (slot != null)
                                Change(this, slot);
                        }
                        //add component to panel alchemy
                        else if (Data.Slot == SlotType.AlchemyRecipe)
                        {
                            // Goes through Change, so an item already in the recipe slot is
                            // stacked or swapped by the usual rules.
                            Change(this, ManagerUI.GetPanel<PanelAlchemy>().GetRecipeItem());
                        }
                    }
                    else if (ManagerUI.GetPanel<PanelCrafting>().gameObject.activeInHierarchy == true)
                    {
                        //add recipe to panel crafting
                        if (Data.Slot == SlotType.Craft)
                        {
                            Item slot = ManagerUI.GetPanel<PanelCrafting>().GetItemSlotWhenEmpty();
                            if (slot != null)
                                Change(this, slot);
                        }
                        //add component to panel crafting
                        else if (Data.Slot == SlotType.CraftRecipe)
                        {
                            Change(this, ManagerUI.GetPanel<PanelCrafting>().GetRecipeItem());
                        }
                    }
                    else if (ManagerUI.GetPanel<PanelEquipment>().gameObject.activeInHierarchy)
                    {
                        Debug.Log("Equipment");
                    }
                }
            }
        }
    }

    /// <summary>
    /// Started only by onClick; it holds the double-click window open for 0.3 s.
    /// </summary>
    public IEnumerator WaitForDoubleClickCoroutine()
    {
        _waitForSecondClick = true;

        yield return new WaitForSeconds(0.3f);
        _waitForSecondClick = false;
    }
}
