/*
 * Settings menu that flips three saved values in MainSystem between 0 and 1 and keeps their ON/OFF
 * labels in step. Each change is written to PlayerPrefs at once, and any other stored value makes
 * a toggle do nothing. The meaning of 0 differs: main sound and hint mode show ON at 0, while tap
 * sound shows ON at 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuSetting : MonoBehaviour {

	//効果音.
	public AudioMasterSystem _AudioMasterSystem;

	//メニューのオブジェクト.
	public GameObject MenuObj;

	//テキストコンポーネント.
	public Text MainSound_ON_OFF, TapSound_ON_OFF, HintMode_ON_OFF;

	void Start () {

		// If a value is neither 0 nor 1, the label keeps its scene text.
		if (MainSystem.main_sound_flag == 0) {
			MainSound_ON_OFF.text = "ON";
		} else if (MainSystem.main_sound_flag == 1) {
			MainSound_ON_OFF.text = "OFF";
		}
		if (MainSystem.tap_sound_flag == 0) {
			TapSound_ON_OFF.text = "OFF";
		} else if (MainSystem.tap_sound_flag == 1) {
			TapSound_ON_OFF.text = "ON";
		}
		if (MainSystem.hint_mode == 0) {
			HintMode_ON_OFF.text = "ON";
		} else if (MainSystem.hint_mode == 1) {
			HintMode_ON_OFF.text = "OFF";
		}
	}
	//メインサウンドOnOff.
	public void MainSoundSet_Button () {
		if (MainSystem.main_sound_flag == 0) {
			MainSystem.main_sound_flag = 1;
			MainSound_ON_OFF.text = "OFF";
		} else if (MainSystem.main_sound_flag == 1) {
			MainSystem.main_sound_flag = 0;
			MainSound_ON_OFF.text = "ON";
			// The system sound plays only when main sound is switched back on, not when it is
			// switched off.
			_AudioMasterSystem.SystemSE ();
		}
		PlayerPrefs.SetInt ("main_sound_flag", MainSystem.main_sound_flag);
	}
	//タップサウンドOnOff.
	public void TapSoundSet_Button () {
		if (MainSystem.tap_sound_flag == 0) {
			MainSystem.tap_sound_flag = 1;
			TapSound_ON_OFF.text = "ON";
		} else if (MainSystem.tap_sound_flag == 1) {
			MainSystem.tap_sound_flag = 0;
			TapSound_ON_OFF.text = "OFF";
		}
		_AudioMasterSystem.SystemSE ();
		PlayerPrefs.SetInt ("tap_sound_flag", MainSystem.tap_sound_flag);
	}
	//ヒントモードOnOff.
	public void HintModeSet_button () {
		if (MainSystem.hint_mode == 0) {
			HintMode_ON_OFF.text = "OFF";
			MainSystem.hint_mode = 1;
		} else if (MainSystem.hint_mode == 1) {
			HintMode_ON_OFF.text = "ON";
			MainSystem.hint_mode = 0;
		}
		// Hint visibility for the current location is applied again, so the change shows without
		// moving.
		HintModeSystem.HintObjectActive (HintModeSystem.current_location);
		_AudioMasterSystem.SystemSE ();
		PlayerPrefs.SetInt ("hint_mode", MainSystem.hint_mode);
	}
	//メニューONOFF.
	public void MenuOpen_Button () {
		_AudioMasterSystem.SystemSE ();
		MenuObj.SetActive (true);
	}
	public void MenuClose_Button () {
		_AudioMasterSystem.SystemSE ();
		MenuObj.SetActive (false);
	}
	public void ToTitle_Button () {
		_AudioMasterSystem.SystemSE ();
		// Play time is saved before the Title scene loads, because MainSystem otherwise writes it
		// only when the app pauses.
		PlayerPrefs.SetFloat ("play_time", MainSystem.play_time);
		SceneManager.LoadScene ("Title");
	}
}
