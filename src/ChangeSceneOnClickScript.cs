/*
 * Loads nextSceneName once delay seconds of fixed time have passed after a left click on this
 * object; OnMouseDown records the time and Update checks it each frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ChangeSceneOnClickScript : MonoBehaviour {

	public string nextSceneName = "cenaMenu";

	public float delay = 0.3f;

	private bool toLoadNext;
	private float clickedTime;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// With delay 0.3 and a click at 5.0, the scene loads on the first frame where
		// Time.fixedTime reaches 5.3; clearing toLoadNext first stops a second load.
		if (toLoadNext && Time.fixedTime-clickedTime >= delay) {
			toLoadNext = false;
			doChange ();
		}
	}

	public void doChange()
	{
		SceneManager.LoadScene(nextSceneName);
	}


	void OnMouseDown()
	{
		if (Input.GetMouseButtonDown(0)) 
		{
			toLoadNext = true;
			clickedTime = Time.fixedTime;
		}
	}
}
