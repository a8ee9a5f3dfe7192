/*
 * Keeps one store listener alive across scenes, starts the Soomla store and reacts to its events.
 * The first instance to wake subscribes its handlers to the static StoreEvents and survives scene
 * loads, while later copies destroy themselves without subscribing, so no second set of handlers
 * is added. Market purchases are reported to GameAnalytics as business events. Completed hint
 * purchases spawn a mote effect through a PlayMaker prefab, and a cancelled market purchase
 * triggers a transaction restore.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameAnalyticsSDK;
using Soomla;
using Soomla.Store;

namespace Soomla.Store
{
	public class SoomlaEventHandler : MonoBehaviour
	{
		private static SoomlaEventHandler
			instance = null;
		
		private void Awake ()
		{
			if (instance == null) {
				instance = this;
				SubscribeToSoomlaEvents ();
				// A copy of this object placed in a later scene finds instance already set and is
				// destroyed instead.
				DontDestroyOnLoad (gameObject);
			} else
				Destroy (gameObject);
		}
		
		// Use this for initialization
		void Start ()
		{
			// Initialize the SoomlaStore and refresh market items information
			// (call this in the Start() function to give SoomlaEventHandler
			// time to subscribe to the SoomlaStore events)
			SoomlaStore.Initialize (new SoomlaStoreAssets ());
			
			SoomlaStore.StartIabServiceInBg();
		}

		private void SubscribeToSoomlaEvents ()
		{
			Debug.Log ("Soomla event handler subscribing to events");
			StoreEvents.OnMarketPurchase += new Action<PurchasableVirtualItem, string, Dictionary<string, string>>(onMarketPurchase);
            StoreEvents.OnMarketRefund += new Action<PurchasableVirtualItem>(onMarketRefund);
			StoreEvents.OnItemPurchased += new Action<PurchasableVirtualItem, string>(onItemPurchased);
			StoreEvents.OnGoodEquipped += new Action<EquippableVG>(onGoodEquipped);
			StoreEvents.OnGoodUnEquipped += new Action<EquippableVG>(onGoodUnequipped);
			StoreEvents.OnGoodUpgrade += new Action<VirtualGood, UpgradeVG>(onGoodUpgrade);
          	StoreEvents.OnBillingSupported += new StoreEvents.Action(onBillingSupported);
            StoreEvents.OnBillingNotSupported += new StoreEvents.Action(onBillingNotSupported);
			StoreEvents.OnMarketPurchaseStarted += new Action<PurchasableVirtualItem>(onMarketPurchaseStarted);
			StoreEvents.OnItemPurchaseStarted += new Action<PurchasableVirtualItem>(onItemPurchaseStarted);
			StoreEvents.OnCurrencyBalanceChanged += new Action<VirtualCurrency, int, int>(onCurrencyBalanceChanged);
			StoreEvents.OnGoodBalanceChanged += new Action<VirtualGood, int, int>(onGoodBalanceChanged);
			StoreEvents.OnMarketPurchaseCancelled += new Action<PurchasableVirtualItem>(onMarketPurchaseCancelled);
            StoreEvents.OnMarketPurchaseDeferred += new Action<PurchasableVirtualItem, string>(onMarketPurchaseDeferred); 
			StoreEvents.OnRestoreTransactionsStarted += new StoreEvents.Action(onRestoreTransactionsStarted);
			StoreEvents.OnRestoreTransactionsFinished += new Action<bool>(onRestoreTransactionsFinished);
			StoreEvents.OnSoomlaStoreInitialized += new StoreEvents.Action(onSoomlaStoreInitialized);
			StoreEvents.OnUnexpectedStoreError += new Action<int>(onUnexpectedStoreError);
            StoreEvents.OnVerificationStarted += new Action<PurchasableVirtualItem>(onVerificationStarted);
			StoreEvents.OnIabServiceStarted += new StoreEvents.Action(onIabServiceStarted);
			StoreEvents.OnIabServiceStopped += new StoreEvents.Action(onIabServiceStopped);
		}

		public void onUnexpectedStoreError (int errorCode)
		{
			// Store errors are only logged under the SoomlaEventHandler tag; nothing retries or
			// informs the player.
			SoomlaUtils.LogError ("SoomlaEventHandler", ("error with code: " + errorCode));
		}

		public void onMarketPurchase(PurchasableVirtualItem pvi, string payload, Dictionary<string, string> extra)
		{
			var purchaseWithMarket = pvi.PurchaseType as PurchaseWithMarket;
			if(purchaseWithMarket != null)
			{
				var marketItem = purchaseWithMarket.MarketItem;
				if (Application.platform == RuntimePlatform.IPhonePlayer)
				{
					// The price is scaled by 100 and truncated to an int, so a price of 2 reports
					// 200 in the item's currency code; the item id is passed as both item type and
					// item id.
					GameAnalytics.NewBusinessEvent(marketItem.MarketCurrencyCode, (int)(marketItem.Price*100), pvi.ItemId, pvi.ItemId, "cart");
				}
				else if (Application.platform == RuntimePlatform.Android)
				{
					string originalJson, signature;
					// On Android the event is sent only when the purchase extras hold both an
					// "originalJson" and a "signature" entry, and on any other platform nothing is
					// sent.
					if (extra.TryGetValue("originalJson", out originalJson) && extra.TryGetValue("signature", out signature))
					{
                        GameAnalytics.NewBusinessEvent(marketItem.MarketCurrencyCode, (int)(marketItem.Price * 100), pvi.ItemId, pvi.ItemId, "cart");
                    }
				}
			}
        }

        public void onMarketRefund(PurchasableVirtualItem pvi)
		{
		}

		public void onItemPurchased (PurchasableVirtualItem pvi, string payload)
		{
			// Every item purchase, hint or not, is first sent to GameAnalytics as a design event
			// named "Purchased:" followed by the item id.
			GameAnalytics.NewDesignEvent("Purchased:" + pvi.ItemId);
			Debug.Log("OnItemPurchased: " + pvi.ItemId);
			// Only the six hint product ids spawn motes, with counts 10, 30, 50, 100, 300 and 5
			// for suffixes 0 to 5; any other item gets only the analytics event and the log line.
			if (pvi.ItemId.Equals("escape8.buyhint.0"))
			{
				CreateSpawnMoteFX(10);

			}else if (pvi.ItemId.Equals("escape8.buyhint.1"))
			{
				CreateSpawnMoteFX(30);

			}else if (pvi.ItemId.Equals("escape8.buyhint.2"))
			{
				CreateSpawnMoteFX(50);

			}else if (pvi.ItemId.Equals("escape8.buyhint.3"))
			{
				CreateSpawnMoteFX(100);

			}else if (pvi.ItemId.Equals("escape8.buyhint.4"))
			{
				CreateSpawnMoteFX(300);
				
			}else if (pvi.ItemId.Equals("escape8.buyhint.5"))
			{
				CreateSpawnMoteFX(5);
			}
		}
		public GameObject masterMoteSpawner;
		private void CreateSpawnMoteFX(int motes)
		{
			Debug.Log("Creating spawn mote: " + motes);
			// Each call makes a fresh copy of the object in the public masterMoteSpawner field,
			// and the count is written to its FSM variable before "activate" so the FSM reads the
			// new value.
			GameObject moteSpawner = Instantiate(masterMoteSpawner) as GameObject;
			moteSpawner.GetComponent<PlayMakerFSM>().FsmVariables.GetFsmInt("motesToSpawn").Value = motes;
			moteSpawner.GetComponent<PlayMakerFSM>().SendEvent("activate");

		}

		/// <summary>
		/// This handler and those after it, apart from the cancelled-purchase one, are empty: they
		/// are subscribed but take no action.
		/// </summary>
		public void onGoodEquipped (EquippableVG good)
		{
		}
		
		public void onGoodUnequipped (EquippableVG good)
		{
		}
		
		public void onGoodUpgrade (VirtualGood good, UpgradeVG currentUpgrade)
		{
		}
		
		public void onBillingSupported ()
		{
		}
		
		public void onBillingNotSupported ()
		{

		}
		public void onMarketPurchaseStarted(PurchasableVirtualItem pvi)
		{
		}

		public void onItemPurchaseStarted(PurchasableVirtualItem pvi)
		{

		}

		public void onMarketPurchaseCancelled (PurchasableVirtualItem pvi)
		{
			// Cancelling a market purchase makes the store restore past transactions.
			SoomlaStore.RestoreTransactions();
		}

		public void onMarketPurchaseDeferred(PurchasableVirtualItem pvi, string payload)
		{
			
		}
		
		public void onCurrencyBalanceChanged (VirtualCurrency virtualCurrency, int balance, int amountAdded)
		{
		}
		
		public void onGoodBalanceChanged (VirtualGood good, int balance, int amountAdded)
		{
		}
		
		public void onRestoreTransactionsStarted ()
		{
		}
		
		public void onRestoreTransactionsFinished (bool success)
		{
		}
		public void onVerificationStarted(PurchasableVirtualItem pvi)
		{
			
		}
		
		
		public void onSoomlaStoreInitialized ()
		{
			
		}

		public void onIabServiceStarted()
		{

		}
		
		public void onIabServiceStopped()
		{

		}
	}
}
