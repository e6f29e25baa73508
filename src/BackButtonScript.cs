/*
 * Maps the Escape key to a back action: if a ZoomImgScript reports a zoom, doZoom is called
 * instead; otherwise the ChangeSceneOnClickScript of backBt, or of Canvas/back when backBt is
 * unset, runs doChange.
 */
using UnityEngine;

public class BackButtonScript : MonoBehaviour {

	ChangeSceneOnClickScript css;
	ZoomImgScript zis;

	public GameObject backBt;

	// Use this for initialization
	void Start () {
		if (backBt == null) {
			css = GameObject.Find("Canvas/back").GetComponent<ChangeSceneOnClickScript>();
		} else {
			css = backBt.GetComponent<ChangeSceneOnClickScript>();
		}

		zis = FindObjectOfType<ZoomImgScript>();
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			if (zis != null && zis.isZoomed()) {
				zis.doZoom();
			} else if (css != null) {
				css.doChange();
			} else {
				Debug.Log("BackButtonScript: ChangeSceneOnClickScript é nulo");
			}
		}
	}

}
