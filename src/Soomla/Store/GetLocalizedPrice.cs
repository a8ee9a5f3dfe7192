using UnityEngine;

namespace Soomla.Store{
	public class GetLocalizedPrice : MonoBehaviour {	
		public string productID;

		// Use this for initialization
		void Start () {
			try{
				// The label shows the store's price string only when it is non-empty and in USD.
				// Any other currency shows the localized "BUY" text instead.
				PurchasableVirtualItem pvi = StoreInfo.GetPurchasableItemWithProductId(productID);
				MarketItem marketItem = ((PurchaseWithMarket)pvi.PurchaseType).MarketItem;
				string priceString = marketItem.MarketPriceAndCurrency;
				if(string.IsNullOrEmpty(priceString) || !marketItem.MarketCurrencyCode.Equals("USD")) //nothing loaded or the currency is not USD
				{
					Debug.Log("Null string or not USD: " + marketItem.MarketCurrencyCode);
					GetComponent<TMPro.TextMeshPro>().text = I2.Loc.ScriptLocalization.Get("Sheet1/BUYHINT_BUY"); //this will show "BUY" instead of a price tag like $ or 0 or nothing
				}
				else
				{
					Debug.Log("String is: " + priceString + "currency code: " + marketItem.MarketCurrencyCode);
					GetComponent<TMPro.TextMeshPro>().text = priceString;
				}
			}catch(VirtualItemNotFoundException exception)
			{
				// An unknown product id leaves the label text unchanged.
				Debug.Log("Get Localized Item Exception: " + exception); 
			}
			
			
		}
	}
}
