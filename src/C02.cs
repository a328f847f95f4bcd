/*
 * Tracks clearFlag_25 in MainSystem and PlayerPrefs. Move0_Button sets it from 0 to 1 when Item_16
 * is selected, shows the item and sub_obj0, and removes item 16 from the inventory. ItemGet_Button
 * sets it to 2 and hides both again. Start shows them only at 1, so at 2 they keep the state the
 * scene gives them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class C02 : MonoBehaviour {
	public AudioMasterSystem _AudioMasterSystem;
	public ItemAllSystem _ItemAllSystem;
	
	public GameObject sub_obj0;
	
	public GameObject item;
	public GameObject pos0;
	
	public GameObject Down;
	
	void Start(){
		if(MainSystem.clearFlag_25 == 1){
			item.SetActive(true);
			sub_obj0.SetActive(true);
		}
	}
	
	public void Move0_Button(){
		if(MainSystem.clearFlag_25 == 0 && ItemAllSystem.GlobalItemName == "Item_16"){
			item.SetActive(true);
			sub_obj0.SetActive(true);
			_AudioMasterSystem.PlayAudioSE(8);
			_ItemAllSystem.ItemIconDelete(16);
			MainSystem.clearFlag_25 = 1;
			PlayerPrefs.SetInt("clearFlag_25",MainSystem.clearFlag_25);
		}
	}
	
	public void Move1_Button(){
		PosChange(pos0);
	}
	
	
	/// <summary>
	/// Sets 2 from any state; the early return leaves everything unchanged when ItemIconMax() is
	/// true.
	/// </summary>
	public void ItemGet_Button(){
		if(_ItemAllSystem.ItemIconMax()){
			return;
		}
		
		item.SetActive(false);
		sub_obj0.SetActive(false);

		MainSystem.clearFlag_25 = 2;
		
		_ItemAllSystem.ItemIconGet(17);
		_ItemAllSystem.ItemDetailView(17);
		_AudioMasterSystem.ItemGetSE();
		
		PlayerPrefs.SetInt("clearFlag_25",MainSystem.clearFlag_25);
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
