// Stand-in for Soomla.Store.StoreInfo (Soomla Store): the items of the initialised store.
using System.Collections.Generic;

namespace Soomla.Store
{
    public static class StoreInfo
    {
        public static List<VirtualCurrencyPack> CurrencyPacks = new List<VirtualCurrencyPack>();
        public static List<VirtualGood> Goods = new List<VirtualGood>();

        /// <summary>The item sold under this market product id; throws VirtualItemNotFoundException if none.</summary>
        public static PurchasableVirtualItem GetPurchasableItemWithProductId(string productId)
        {
            foreach (PurchasableVirtualItem item in Purchasables())
                if (item.PurchaseType is PurchaseWithMarket market && market.MarketItem.ProductId == productId) return item;
            throw new VirtualItemNotFoundException("ProductId", productId);
        }

        /// <summary>
        /// Reads only the currency packs and goods, while Soomla's StoreInfo also keeps the
        /// currencies and categories.
        /// </summary>
        internal static void SetStoreAssets(IStoreAssets assets)
        {
            ResetState();
            CurrencyPacks.AddRange(assets.GetCurrencyPacks());
            Goods.AddRange(assets.GetGoods());
        }

        internal static void ResetState()
        {
            CurrencyPacks.Clear();
            Goods.Clear();
        }

        static IEnumerable<PurchasableVirtualItem> Purchasables()
        {
            foreach (VirtualCurrencyPack pack in CurrencyPacks) yield return pack;
            foreach (VirtualGood good in Goods) yield return good;
        }
    }
}
