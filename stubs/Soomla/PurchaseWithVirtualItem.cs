// Stand-in for Soomla.Store.PurchaseWithVirtualItem (Soomla Store): paid with an amount of another item.
namespace Soomla.Store
{
    public class PurchaseWithVirtualItem : PurchaseType
    {
        public string TargetItemId;
        public int Amount;

        public PurchaseWithVirtualItem(string targetItemId, int amount)
        {
            TargetItemId = targetItemId;
            Amount = amount;
        }
    }
}
