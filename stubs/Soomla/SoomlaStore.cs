// Stand-in for Soomla.Store.SoomlaStore (Soomla Store): a billing service that no market answers, so nothing is
// ever bought or restored; only a test's own call of a StoreEvents delegate reports a purchase.
using UnityEngine;

namespace Soomla.Store
{
    public static class SoomlaStore
    {
        public static bool Initialized;
        public static bool IabServiceStarted;

        public static bool Initialize(IStoreAssets storeAssets)
        {
            StoreInfo.SetStoreAssets(storeAssets);
            Initialized = true;
            Debug.Log("SoomlaStore: initialized with " + StoreInfo.CurrencyPacks.Count + " currency packs");
            StoreEvents.OnSoomlaStoreInitialized?.Invoke();
            return true;
        }

        public static void StartIabServiceInBg()
        {
            IabServiceStarted = true;
            StoreEvents.OnIabServiceStarted?.Invoke();
        }

        /// <summary>Restores nothing: raises started, then finished with success.</summary>
        public static void RestoreTransactions()
        {
            Debug.Log("SoomlaStore: restore transactions (nothing to restore)");
            StoreEvents.OnRestoreTransactionsStarted?.Invoke();
            StoreEvents.OnRestoreTransactionsFinished?.Invoke(true);
        }

        /// <summary>Also resets StoreInfo and StoreEvents.</summary>
        internal static void ResetState()
        {
            Initialized = false;
            IabServiceStarted = false;
            StoreInfo.ResetState();
            StoreEvents.ResetState();
        }
    }
}
