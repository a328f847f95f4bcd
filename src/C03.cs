/*
 * Keeps clearFlag_26 in MainSystem and PlayerPrefs: it is 0 until Item_20 is used on Move0_Button,
 * 1 after that, and 2 once the pickup is taken. Start shows obj0 and sub_obj0 for 1 or more and
 * hides the item at 2. obj1 is separate and not saved: Move1_Button shows it, and Down_Button
 * hides it before the view swap.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class C03 : MonoBehaviour {
	public AudioMasterSystem _AudioMasterSystem;
	public ItemAllSystem _ItemAllSystem;

	public GameObject obj0;
	public GameObject obj1;

	public GameObject sub_obj0;

	public GameObject item;

	public GameObject Down;
	
	void Start(){
		if(MainSystem.clearFlag_26 >= 1){
			obj0.SetActive(true);
			sub_obj0.SetActive(true);
		}
		
		if(MainSystem.clearFlag_26 == 2){
			item.SetActive(false);
		}
	}
	
	public void Move0_Button(){
		if(MainSystem.clearFlag_26 == 0 && ItemAllSystem.GlobalItemName == "Item_20"){
			obj0.SetActive(true);
			sub_obj0.SetActive(true);
			_AudioMasterSystem.PlayAudioSE(2);
			_ItemAllSystem.ItemIconDelete(20);
			MainSystem.clearFlag_26 = 1;
			PlayerPrefs.SetInt("clearFlag_26",MainSystem.clearFlag_26);
		}
	}
	
	/// <summary>
	/// Runs in any flag state and has no item check.
	/// </summary>
	public void Move1_Button(){
		_AudioMasterSystem.BoxOpenSE();
		obj1.SetActive(true);
	}
	
	public void ItemGet_Button(){
		if(_ItemAllSystem.ItemIconMax()){
			return;
		}
		
		item.SetActive(false);

		MainSystem.clearFlag_26 = 2;

		_ItemAllSystem.ItemIconGet(21);
		_ItemAllSystem.ItemDetailView(21);
		_AudioMasterSystem.ItemGetSE();

		PlayerPrefs.SetInt("clearFlag_26",MainSystem.clearFlag_26);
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
