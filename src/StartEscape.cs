/*
 * Title-screen controls. Start checks that PlayerPrefs has no play time and that clearFlag_00 to
 * clearFlag_19 are all 0. If so, the load button is hidden and New Game starts at once; otherwise
 * New Game shows a confirmation first. Load and a confirmed restart both fade to black over one
 * second and load Main. They differ only in MainSystem.DateDeleteFlag, which MainSystem reads in
 * Awake to decide whether to delete saved data.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartEscape : MonoBehaviour {

	//効果音.
	public AudioMasterSystem _AudioMasterSystem;

	public GameObject NewGameObj;

	public GameObject LoadButton;

	public GameObject NoTap;

	bool game_start_flag;

	void Start () {
		// Flags 20 to 31 are not checked, so progress only in those still counts as a fresh save.
		if (PlayerPrefs.GetFloat ("play_time") == 0 &&
			PlayerPrefs.GetInt ("clearFlag_00") == 0 &&
			PlayerPrefs.GetInt ("clearFlag_01") == 0 &&
			PlayerPrefs.GetInt ("clearFlag_02") == 0 &&
			PlayerPrefs.GetInt ("clearFlag_03") == 0 &&
			PlayerPrefs.GetInt ("clearFlag_04") == 0 &&
			PlayerPrefs.GetInt ("clearFlag_05") == 0 &&
			PlayerPrefs.GetInt ("clearFlag_06") == 0 &&
			PlayerPrefs.GetInt ("clearFlag_07") == 0 &&
			PlayerPrefs.GetInt ("clearFlag_08") == 0 &&
			PlayerPrefs.GetInt ("clearFlag_09") == 0 &&
			PlayerPrefs.GetInt ("clearFlag_10") == 0 &&
			PlayerPrefs.GetInt ("clearFlag_11") == 0 &&
			PlayerPrefs.GetInt ("clearFlag_12") == 0 &&
			PlayerPrefs.GetInt ("clearFlag_13") == 0 && 
			PlayerPrefs.GetInt ("clearFlag_14") == 0 &&
			PlayerPrefs.GetInt ("clearFlag_15") == 0 &&
			PlayerPrefs.GetInt ("clearFlag_16") == 0 &&
			PlayerPrefs.GetInt ("clearFlag_17") == 0 &&
			PlayerPrefs.GetInt ("clearFlag_18") == 0 &&
			PlayerPrefs.GetInt ("clearFlag_19") == 0) {
			LoadButton.SetActive (false);
			game_start_flag = true;
		} 
	}

	public void NewGame_Button () {
		// With no save, the confirmation is skipped and Ok_Button runs directly, playing the sound
		// itself.
		if (game_start_flag == true) {
			Ok_Button ();
		} else {
			_AudioMasterSystem.SystemSE ();
			NewGameObj.SetActive (true);
		}
	}

	//ロード.
	public void LoadGame_Button () {
		MainSystem.DateDeleteFlag = false;
		_AudioMasterSystem.SystemSE ();
		// NoTap is turned on before the fade and is not turned off anywhere in this script.
		NoTap.SetActive (true);

		//フェードアウト処理終了後、メソッドを実行する.
		ScreenFadeManager.Instance.FadeOut (1.0f, Color.black , () => {
			SceneManager.LoadScene ("Main");
		});
	}

	//別のゲームへボタン.
	public void AnotherApp_Button () {
		// Other platforms, including the editor, open nothing.
		if (Application.platform == RuntimePlatform.Android) {
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=ExampleDeveloper");
		} else if (Application.platform == RuntimePlatform.IPhonePlayer) {
			Application.OpenURL ("https://itunes.apple.com/us/developer/example-developer/id0000000000");
		}

	}

	//リスタート.
	public void Ok_Button () {
		MainSystem.DateDeleteFlag = true;
		_AudioMasterSystem.SystemSE ();
		NoTap.SetActive (true);

		//フェードアウト処理終了後、メソッドを実行する.
		ScreenFadeManager.Instance.FadeOut (1.0f, Color.black , () => {
			SceneManager.LoadScene ("Main");
		});
	}
	public void Cancel_Button () {
		_AudioMasterSystem.SystemSE ();
		NewGameObj.SetActive (false);
	}
}
