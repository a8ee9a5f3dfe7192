// Stand-in for Soomla.Store.SingleUseVG (Soomla Store).
namespace Soomla.Store
{
    public class SingleUseVG : VirtualGood
    {
        public SingleUseVG(string name, string description, string itemId, PurchaseType purchaseType)
            : base(name, description, itemId, purchaseType) { }
    }
}
