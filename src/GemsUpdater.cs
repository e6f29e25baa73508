/*
 * Writes the store inventory's gem balance into this object's Text, at Start and on each
 * updateGems call.
 */
using UnityEngine;
using UnityEngine.UI;
using Soomla.Store;

public class GemsUpdater : MonoBehaviour {

	// Use this for initialization
	void Start () {
		updateGems();
	}

	public void updateGems() {
		int gemas = StoreInventory.GetItemBalance(SoomlaStoreAssets.GEMAS_CURRENCY_ITEM_ID);
		Debug.Log("Gemas: " + gemas);
		gameObject.GetComponent<Text>().text = "" + gemas;
	}
}
