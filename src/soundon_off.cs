/*
 * Switches the global AudioListener volume between 1 and 0 and shows the matching one of the two
 * indicator objects. AudioMute sets volume 1 and shows sound_on; AudioUnMute sets 0 and shows
 * sound_off.
 */
using UnityEngine;

public class soundon_off : MonoBehaviour {

	public GameObject sound_on;
	public GameObject sound_off;

	/// <summary>
	/// isMuted is set false on Start, whatever the listener volume is at that moment.
	/// </summary>
	private bool isMuted;

	// Use this for initialization
	void Start () {
		isMuted = false;

	}

	public void AudioMute(){
		sound_on.SetActive (true);
		sound_off.SetActive (false);
		AudioListener.volume = 1f;
		isMuted = false;
		Debug.Log ("muted..");
	}

	public void AudioUnMute(){
		AudioListener.volume = 0f;
		sound_on.SetActive (false);
		sound_off.SetActive (true);
		isMuted = true;
		Debug.Log ("unmuted..");

	}
}
