using UnityEngine;

public class StoreDesafioOnClick : MonoBehaviour {
	private DesafioScript desafioScript;

	// Use this for initialization
	void Start () {
		// Looked up once. A click assumes a DesafioScript existed in the scene at Start.
		desafioScript = FindObjectOfType<DesafioScript> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown () {
		desafioScript.saveCurrentDesafio ();
	}
}
