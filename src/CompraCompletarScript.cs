using UnityEngine;
using UnityEngine.SceneManagement;

public class CompraCompletarScript : MonoBehaviour {

	private DesafioScript desafioScript;

	// Use this for initialization
	void Start () {
		// Caches the first DesafioScript in the scene; one must exist before any click.
		desafioScript = GameObject.FindObjectOfType<DesafioScript>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{
		desafioScript.startCompraPalavra();
	}
}
