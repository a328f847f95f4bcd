/*
 * Steps clearFlag_29 through four values, saved in PlayerPrefs. Move0_Button goes from 0 to 1 when
 * Item_22 is selected and removes item 22 from the inventory. Each later Move1_Button tap goes
 * from 1 to 2, then from 2 to 3. obj0 stays shown from 1 onward, and each stage has its own pair
 * of sub objects, with obj1 added at 2 and obj2 at 3. Start rebuilds exactly one stage's set from
 * the saved value.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class C08 : MonoBehaviour {
	public AudioMasterSystem _AudioMasterSystem;
	public ItemAllSystem _ItemAllSystem;
		
	public GameObject obj0;
	public GameObject obj1;
	public GameObject obj2;

	public GameObject sub_obj0;
	public GameObject sub_obj1;
	public GameObject sub_obj2;

	public GameObject sub_obj3;
	public GameObject sub_obj4;
	public GameObject sub_obj5;
	
	public GameObject Down;


	void Start(){
		if(MainSystem.clearFlag_29 == 1){
			obj0.SetActive(true);

			sub_obj0.SetActive(true);
			sub_obj3.SetActive(true);
		}
		if(MainSystem.clearFlag_29 == 2){
			obj0.SetActive(true);

			obj1.SetActive(true);

			sub_obj1.SetActive(true);
			sub_obj4.SetActive(true);
		}
		if(MainSystem.clearFlag_29 == 3){
			obj0.SetActive(true);

			obj2.SetActive(true);

			sub_obj2.SetActive(true);
			sub_obj5.SetActive(true);
		}
	}
	
	public void Move0_Button(){
		if(MainSystem.clearFlag_29 == 0 && ItemAllSystem.GlobalItemName == "Item_22"){
			_ItemAllSystem.ItemIconDelete(22);
			obj0.SetActive(true);
			sub_obj0.SetActive(true);
			sub_obj3.SetActive(true);
			_AudioMasterSystem.PlayAudioSE(2);
			MainSystem.clearFlag_29 = 1;
			PlayerPrefs.SetInt("clearFlag_29",MainSystem.clearFlag_29);
		}
	}
	public void Move1_Button(){
		// Turns off the previous stage's objects before showing the next, so the visible set
		// matches what Start builds for the new value; at 0 or 3 the tap does nothing.
		if(MainSystem.clearFlag_29 == 1){
			sub_obj0.SetActive(false);
			sub_obj3.SetActive(false);

			obj1.SetActive(true);
			sub_obj1.SetActive(true);
			sub_obj4.SetActive(true);
			_AudioMasterSystem.PlayAudioSE(7);
			MainSystem.clearFlag_29 = 2;
			PlayerPrefs.SetInt("clearFlag_29",MainSystem.clearFlag_29);
		} else {
			if(MainSystem.clearFlag_29 == 2){
				obj1.SetActive(false);
				sub_obj1.SetActive(false);
				sub_obj4.SetActive(false);

				obj2.SetActive(true);
				sub_obj2.SetActive(true);
				sub_obj5.SetActive(true);
				_AudioMasterSystem.PlayAudioSE(7);
				MainSystem.clearFlag_29 = 3;
				PlayerPrefs.SetInt("clearFlag_29",MainSystem.clearFlag_29);
			}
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
