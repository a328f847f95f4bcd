/*
 * Runs a two-stage puzzle whose progress is MainSystem.clearFlag_30 (0, 1 or 2). Start shows the
 * objects for the saved stage. Move0_Button goes from 0 to 1 only while the held item name is
 * "Item_17_0", and from 1 to 2 with a timed sequence. Each step writes the flag to PlayerPrefs at
 * once.
 */
using UnityEngine;
using System.Collections;

public class C10 : MonoBehaviour {

	//効果音.
	public AudioMasterSystem _AudioMasterSystem;
	public ItemAllSystem _ItemAllSystem;

	public GameObject obj0;
	public GameObject obj1;

	public GameObject sub_obj0;
	public GameObject sub_obj1;
	public GameObject sub_obj2;
	public GameObject sub_obj3;
	public GameObject sub_obj4;
	public GameObject sub_obj5;

	//位置座標.
	public GameObject pos0;
	public GameObject Down;

	public GameObject NoTap;

	void Start () {
	
		if (MainSystem.clearFlag_30 == 1) {
			obj0.SetActive (true);
			sub_obj0.SetActive (true);
		}
		// Stage 2 shows everything the taps and Movie_IE turn on, so a reload matches the state
		// reached by play.
		if (MainSystem.clearFlag_30 == 2) {
			obj1.SetActive (true);
			sub_obj1.SetActive (true);
			sub_obj2.SetActive (true);
			sub_obj3.SetActive (true);
			sub_obj4.SetActive (true);
			sub_obj5.SetActive (true);
		}
	}

	//タップ.
	public void Move0_Button () {
		// At stage 0 any other held item makes the tap do nothing.
		if (MainSystem.clearFlag_30 == 0 && ItemAllSystem.GlobalItemName == "Item_17_0") {
			_ItemAllSystem.ItemIconDelete (28);
			obj0.SetActive (true);
			sub_obj0.SetActive (true);
			_AudioMasterSystem.PlayAudioSE (2);
			MainSystem.clearFlag_30 = 1;
			PlayerPrefs.SetInt ("clearFlag_30", MainSystem.clearFlag_30);
		}else if (MainSystem.clearFlag_30 == 1) {
			obj0.SetActive (false);
			sub_obj0.SetActive (false);

			obj1.SetActive (true);
			sub_obj1.SetActive (true);
			_AudioMasterSystem.PlayAudioSE (8);
			StartCoroutine (Movie_IE ());
			// The flag becomes 2 before the coroutine ends, so a restart mid-sequence loads stage
			// 2 fully shown.
			MainSystem.clearFlag_30 = 2;
			PlayerPrefs.SetInt ("clearFlag_30", MainSystem.clearFlag_30);
		}
	}
	//電話演出.
	IEnumerator Movie_IE () {
		// NoTap stays on for the whole sequence: 1 + 1 + 3 + 0.2 = 5.2 seconds.
		NoTap.SetActive (true);

		yield return new WaitForSeconds (1.0f);
		// This swap and the one after the 3-second wait cancel out, so the object ends where it
		// started.
		PosChange (pos0);
		yield return new WaitForSeconds (1.0f);

		sub_obj2.SetActive (true);
		sub_obj3.SetActive (true);
		sub_obj4.SetActive (true);
		sub_obj5.SetActive (true);
		_AudioMasterSystem.PlayAudioSE (9);

		yield return new WaitForSeconds (3.0f);
		PosChange (pos0);
		yield return new WaitForSeconds (0.2f);
		NoTap.SetActive (false);
	}
	//次へ.
	public void Down_Button () {
		PosChange (Down);
	}
	void PosChange (GameObject _pos){
		HintModeSystem.HintObjectActive (_pos.name);
		Vector3 temp = transform.position;
		transform.position = _pos.transform.position;
		_pos.transform.position = temp;
	}
}
