// Stand-in for Soomla.Store.EquippableVG (Soomla Store).
namespace Soomla.Store
{
    public class EquippableVG : LifetimeVG
    {
        /// <summary>
        /// Unlike Soomla, this constructor takes no equipping model.
        /// </summary>
        public EquippableVG(string name, string description, string itemId, PurchaseType purchaseType)
            : base(name, description, itemId, purchaseType) { }
    }
}
