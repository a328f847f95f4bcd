/*
 * Drives the step that ends play by loading the End scene. With Item_23 selected, Move0_Button
 * moves clearFlag_27 from 0 to 1 and saves it. A later tap at 1 starts AutoEvent, which shows obj0
 * and NoTap and waits one second. It then fades to white over three seconds and, inside the fade
 * callback, saves play_time and loads End.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class C04 : MonoBehaviour {
	public AudioMasterSystem _AudioMasterSystem;
	public ItemAllSystem _ItemAllSystem;

	public GameObject obj0;

	public GameObject Down;
	public GameObject NoTap;


	public void Move0_Button(){
		if(MainSystem.clearFlag_27 == 0 && ItemAllSystem.GlobalItemName == "Item_23"){
			_AudioMasterSystem.UnlockSE();
			_ItemAllSystem.ItemIconDelete(23);
			MainSystem.clearFlag_27 = 1;
			PlayerPrefs.SetInt("clearFlag_27",MainSystem.clearFlag_27);
		} else {
			// Each tap at state 1 starts another AutoEvent coroutine and plays the sound again.
			if(MainSystem.clearFlag_27 == 1){
				StartCoroutine(AutoEvent());
				_AudioMasterSystem.PlayAudioSE(5);
			}
		}
	}

	IEnumerator AutoEvent(){
		obj0.SetActive(true);
		NoTap.SetActive(true);
		yield return new WaitForSeconds(1f);
		ScreenFadeManager.Instance.FadeOut(3f, Color.white, () => {
			PlayerPrefs.SetFloat("play_time",MainSystem.play_time);
			SceneManager.LoadScene("End");
		});
	}

	public void Down_Button(){
		PosChange(Down);
	}
	
	//オブジェクトポジション入れ替え
	private void PosChange(GameObject _pos){
		HintModeSystem.HintObjectActive(_pos.name);
		
		Vector3 temp = this.transform.position;
		this.transform.position = _pos.transform.position;
		_pos.transform.position = temp;
	}
}
