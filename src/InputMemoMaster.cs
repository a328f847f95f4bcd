/*
 * Memo editor whose text is copied into MainSystem.memo on every change and which shows how many
 * of 300 characters remain. The memo is saved to PlayerPrefs only when it is closed.
 */
using UnityEngine;
using UnityEngine.UI;

public class InputMemoMaster : MonoBehaviour {
	public AudioMasterSystem _AudioMasterSystem;
	public GameObject MemoObj;
	public InputField InputMemo;
	public Text LimitText;

	private const int limit_max = 300;

	void Start () {
		InputMemo.text = MainSystem.memo;
		LimitText.text = (limit_max - InputMemo.text.Length).ToString();
	}

	public void CharacterLimit_Set () {
		LimitText.text = (limit_max - InputMemo.text.Length).ToString();
		MainSystem.memo = InputMemo.text;
	}

	public void MemoOpen_Button (){
		MemoObj.SetActive(true);
		_AudioMasterSystem.SystemSE();
	}

	public void MemoClose_Button (){
		MemoObj.SetActive(false);
		_AudioMasterSystem.SystemSE();
		// Delete clears the memo in memory only; this save on close is what persists it.
		PlayerPrefs.SetString("memoDate", MainSystem.memo);
	}

	public void MemoDelete_Button (){
		InputMemo.text = string.Empty;
		MainSystem.memo = string.Empty;
		LimitText.text = (limit_max - InputMemo.text.Length).ToString();
		_AudioMasterSystem.SystemSE();
	}
}
