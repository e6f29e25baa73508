/*
 * Plays the assigned clip on click through an AudioSource that Start adds to this object.
 */
using UnityEngine;

public class SoundOnClickScript : MonoBehaviour {
	private AudioSource audioSource;
	public AudioClip sound;
	// Use this for initialization
	void Start () {
		audioSource = gameObject.AddComponent<AudioSource>();
		audioSource.clip = sound;

	}
	public void OnMouseDown() {
		audioSource.Play ();
	}
}
