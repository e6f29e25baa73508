using UnityEngine;
using UnityEngine.UI;

public class CurrentDesafioUpdater : MonoBehaviour {

	private RecursiveTextUpdaterScript textUpdater;

	// Use this for initialization
	void Start () {
		textUpdater = this.gameObject.GetComponent<RecursiveTextUpdaterScript>();
		updateCurrentDesafio();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void updateCurrentDesafio()
	{
		// Shows the next challenge number, e.g. 4 answered displays 5.
		textUpdater.setText("" + (SaveManager.getInstance().getDesafiosRespondidos() + 1));
	}
}
