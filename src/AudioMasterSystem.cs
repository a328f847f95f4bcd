/*
 * Plays one-shot sound effects through a single AudioSource, with every method gated on
 * MainSystem.main_sound_flag being 0. PlayAudioSE picks a clip from the SE array by index, while
 * each other method plays one fixed named clip.
 */
using UnityEngine;

public class AudioMasterSystem : MonoBehaviour {

	public AudioSource _AudioSource;
	/// <summary>
	/// Clips chosen by index in PlayAudioSE; an index outside the array throws.
	/// </summary>
	public AudioClip[] SE;

	public AudioClip Tap_SE;
	public AudioClip System_SE;
	public AudioClip ItemGet_SE;
	public AudioClip Hint_SE;
	public AudioClip InputClick_SE;
	public AudioClip BoxOpen_SE;
	public AudioClip Unlock_SE;
	public AudioClip PushError_SE;
	public AudioClip Slide_SE;

	public void PlayAudioSE(int i) {
		// Sound plays only when main_sound_flag is 0; any other value silences this method.
		if (MainSystem.main_sound_flag == 0) {
		_AudioSource.PlayOneShot (SE[i]);
		}
	}

	public void TapSE() {
		if (MainSystem.main_sound_flag == 0) {
			// PlayOneShot lets clips overlap instead of stopping one already playing.
			_AudioSource.PlayOneShot (Tap_SE);
		}
	}

	public void SystemSE() {
		if (MainSystem.main_sound_flag == 0) {
			_AudioSource.PlayOneShot (System_SE);
		}
	}

	public void ItemGetSE() {
		if (MainSystem.main_sound_flag == 0) {
			_AudioSource.PlayOneShot (ItemGet_SE);
		}
	}

	public void HintSE() {
		if (MainSystem.main_sound_flag == 0) {
			_AudioSource.PlayOneShot (Hint_SE);
		}
	}

	public void InputClickSE() {
		if (MainSystem.main_sound_flag == 0) {
			_AudioSource.PlayOneShot (InputClick_SE);
		}
	}

	public void BoxOpenSE() {
		if (MainSystem.main_sound_flag == 0) {
			_AudioSource.PlayOneShot (BoxOpen_SE);
		}
	}

	public void UnlockSE() {
		if (MainSystem.main_sound_flag == 0) {
			_AudioSource.PlayOneShot (Unlock_SE);
		}
	}

	public void PushErrorSE() {
		if (MainSystem.main_sound_flag == 0) {
			_AudioSource.PlayOneShot (PushError_SE);
		}
	}

	public void SlideSE() {
		if (MainSystem.main_sound_flag == 0) {
			_AudioSource.PlayOneShot (Slide_SE);
		}
	}
}
