/*
 * Shows the ad offer panel when the AppODealScript found at start has a video ready; otherwise
 * loads cenaDesafios directly.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AskToShowAdsScript : MonoBehaviour {

	public GameObject panelAskToShowAds;

	private AppODealScript appodeal;

	void Start () {
		appodeal = FindObjectOfType<AppODealScript>();
	}

	void Update () {
		
	}

	public void doAskToShowAds() {

		if (appodeal.gotVideoToShow()) {
			panelAskToShowAds.SetActive(true);
		} else {
			SceneManager.LoadScene("cenaDesafios");
		}

	}

}
