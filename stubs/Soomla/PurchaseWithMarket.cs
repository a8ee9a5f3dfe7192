// Stand-in for Soomla.Store.PurchaseWithMarket (Soomla Store): paid with money through the market.
namespace Soomla.Store
{
    public class PurchaseWithMarket : PurchaseType
    {
        public MarketItem MarketItem;

        public PurchaseWithMarket(string productId, double price)
        {
            MarketItem = new MarketItem(productId, price);
        }
    }
}
