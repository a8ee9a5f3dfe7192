using UnityEngine;
using System.Collections.Generic;
using Soomla;
using Soomla.Store;

namespace Soomla.Store
{
    /// <summary>
    /// This class defines our game's economy, which includes virtual goods, virtual currencies
    /// and currency packs, virtual categories.
    /// </summary>
    public class SoomlaStoreAssets : IStoreAssets
    {
        /// <summary>
        /// Raise this number whenever currencies, packs or prices change, so Soomla rebuilds its
        /// stored copy of these assets.
        /// </summary>
        public int GetVersion()
        {
            return 1;
        }

        /** Static Final Members **/



        public const string BUY_STARS_0_ID = "escape8.buyhint.0";
        /// <summary>
        /// This ID ties the currency to its packs, and each pack constant also serves as its market
        /// product ID.
        /// </summary>
        public const string STARS_VIRTUAL_CURRENCY_ID = "stars.virtual.currency";

        public const string BUY_STARS_1_ID = "escape8.buyhint.1";

        public const string BUY_STARS_2_ID = "escape8.buyhint.2";

        public const string BUY_STARS_3_ID = "escape8.buyhint.3";

        public const string BUY_STARS_4_ID = "escape8.buyhint.4";

        public const string BUY_STARS_5_ID = "escape8.buyhint.5";

        /** Virtual Currencies **/

        public static VirtualCurrency STARS_VC = new VirtualCurrency(
            "Stars",                                    // Name
            "Use Stars to unlock Hints",                   // Description
            STARS_VIRTUAL_CURRENCY_ID                       // Item ID
        );


        /** Virtual Currency Packs **/

        // Virtual currency packs are amounts of virtual currency you can buy with real money

        public static VirtualCurrencyPack BUY_STARS_0 = new VirtualCurrencyPack(
            "Get 10 Stars!",   // Name
            "Get 10 new stars for hints",   // Description
            BUY_STARS_0_ID,                  // Item ID
            10,                              // Currency amount
            STARS_VC.ItemId,                        // Currency ID - The virtual currency defined above
            new PurchaseWithMarket(BUY_STARS_0_ID, 1.99)


        );
        /// <summary>
        /// Per-star price falls with pack size, for example 1.99/10 ≈ 0.20 per star here against
        /// 34.99/300 ≈ 0.12 for pack 4.
        /// </summary>
        public static VirtualCurrencyPack BUY_STARS_1 = new VirtualCurrencyPack(
            "Get 30 Stars!",   // Name
            "Get 30 new stars for hints",   // Description
            BUY_STARS_1_ID,                  // Item ID
            30,                              // Currency amount
            STARS_VC.ItemId,                        // Currency ID - The virtual currency defined above
            new PurchaseWithMarket(BUY_STARS_1_ID, 4.99)


        );
        public static VirtualCurrencyPack BUY_STARS_2 = new VirtualCurrencyPack(
            "Get 50 Stars!",   // Name
            "Get 50 new stars for hints",   // Description
            BUY_STARS_2_ID,                  // Item ID
            50,                              // Currency amount
            STARS_VC.ItemId,                        // Currency ID - The virtual currency defined above
            new PurchaseWithMarket(BUY_STARS_2_ID, 7.99)


        );
        public static VirtualCurrencyPack BUY_STARS_3 = new VirtualCurrencyPack(
            "Get 100 Stars!",   // Name
             "Get 100 new stars for hints",   // Description
            BUY_STARS_3_ID,                  // Item ID
            100,                              // Currency amount
            STARS_VC.ItemId,                        // Currency ID - The virtual currency defined above
            new PurchaseWithMarket(BUY_STARS_3_ID, 13.99)


        );
        public static VirtualCurrencyPack BUY_STARS_4 = new VirtualCurrencyPack(
            "Get 300 Stars!",   // Name
             "Get 300 new stars for hints",   // Description
            BUY_STARS_4_ID,                  // Item ID
            300,                              // Currency amount
            STARS_VC.ItemId,                        // Currency ID - The virtual currency defined above
            new PurchaseWithMarket(BUY_STARS_4_ID, 34.99)


        );
        /// <summary>
        /// Pack 5 is the smallest (5 stars for 0.99) despite its last index, so list order is not
        /// size order.
        /// </summary>
        public static VirtualCurrencyPack BUY_STARS_5 = new VirtualCurrencyPack(
            "Get 5 Stars!",   // Name
             "Get 5 new stars for hints",   // Description
            BUY_STARS_5_ID,                  // Item ID
            5,                              // Currency amount
            STARS_VC.ItemId,                        // Currency ID - The virtual currency defined above
            new PurchaseWithMarket(BUY_STARS_5_ID, 0.99)


        );

        /** Categories **/

        // The purpose that categories serve in your economy is to tell the 
        // Store where to put each virtual good when mapping out your economy
        // in the Store visual representation.
        //
        // A virtual good fits into a category based on it's ID.
        //
        // Each category has:
        // Category Name - For your reference (not player facing)
        // Category ID - For your reference, and for mapping
        // List<string> virtual good ids - This list defines what virtual good belongs to this category
        public VirtualCurrency[] GetCurrencies()
        {
            return new VirtualCurrency[] { STARS_VC };
        }

        /// <summary>
        /// No virtual goods are defined, so stars here are only a balance.
        /// </summary>
        public VirtualGood[] GetGoods()
        {
            return new VirtualGood[] { };
        }

        public VirtualCurrencyPack[] GetCurrencyPacks()
        {
            // Every pack must appear here to be registered with the store.
            return new VirtualCurrencyPack[] { BUY_STARS_0, BUY_STARS_1, BUY_STARS_2, BUY_STARS_3, BUY_STARS_4, BUY_STARS_5 };
        }

        /// <summary>
        /// No categories are needed because there are no goods to group.
        /// </summary>
        public VirtualCategory[] GetCategories()
        {
            return new VirtualCategory[] { };
        }

    }
}
