/*
 * Plays the tap sound on each primary mouse press while tap_sound_flag is 1.
 */
using UnityEngine;

public class AudioTapOnly : MonoBehaviour {
	
	public AudioMasterSystem _AudioMasterSystem;
	
	void Update () {
		if (Input.GetMouseButtonDown (0) && MainSystem.tap_sound_flag == 1) {
			_AudioMasterSystem.TapSE();
		}
	}
}
