using UnityEngine;
using Soomla.Store;

public class SoomlaStoreLauncher : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Debug.Log("%%%%Launching          SoomlaStore.StartIabServiceInBg();");
		// Starts the background billing service. SoomlaStoreClose stops it on click.
		SoomlaStore.StartIabServiceInBg ();
	}
	
	// Update is called once per frame
	void Update () {
	
	} 
}
