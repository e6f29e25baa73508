using UnityEngine;
using UnityEngine.UI;


public class TutoPanelScript : MonoBehaviour {

	Text cpText;

	// Use this for initialization
	void Start () {
		cpText = gameObject.GetComponentInChildren<Text> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void showPanel(string text) {
		// Start must have run, so the panel has to have been active once before showPanel is
		// called.
		cpText.text = text;
		gameObject.SetActive (true);

	}

	public void hidePanel() {
		gameObject.SetActive (false);
	}
}
