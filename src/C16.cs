/*
 * Implements a six-digit lock. Each InputNumber(n) press rolls digit n forward, shows it and
 * checks the whole code. On a full match, BackScene sets clearFlag_31 to 1, saves it, hides obj0
 * and swaps to Down.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class C16 : MonoBehaviour {

	//効果音.
	public AudioMasterSystem _AudioMasterSystem;

	public Text[] Text;

	public GameObject obj0;

	public GameObject NoTap;

	//ナンバーの正解番号.
	private int[] count_int = new int[6];
	int[] answer_number = {3, 5, 3, 8, 4, 6};

	//位置座標.
	public GameObject Down;

	//ボタン.
	public void InputNumber (int number) {
		Text [number].text = TextNumber (number).ToString ();
		_AudioMasterSystem.InputClickSE ();
		Seikai ();
	}
	int TextNumber (int number) {
		// The digit wraps: pressing at 9 gives 0, so ten presses bring a digit back to its start.
		if (count_int [number] == 9) {
			count_int [number] = 0;
		} else {
			count_int [number]++;
		}
		return count_int[number];
	}
	public void Seikai () {
		int ok_count = 0;
		// Matches are counted from the left and the count stops at the first mismatch. Only a
		// count of 6 starts BackScene; for example, 3,5,3,8,4,7 counts 5.
		for (int i = 0; i < answer_number.Length; i++) {
			if (count_int [i] == answer_number [i]) {
				ok_count++;
			} else {
				break;
			}
		}
		if (ok_count == answer_number.Length) {
			StartCoroutine (BackScene());
		}
	}
	IEnumerator BackScene () {
		NoTap.SetActive (true);
		MainSystem.clearFlag_31 = 1;
		PlayerPrefs.SetInt ("clearFlag_31", MainSystem.clearFlag_31);
		yield return new WaitForSeconds (1.0f);
		obj0.SetActive (false);
		yield return new WaitForSeconds (1.0f);
		PosChange (Down);
		yield return new WaitForSeconds (0.5f);
		NoTap.SetActive (false);
		_AudioMasterSystem.UnlockSE ();
	}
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
