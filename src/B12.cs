/*
 * Restores and advances one view's puzzle state through the static MainSystem flags clearFlag_16
 * and clearFlag_17. Each change is copied into PlayerPrefs under the same key name. Start rebuilds
 * the visible objects from those flags. Move0_Button steps clearFlag_16 from 0 to 1 when Item_15
 * is the selected item, and from 1 to 2 on a later tap. ItemGet_Button takes the pickup and sets
 * clearFlag_17.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class B12 : MonoBehaviour {
	public AudioMasterSystem _AudioMasterSystem;
	public ItemAllSystem _ItemAllSystem;
		
	public GameObject obj0;
	public GameObject obj1;
	
	public GameObject sub_obj0;
	public GameObject sub_obj1;
	
	public GameObject item;
	public GameObject sub_item;


	public GameObject Down;

	void Start(){
		if(MainSystem.clearFlag_16 == 1){
			obj0.SetActive(true);
			sub_obj0.SetActive(true);
		}

		// Uses >= so any value of 2 or more shows the obj1 pair; value 1 is shown by the obj0 pair
		// instead.
		if(MainSystem.clearFlag_16 >= 2){
			obj1.SetActive(true);
			sub_obj1.SetActive(true);
		}

		if(MainSystem.clearFlag_17 == 1){
			item.SetActive(false);
			sub_item.SetActive(false);
		}
	}

	public void Move0_Button(){
		// The else branch also runs at state 0 when another item is selected, where its inner
		// check does nothing; at state 2 a tap has no effect.
		if(MainSystem.clearFlag_16 == 0 && ItemAllSystem.GlobalItemName == "Item_15"){
			obj0.SetActive(true);
			sub_obj0.SetActive(true);
			_AudioMasterSystem.PlayAudioSE(2);
			_ItemAllSystem.ItemIconDelete(15);
			MainSystem.clearFlag_16 = 1;
			PlayerPrefs.SetInt("clearFlag_16",MainSystem.clearFlag_16);
		} else {
			if(MainSystem.clearFlag_16 == 1){
				obj0.SetActive(false);
				sub_obj0.SetActive(false);

				obj1.SetActive(true);
				sub_obj1.SetActive(true);
				_AudioMasterSystem.UnlockSE();

				MainSystem.clearFlag_16 = 2;
				PlayerPrefs.SetInt("clearFlag_16",MainSystem.clearFlag_16);
			}
		}
	}
	

	public void ItemGet_Button(){
		// Returns before any change, so the flag and PlayerPrefs stay as they were when
		// ItemIconMax() is true.
		if(_ItemAllSystem.ItemIconMax()){
			return;
		}

		item.SetActive(false);
		sub_item.SetActive(false);

		MainSystem.clearFlag_17 = 1;

		_ItemAllSystem.ItemIconGet(16);
		_ItemAllSystem.ItemDetailView(16);
		_AudioMasterSystem.ItemGetSE();

		PlayerPrefs.SetInt("clearFlag_17",MainSystem.clearFlag_17);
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
