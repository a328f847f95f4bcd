/*
 * Uses clearFlag_24, which B18 also sets, to 2. Move0_Button moves the flag from 0 to 1 when
 * Item_08 is the selected item, hides obj0, shows both sub objects and saves the value to
 * PlayerPrefs. Start repeats those visibility changes for any saved value of 1 or more.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class B19 : MonoBehaviour {
	public AudioMasterSystem _AudioMasterSystem;
	public ItemAllSystem _ItemAllSystem;

	public GameObject obj0;
	public GameObject sub_obj0;
	public GameObject sub_obj1;

	public GameObject Down;

	void Start(){
		// Stage 2 (B18's item taken) keeps the stage 1 state.
		if(MainSystem.clearFlag_24 >= 1){
			obj0.SetActive(false);
		}

		if(MainSystem.clearFlag_24 >= 1){
			sub_obj0.SetActive(true);
			sub_obj1.SetActive(true);
		}
	}

	public void Move0_Button(){
		if(MainSystem.clearFlag_24 == 0 && ItemAllSystem.GlobalItemName == "Item_08"){
			obj0.SetActive(false);
			sub_obj0.SetActive(true);
			sub_obj1.SetActive(true);
			_AudioMasterSystem.PlayAudioSE(0);
			MainSystem.clearFlag_24 = 1;
			PlayerPrefs.SetInt("clearFlag_24",MainSystem.clearFlag_24);
		}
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
