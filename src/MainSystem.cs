/*
 * Holds the game's global state in static fields and loads it from PlayerPrefs in Awake. The state
 * is 32 clear flags, the sound and hint settings, play time and the memo. If DateDeleteFlag is
 * already set, every saved key is deleted first, so all values load as defaults. Play time and
 * memo are written back on pause; the flags and settings are saved by the scripts that change
 * them.
 */
using UnityEngine;

public class MainSystem : MonoBehaviour {
	
	public static int clearFlag_00, clearFlag_01, clearFlag_02, clearFlag_03, clearFlag_04, clearFlag_05;
	public static int clearFlag_06, clearFlag_07, clearFlag_08, clearFlag_09, clearFlag_10;
	public static int clearFlag_11, clearFlag_12, clearFlag_13, clearFlag_14, clearFlag_15;
	public static int clearFlag_16, clearFlag_17, clearFlag_18, clearFlag_19, clearFlag_20;
	public static int clearFlag_21, clearFlag_22, clearFlag_23, clearFlag_24, clearFlag_25;
	public static int clearFlag_26, clearFlag_27, clearFlag_28, clearFlag_29, clearFlag_30;
	public static int clearFlag_31;

	//セーブデータを消すかの判定.
	public static bool DateDeleteFlag;

	//セーブデータ.
	public static int main_sound_flag, tap_sound_flag, hint_mode;
	public static float play_time;

	//メモのデータ.
	public static string memo = string.Empty;

	void Awake () {
		//セーブデータを残すかの判定.
		if (DateDeleteFlag == true) {
			// This has to run before LoadSaveDate, or the old values would be read first.
			PlayerPrefs.DeleteAll ();
		}

		LoadSaveDate ();
	}
	void Start () {
	}

	//セーブデータの引き出し.
	void LoadSaveDate () {
		// A missing key reads as 0, so a fresh or wiped save starts every flag at 0.
		clearFlag_00 = PlayerPrefs.GetInt ("clearFlag_00");
		clearFlag_01 = PlayerPrefs.GetInt ("clearFlag_01");
		clearFlag_02 = PlayerPrefs.GetInt ("clearFlag_02");
		clearFlag_03 = PlayerPrefs.GetInt ("clearFlag_03");
		clearFlag_04 = PlayerPrefs.GetInt ("clearFlag_04");
		clearFlag_05 = PlayerPrefs.GetInt ("clearFlag_05");
		clearFlag_06 = PlayerPrefs.GetInt ("clearFlag_06");
		clearFlag_07 = PlayerPrefs.GetInt ("clearFlag_07");
		clearFlag_08 = PlayerPrefs.GetInt ("clearFlag_08");
		clearFlag_09 = PlayerPrefs.GetInt ("clearFlag_09");
		clearFlag_10 = PlayerPrefs.GetInt ("clearFlag_10");
		clearFlag_11 = PlayerPrefs.GetInt ("clearFlag_11");
		clearFlag_12 = PlayerPrefs.GetInt ("clearFlag_12");
		clearFlag_13 = PlayerPrefs.GetInt ("clearFlag_13");
		clearFlag_14 = PlayerPrefs.GetInt ("clearFlag_14");
		clearFlag_15 = PlayerPrefs.GetInt ("clearFlag_15");
		clearFlag_16 = PlayerPrefs.GetInt ("clearFlag_16");
		clearFlag_17 = PlayerPrefs.GetInt ("clearFlag_17");
		clearFlag_18 = PlayerPrefs.GetInt ("clearFlag_18");
		clearFlag_19 = PlayerPrefs.GetInt ("clearFlag_19");
		clearFlag_20 = PlayerPrefs.GetInt ("clearFlag_20");
		clearFlag_21 = PlayerPrefs.GetInt ("clearFlag_21");
		clearFlag_22 = PlayerPrefs.GetInt ("clearFlag_22");
		clearFlag_23 = PlayerPrefs.GetInt ("clearFlag_23");
		clearFlag_24 = PlayerPrefs.GetInt ("clearFlag_24");
		clearFlag_25 = PlayerPrefs.GetInt ("clearFlag_25");
		clearFlag_26 = PlayerPrefs.GetInt ("clearFlag_26");
		clearFlag_27 = PlayerPrefs.GetInt ("clearFlag_27");
		clearFlag_28 = PlayerPrefs.GetInt ("clearFlag_28");
		clearFlag_29 = PlayerPrefs.GetInt ("clearFlag_29");
		clearFlag_30 = PlayerPrefs.GetInt ("clearFlag_30");
		clearFlag_31 = PlayerPrefs.GetInt ("clearFlag_31");

		main_sound_flag = PlayerPrefs.GetInt ("main_sound_flag");
		tap_sound_flag = PlayerPrefs.GetInt ("tap_sound_flag");
		hint_mode = PlayerPrefs.GetInt ("hint_mode");
		play_time = PlayerPrefs.GetFloat ("play_time");
		// The memo is stored under the key "memoDate", and the save on pause uses the same key.
		memo = PlayerPrefs.GetString ("memoDate");
	}

	/// <summary>
	/// Time.deltaTime is the seconds since the last frame, so play_time grows by about one per real
	/// second while this component runs.
	/// </summary>
	public void Update () {
		//プレイ時間の加算.
		play_time += Time.deltaTime;
	}

	void OnApplicationPause (bool pauseStatus) {
		
		// Resuming calls this with false and writes nothing, so only pausing saves.
		if (pauseStatus == true) {
			PlayerPrefs.SetFloat ("play_time", play_time);
			PlayerPrefs.SetString ("memoDate", memo);
		}
	}
}
