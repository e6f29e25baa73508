/*
 * Calls show on the CenaAdsManagerScript found at Start whenever this object is clicked.
 */
using UnityEngine;

public class WatchNextVideoScript : MonoBehaviour {

	private CenaAdsManagerScript ads;

	// Use this for initialization
	void Start () {
		ads = FindObjectOfType<CenaAdsManagerScript>();
	}

	void OnMouseDown(){
		ads.show();
	}

}
