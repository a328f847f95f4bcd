/*
 * Tracks one view's progress in MainSystem.clearFlag_18, which is saved to PlayerPrefs. The flag
 * is 0 at first, 1 once Item_11 is used on Move0_Button, and 2 once the pickup is taken. Start
 * restores obj0, sub_obj0 and the item from that value. obj1 is not saved: a later Move0_Button
 * tap shows it, and Down_Button hides it again before the view swap.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class B14 : MonoBehaviour {
	public AudioMasterSystem _AudioMasterSystem;
	public ItemAllSystem _ItemAllSystem;

	public GameObject obj0;
	public GameObject obj1;
	
	public GameObject sub_obj0;

	public GameObject item;


	public GameObject Down;

	void Start(){
		if(MainSystem.clearFlag_18 >= 1){
			obj0.SetActive(true);
			sub_obj0.SetActive(false);
		}

		if(MainSystem.clearFlag_18 == 2){
			item.SetActive(false);
		}
	}

	public void Move0_Button(){
		if(MainSystem.clearFlag_18 == 0 && ItemAllSystem.GlobalItemName == "Item_11"){
			obj0.SetActive(true);
			sub_obj0.SetActive(false);
			_AudioMasterSystem.PlayAudioSE(2);
			_ItemAllSystem.ItemIconDelete(11);
			MainSystem.clearFlag_18 = 1;
			PlayerPrefs.SetInt("clearFlag_18",MainSystem.clearFlag_18);
		} else {
			if(MainSystem.clearFlag_18 >= 1){
				obj1.SetActive(true);
				_AudioMasterSystem.SlideSE();
			}
		}
	}
	
	/// <summary>
	/// Sets the flag to 2 whatever its prior value; Start's &gt;= 1 check keeps obj0 shown at state
	/// 2.
	/// </summary>
	public void ItemGet_Button(){
		if(_ItemAllSystem.ItemIconMax()){
			return;
		}

		item.SetActive(false);

		MainSystem.clearFlag_18 = 2;

		_ItemAllSystem.ItemIconGet(12);
		_ItemAllSystem.ItemDetailView(12);
		_AudioMasterSystem.ItemGetSE();

		PlayerPrefs.SetInt("clearFlag_18",MainSystem.clearFlag_18);
	}
	
	
	public void Down_Button(){
		obj1.SetActive(false);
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
