/*
 * Stops the store's in-app billing service in the background when clicked.
 */
using UnityEngine;

using Soomla.Store;

public class SoomlaStoreClose : MonoBehaviour {

	void OnMouseDown () {
		Debug.Log("%%%%Closing         SoomlaStore.StopIabServiceInBg();");
		SoomlaStore.StopIabServiceInBg();
	}
}
