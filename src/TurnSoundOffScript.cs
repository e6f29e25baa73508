/*
 * Mute button paired with TurnSoundOnScript. The current sprite marks which button is armed, and
 * only the one showing enSprite reacts to a click. Muting saves the listener volume, zeroes and
 * locks the slider, and re-arms the other button.
 */
using UnityEngine;
using UnityEngine.UI;
public class TurnSoundOffScript : MonoBehaviour {
	Slider slider;
	SpriteRenderer sr;

	public Sprite enSprite;
	
	public Sprite dsSprite;

	TurnSoundOnScript other;

	private float oldVol;

	// Use this for initialization
	void Start () {
		sr = gameObject.GetComponent<SpriteRenderer>();
		slider = GameObject.Find ("VolumeSlider").GetComponent<Slider> ();
		other = FindObjectOfType<TurnSoundOnScript> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void enable() {
		sr.sprite = enSprite;
		slider.enabled = true;
		slider.value = oldVol;
	}

	void OnMouseDown () {
		if (sr.sprite == enSprite) {
			Debug.Log ("Turn off");
			oldVol = AudioListener.volume;
			AudioListener.volume = 0f;
			slider.value = 0f;
			slider.enabled = false;
			sr.sprite = dsSprite;
			other.enable();
		}
	}
}
