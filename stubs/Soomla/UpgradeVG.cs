// Stand-in for Soomla.Store.UpgradeVG (Soomla Store): one level of an upgradable good.
namespace Soomla.Store
{
    public class UpgradeVG : LifetimeVG
    {
        public string GoodItemId;
        public string NextItemId;
        public string PrevItemId;

        public UpgradeVG(string goodItemId, string nextItemId, string prevItemId, string name, string description,
            string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType)
        {
            GoodItemId = goodItemId;
            NextItemId = nextItemId;
            PrevItemId = prevItemId;
        }
    }
}
