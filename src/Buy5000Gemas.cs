/*
 * Shows the store price of the 5000-gem currency pack on a child label, and starts buying that
 * pack when the object is clicked. Start reads the price once, and a click passes the same item id
 * to the store.
 */
using UnityEngine;
using Soomla.Store;
using UnityEngine.UI;
using System.Collections;

public class Buy5000Gemas : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine(getItemDescription(SoomlaStoreAssets.PACK_5000_GEMAS.ItemId));
	}

	IEnumerator getItemDescription(string itemID)
	{
		Debug.Log("Fetching soomla item with id = " + itemID);

		// The casts assume the id names a currency pack bought through the market, so any other
		// item or purchase type throws here and the label keeps its old text.
		VirtualCurrencyPack _item = (VirtualCurrencyPack) StoreInfo.GetItemByItemId(itemID);
		Debug.Log("##########Title: " + ((PurchaseWithMarket) _item.PurchaseType).MarketItem.MarketTitle);
		Debug.Log("##########Desc: " + ((PurchaseWithMarket) _item.PurchaseType).MarketItem.MarketDescription);
		Debug.Log("##########Price: " + ((PurchaseWithMarket) _item.PurchaseType).MarketItem.MarketPriceAndCurrency);

		var price = ((PurchaseWithMarket) _item.PurchaseType).MarketItem.MarketPriceAndCurrency ;

		if (price != null && price.Trim()!=string.Empty) {
			Debug.Log ("## Starting " + itemID + "... Price: " +price);
			gameObject.transform.GetChild (0).GetComponent<Text> ().text = price;
		} else {
			Debug.Log ("## empty MarketItem");
		}

		yield return null;
	}

	public void OnMouseDown() {
		Debug.Log ("Will buy 5000 gems...");
		StoreInventory.BuyItem(SoomlaStoreAssets.PACK_5000_GEMAS.ItemId);
	}
}
