/*
 * Gives a clicked object a press effect: it moves by delta right and down, and Update moves it
 * back after delay seconds.
 */
using UnityEngine;

public class ButtonClickEffectScript : MonoBehaviour {

	private bool toEffect = false;
	private float clickedTime = 0;

	private Vector3 oldVec;
	
	private bool active = true;
	private float delay = 0.2f;
	private float delta = 0.05f;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (toEffect) {
			// Both timestamps use Time.fixedTime; a click at 1.0 with delay 0.2 restores on the
			// first frame at 1.2 or later.
			if (Time.fixedTime - clickedTime >= delay) {

				toEffect = false;
				active = true;
				
				transform.position = oldVec;
				
			}
		}
	}

	void OnMouseDown() {

		if (active && Input.GetMouseButtonDown(0)) {
		
			toEffect = true;
			
			oldVec = transform.position;
			
			Vector3 vec = oldVec;
			
			vec.x += delta;
			vec.y -= delta;
			
			transform.position = vec;
			
			clickedTime = Time.fixedTime;
			
			active = false;
			
		}

	}
	
}
