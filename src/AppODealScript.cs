/*
 * Starts the Appodeal SDK for rewarded video with the inspector's app key and reports whether one
 * is loaded.
 */
using UnityEngine;
using AppodealAds.Unity.Api;

public class AppODealScript : MonoBehaviour {

	public string appKey;

	// Use this for initialization
	void Start () {
		Debug.Log("AppODealScript start()");
		Appodeal.initialize(appKey, Appodeal.REWARDED_VIDEO);
	}

	public bool gotVideoToShow() {
		return Appodeal.isLoaded(Appodeal.REWARDED_VIDEO);
	}

}
