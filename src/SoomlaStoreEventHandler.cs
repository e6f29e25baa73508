/*
 * Starts the store with SoomlaStoreAssets, keeps this handler across scene loads and listens to
 * store events. Most handlers only log, and several also append to a running trace string. When
 * the gems balance changes, the handler refreshes any GemsUpdater on screen and mirrors the change
 * to a web server, choosing the earn or spend endpoint by the sign of the change. Each server call
 * builds a query URL from the saved account and runs as a coroutine. The coroutine hands the
 * response text, or null on error, to an optional callback.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Soomla;
using Soomla.Store;


public class SoomlaStoreEventHandler : MonoBehaviour
{
	/// <summary>
	/// Running trace of event names that starts from the placeholder text; handlers append to it
	/// with no separator or size limit.
	/// </summary>
	string s = "<nothing>";

	void Start()
	{
        // Keeps this handler, its event subscriptions and any coroutines it started alive when a
        // new scene loads.
        DontDestroyOnLoad(this);
        Debug.Log("##Loading custom events in ImgQuizIAPEvents start()");
        SoomlaStore.Initialize(new SoomlaStoreAssets());
        Debug.Log("##SoomlaStore.Initialize(new ImgQuizIAPAssets());");
		StoreEvents.OnMarketPurchaseStarted += OnMarketPurchaseStarted;
		StoreEvents.OnMarketPurchase += OnMarketPurchase;
		
		StoreEvents.OnMarketItemsRefreshStarted += OnMarketItemsRefreshStarted;
		StoreEvents.OnMarketItemsRefreshFailed += OnMarketItemsRefreshFailed;
		StoreEvents.OnMarketItemsRefreshFinished += OnMarketItemsRefreshFinished;
		
		StoreEvents.OnItemPurchaseStarted += OnItemPurchaseStarted;
		StoreEvents.OnItemPurchased += OnItemPurchased;

		StoreEvents.OnSoomlaStoreInitialized += OnSoomlaStoreInitialized;

		StoreEvents.OnUnexpectedStoreError += OnUnexpectedStoreError;

        StoreEvents.OnCurrencyBalanceChanged += onBalanceChanged;

        Debug.Log("##DONE!");

    }

    public void onBalanceChanged(VirtualCurrency curr, int balance, int amount) {
        // Only the gems currency is mirrored, and the comparison is by reference against the
        // static instance in SoomlaStoreAssets.
        if (curr == SoomlaStoreAssets.GEMAS_CURRENCY) {
            Debug.Log("%%%%%%BALANÇO DE GEMAS MUDOU. balance: " + balance + ". amount: " + amount + ". ATUALIZAR...");
            // The gem display is refreshed only if a GemsUpdater exists in the current scene.
            GemsUpdater g = FindObjectOfType<GemsUpdater>();
            if (g != null) {
                g.updateGems();
            }
       
            //Chamadas para os endpoints game-spend.php e game-earn.php
            if (amount > 0) {
                // A positive change goes to the earn endpoint. Zero or negative goes to spend with
                // its absolute value: an amount of -100 calls spendGemsWeb(100), and an amount of
                // 0 sends qtd=0 to spend.
                earnGemsWeb(Mathf.Abs(amount), null);
            } else {
                spendGemsWeb(Mathf.Abs(amount), null);
            }
        }
    }

	public void OnMarketItemsRefreshStarted ()
	{
		Debug.Log ("%%%%OnMarketItemsRefreshStarted Evt. ");
	}
	
	public void OnMarketItemsRefreshFailed (string str)
	{
		Debug.Log ("%%%%OnMarketItemsRefreshFailed Evt. " + str);
	}
	
	public void OnMarketItemsRefreshFinished (List<MarketItem> items)
	{
		Debug.Log ("%%%%OnMarketItemsRefreshFinished Evt.");
		// Logs each refreshed market item by its ToString text.
		for (int i = 0; i < items.Count; i++) {
			Debug.Log (""+items[i].ToString());
		}
	}
	
	public void OnMarketPurchaseStarted(PurchasableVirtualItem pvi)
	{
		Debug.Log ("%%%%OnMarketPurchaseStarted: " + pvi.ItemId);
		s = s + "%%%%OnMarketPurchaseStarted: "+pvi.ItemId;
	}
	
	public void OnMarketPurchase(PurchasableVirtualItem pvi, string str, Dictionary<string, string> dict)
	{
		Debug.Log ("%%%%OnMarketPurchase: " + pvi.ItemId + " str = " + str);
		s = s + "%%%%OnMarketPurchase: "+pvi.ItemId;
		// Extra purchase info is written to the system console rather than the Unity log.
		foreach (var entry in dict) {
			System.Console.WriteLine("{0}, {1}", entry.Key, entry.Value);
		}
	}
	
	public void OnItemPurchaseStarted(PurchasableVirtualItem pvi)
	{
		Debug.Log ("%%%%OnItemPurchaseStarted: " + pvi.ItemId);
		s = s + "%%%%OnItemPurchaseStarted: "+pvi.ItemId;
	}
	
	public void OnItemPurchased(PurchasableVirtualItem pvi, string str)
	{
		Debug.Log ("%%%%OnItemPurchased: " + pvi.ItemId + " string -> " + str );
		s = s + "%%%%OnItemPurchased: "+pvi.ItemId;
	}

	public void OnSoomlaStoreInitialized ()
	{
		Debug.Log ("%%%%OnStoreControllerInitialized");
		s += "%%%%OnStoreControllerInitialized";
	}

	public void OnUnexpectedStoreError (int err)
	{
		Debug.Log ("%%%%OnUnexpectedErrorInStore" + err);
		s = s + "%%%%OnUnexpectedErrorInStore" + err;
	}

	IEnumerator spendWEB(string url, IAsyncRemoteCallback cb) {
		string respostaSpend = null;

		// Only the part before '?' is logged, so the account query parameters do not appear in the
		// log.
		Debug.Log ("URL " + url.Split('?')[0]);
		WWW jsonWWW = new WWW( url );
		// Suspends until the request finishes; the response stays null when the request reports an
		// error.
		yield return jsonWWW;
		if (jsonWWW.error == null) {  
			respostaSpend = jsonWWW.text;
			Debug.Log("##########WEB DONE! " + respostaSpend);
		} else {
			Debug.Log ("##########Erro! " + jsonWWW.error);
		}
		Debug.Log("respostaSpend end! calling callback");
		// The callback is optional and receives either the response text or null.
		if (cb != null) {
			cb.doReturnAction(respostaSpend);
		}
	}

	public void spendGemsWeb(int toSpend, IAsyncRemoteCallback cb) {
		Debug.Log ("Spending " + toSpend + " gems...");

		// The base URL comes from SaveManager. Facebook accounts are identified by fbid, others by
		// escaped username and password, and qtd is appended in both cases.
		string url = SaveManager.getInstance().getUrlBase() + "game-spend.php?";
		
		if (SaveManager.getInstance().isFacebookAcc()) {
			url = url + "fbid=" + SaveManager.getInstance().getFBID() + "&qtd=" + toSpend;
		} else {
			url = url + "username=" + WWW.EscapeURL(SaveManager.getInstance().getLogin()) + "&password=" + WWW.EscapeURL(SaveManager.getInstance().getPass5()) + "&qtd=" + toSpend; 
		}
		// The coroutine runs on this component, so the request is tied to its lifetime.
		StartCoroutine (spendWEB (url, cb));
	}

	/// <summary>
	/// Follows the same flow as spendWEB, against the earn endpoint.
	/// </summary>
	IEnumerator earnGemsWEB(string url, IAsyncRemoteCallback cb) {
		string respostaEarn = null;
		
		Debug.Log ("URL " + url.Split('?')[0]);
		WWW jsonWWW = new WWW( url );
		yield return jsonWWW;
		if (jsonWWW.error == null) {  
			respostaEarn = jsonWWW.text;
			Debug.Log("##########WEB DONE! " + respostaEarn);
		} else {
			Debug.Log ("##########Erro! " + jsonWWW.error);
		}
		Debug.Log("respostaEarn end! calling callback");
		if (cb != null) {
			cb.doReturnAction(respostaEarn);
		}
	}
	
	public void earnGemsWeb(int toEarn, IAsyncRemoteCallback cb) {
		Debug.Log ("Earning " + toEarn + " gems...");
		
		string url = SaveManager.getInstance().getUrlBase() + "game-earn.php?";
		
		if (SaveManager.getInstance().isFacebookAcc()) {
			url = url + "fbid=" + SaveManager.getInstance().getFBID() + "&qtd=" + toEarn;
		} else {
			url = url + "username=" + WWW.EscapeURL(SaveManager.getInstance().getLogin()) + "&password=" + WWW.EscapeURL(SaveManager.getInstance().getPass5()) + "&qtd=" + toEarn; 
		}
		StartCoroutine (earnGemsWEB (url, cb));
	}
}
