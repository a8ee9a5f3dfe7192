// Stand-in for Soomla.Store.PurchasableVirtualItem (Soomla Store): an item bought with money or another item.
namespace Soomla.Store
{
    public abstract class PurchasableVirtualItem : VirtualItem
    {
        public PurchaseType PurchaseType;

        protected PurchasableVirtualItem(string name, string description, string itemId, PurchaseType purchaseType)
            : base(name, description, itemId)
        {
            PurchaseType = purchaseType;
        }
    }
}
