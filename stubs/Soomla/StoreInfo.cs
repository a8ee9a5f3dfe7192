// Stand-in for Soomla.Store.StoreInfo (Soomla Store): the items of the initialised store.
using System.Collections.Generic;

namespace Soomla.Store
{
    public static class StoreInfo
    {
        public static List<VirtualCurrency> Currencies = new List<VirtualCurrency>();
        public static List<VirtualCurrencyPack> CurrencyPacks = new List<VirtualCurrencyPack>();
        public static List<VirtualGood> Goods = new List<VirtualGood>();
        public static List<VirtualCategory> Categories = new List<VirtualCategory>();

        /// <summary>The item sold under this market product id; throws VirtualItemNotFoundException if none.</summary>
        public static PurchasableVirtualItem GetPurchasableItemWithProductId(string productId)
        {
            foreach (PurchasableVirtualItem item in Purchasables())
                if (item.PurchaseType is PurchaseWithMarket market && market.MarketItem.ProductId == productId) return item;
            throw new VirtualItemNotFoundException("ProductId", productId);
        }

        public static VirtualItem GetItemByItemId(string itemId)
        {
            foreach (VirtualCurrency currency in Currencies) if (currency.ItemId == itemId) return currency;
            foreach (PurchasableVirtualItem item in Purchasables()) if (item.ItemId == itemId) return item;
            throw new VirtualItemNotFoundException("ItemId", itemId);
        }

        internal static void SetStoreAssets(IStoreAssets assets)
        {
            ResetState();
            Currencies.AddRange(assets.GetCurrencies());
            CurrencyPacks.AddRange(assets.GetCurrencyPacks());
            Goods.AddRange(assets.GetGoods());
            Categories.AddRange(assets.GetCategories());
        }

        internal static void ResetState()
        {
            Currencies.Clear();
            CurrencyPacks.Clear();
            Goods.Clear();
            Categories.Clear();
        }

        static IEnumerable<PurchasableVirtualItem> Purchasables()
        {
            foreach (VirtualCurrencyPack pack in CurrencyPacks) yield return pack;
            foreach (VirtualGood good in Goods) yield return good;
        }
    }
}
