/*
 * Shows an avatar's "select" child on click and reports the selection to the parent's
 * SelAvataresScript; setSelected lets the state be set from outside.
 */
using UnityEngine;

public class AvatarSelectScript : MonoBehaviour {

	public bool isSelected = false;
	GameObject select;

	SelAvataresScript parent;

	// Use this for initialization
	void Start () {
		select = gameObject.transform.FindChild("select").gameObject;
		select.SetActive(isSelected);
		parent = transform.parent.GetComponent<SelAvataresScript>();
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnMouseDown() {
		// Clicking an already selected avatar does nothing.
		if (!isSelected) {

			isSelected = !isSelected;

			select.SetActive(isSelected);
		
			parent.notifySelection(gameObject);
			
		}
		
	}

	public void setSelected(bool sel) {
		isSelected = sel;
		select.SetActive(isSelected);
	}

}
