/*
 * Ties a button to the Soomla store pack PACK_1600_GEMAS: at start it logs the pack's market
 * title, description and price and writes the price into the first child's Text, and a click
 * starts the purchase through StoreInventory.BuyItem.
 */
using Soomla.Store;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Buy1600Gemas : MonoBehaviour {

    // Use this for initialization
    void Start () {
        this.StartCoroutine(this.getItemDescription(SoomlaStoreAssets.PACK_1600_GEMAS.ItemId));
    }

    private IEnumerator getItemDescription(string itemID) {
        Debug.Log("Fetching soomla item with id = " + itemID);
        // Both casts throw InvalidCastException unless the item is a VirtualCurrencyPack bought
        // through the market.
        VirtualCurrencyPack vi = (VirtualCurrencyPack)StoreInfo.GetItemByItemId(itemID);
        PurchaseWithMarket pwm = (PurchaseWithMarket)vi.PurchaseType;
        Debug.Log("##########Title: " + pwm.MarketItem.MarketTitle);
        Debug.Log("##########Desc: " + pwm.MarketItem.MarketDescription);
        Debug.Log("##########Price: " + pwm.MarketItem.MarketPriceAndCurrency);
        string price = pwm.MarketItem.MarketPriceAndCurrency;

        // A null or whitespace-only price leaves the label text unchanged.
        if ((price != null) && !(price.Trim() == string.Empty)) {
            Debug.Log("## Starting " + itemID + "... Price: " + price);
            this.gameObject.transform.GetChild(0).GetComponent<Text>().text = price;
        } else {
            Debug.Log("## empty MarketItem");
        }
        yield return null;
    }

    public void OnMouseDown() {
        Debug.Log("Will buy 1600 gems...");
        StoreInventory.BuyItem(SoomlaStoreAssets.PACK_1600_GEMAS.ItemId);
    }

}
