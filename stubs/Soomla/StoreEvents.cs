// Stand-in for Soomla.Store.StoreEvents (Soomla Store): the store's callbacks, as public static delegate fields
// so a test can raise them (e.g. StoreEvents.OnItemPurchased(item, "") to report a purchase).
using System.Collections.Generic;

namespace Soomla.Store
{
    public class StoreEvents
    {
        public delegate void Action();

        public static System.Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase;
        public static System.Action<PurchasableVirtualItem> OnMarketRefund;
        public static System.Action<PurchasableVirtualItem, string> OnItemPurchased;
        public static System.Action<EquippableVG> OnGoodEquipped;
        public static System.Action<EquippableVG> OnGoodUnEquipped;
        public static System.Action<VirtualGood, UpgradeVG> OnGoodUpgrade;
        public static Action OnBillingSupported;
        public static Action OnBillingNotSupported;
        public static System.Action<PurchasableVirtualItem> OnMarketPurchaseStarted;
        public static System.Action<PurchasableVirtualItem> OnItemPurchaseStarted;
        public static System.Action<VirtualCurrency, int, int> OnCurrencyBalanceChanged;
        public static System.Action<VirtualGood, int, int> OnGoodBalanceChanged;
        public static System.Action<PurchasableVirtualItem> OnMarketPurchaseCancelled;
        public static System.Action<PurchasableVirtualItem, string> OnMarketPurchaseDeferred;
        public static Action OnRestoreTransactionsStarted;
        public static System.Action<bool> OnRestoreTransactionsFinished;
        public static Action OnSoomlaStoreInitialized;
        public static System.Action<int> OnUnexpectedStoreError;
        public static System.Action<PurchasableVirtualItem> OnVerificationStarted;
        public static Action OnIabServiceStarted;
        public static Action OnIabServiceStopped;

        /// <summary>
        /// Sets every public static field, here all delegates, to null, so raising one with no
        /// handler throws; Soomla's fields start as empty delegates.
        /// </summary>
        internal static void ResetState()
        {
            foreach (var field in typeof(StoreEvents).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
                field.SetValue(null, null);
        }
    }
}
