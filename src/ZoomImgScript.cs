/*
 * Toggles a zoomed view of this sprite when it is clicked or when doZoom is called. Zooming in
 * raises the sorting order, saves the state of every other collider found at Start and disables
 * them, then plays imagemZoomIn. Zooming out restores those saved states, plays imagemZoomOut and
 * lowers the order to 26. The working flag drops requests until the current 0.6 second wait ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ZoomImgScript : MonoBehaviour {

	private Animator animator;
	private BoxCollider col;
	/// <summary>
	/// Holds the colliders found at Start; colliders created later are left untouched while zoomed.
	/// </summary>
	private Collider[] colliders;
	private bool[] trig;

	private bool zoomingIn;
	private bool zoomingOut;
	private bool zoomed = false;
	private bool working = false;
  
	// Use this for initialization
	void Start () {
		animator = gameObject.GetComponent<Animator>();
		col = gameObject.GetComponent<BoxCollider>();
		colliders = FindObjectsOfType<Collider>();
		trig = new bool[colliders.Length];
		for(int i = 0; i < colliders.Length; i++){
			if(colliders[i] != col){
				trig[i] = colliders[i].enabled;
			}
		}
  }
	
	// Update is called once per frame
	void Update () {
		
	}

	public bool isZoomed(){
		return zoomed;
	}

	IEnumerator ZoomInAndWait() {
		Debug.Log("ZoomInAndWait()");
		gameObject.GetComponent<SpriteRenderer>().sortingOrder = 30;
		zoomingIn = true;

		for(int i = 0; i < colliders.Length; i++){
			if(colliders[i] != col){
				// States are saved again at each zoom in, so zoom out restores any enablement
				// changes made since Start.
				trig[i] = colliders[i].enabled;
				colliders[i].enabled = false;
			}
		}

		animator.Play("imagemZoomIn");
		yield return new WaitForSeconds(0.6F);
		zoomingIn = false;
		zoomed = true;
		working = false;
  }

	IEnumerator ZoomOutAndWait() {
		Debug.Log("ZoomOutAndWait()");
		zoomingOut = true;

		for(int i = 0; i < colliders.Length; i++){
			if(colliders[i] != col){
				colliders[i].enabled = trig[i];
			}
		}

		animator.Play("imagemZoomOut");
		yield return new WaitForSeconds(0.6F);
		zoomingOut = false;
		zoomed = false;
		working = false;		
		gameObject.GetComponent<SpriteRenderer>().sortingOrder = 26;
	}

	public void doZoom(){
		OnMouseDown();
	}

	void OnMouseDown () {
		if(working) return;
		working = true;
		if(zoomed){
			StartCoroutine(ZoomOutAndWait());
		} else {	
			StartCoroutine(ZoomInAndWait());
		}
	}
}
