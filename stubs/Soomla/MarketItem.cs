// Stand-in for Soomla.Store.MarketItem (Soomla Store): a market product. No market answers here, so the
// market's price and currency stay empty.
namespace Soomla.Store
{
    public class MarketItem
    {
        public string ProductId;
        public double Price;
        public string MarketPriceAndCurrency = "";
        public string MarketCurrencyCode = "";

        public MarketItem(string productId, double price)
        {
            ProductId = productId;
            Price = price;
        }
    }
}
