/*
 * Unmute half of the pair with TurnSoundOffScript; it reacts only while showing enSprite.
 */
using UnityEngine;
using UnityEngine.UI;
public class TurnSoundOnScript : MonoBehaviour {
	Slider slider;
	SpriteRenderer sr;
	
	public Sprite enSprite;
	
	public Sprite dsSprite;

	TurnSoundOffScript other;

	// Use this for initialization
	void Start () {
		sr = gameObject.GetComponent<SpriteRenderer>();
		slider = GameObject.Find ("VolumeSlider").GetComponent<Slider> ();
		other = FindObjectOfType<TurnSoundOffScript>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void enable() {
		sr.sprite = enSprite;
	}

	void OnMouseDown () {
		if (sr.sprite == enSprite) {
			Debug.Log ("Turn On");
			// Calling enable on the other button first restores the slider to the saved volume,
			// which the next line then applies to the listener.
			other.enable();
			AudioListener.volume = slider.value;
			sr.sprite = dsSprite;
		}
	}
}
