using System;

/// <summary>
/// One item kind, as the item assets under Resources/Data/Items describe it.
/// </summary>
[Serializable]
public class ItemData
{
    public ItemType Type = ItemType.None;
    public TranslateState TypeName = TranslateState.None;
    public TranslateState Use = TranslateState.None;
    public SlotType Slot = SlotType.None;
    public int ReqLevel;
    public int Price;
    public HeroClassUseItemGroupType HeroUseClassType = HeroClassUseItemGroupType.None;
    public bool Stackable;
    public bool VisibleInItemShop;
    public bool VisibleInAlchemyShop;
    public bool VisibleInFarmShop;
    public bool VisibleInCraftShop;
}
