/*
 * Uses clearFlag_28, which C07 sets to 1 when its pattern is solved. From then on, Move1_Button
 * shows obj0 instead of swapping to pos1. ItemGet_Button sets the flag to 2, after which Start
 * hides the item. obj0 is hidden again before either swap, to pos0 or to Down.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class C06 : MonoBehaviour {
	public AudioMasterSystem _AudioMasterSystem;
	public ItemAllSystem _ItemAllSystem;

	public GameObject pos0;
	public GameObject pos1;
	public GameObject obj0;
	public GameObject item;

	public GameObject Down;
	
	void Start(){
		if(MainSystem.clearFlag_28 == 2){
			item.SetActive(false);
		}
	}
	
	public void Move0_Button(){
		PosChange(pos0);
		obj0.SetActive(false);
	}

	/// <summary>
	/// Below 1 the tap leads to the pos1 view instead of revealing obj0.
	/// </summary>
	public void Move1_Button(){
		if(MainSystem.clearFlag_28 >= 1){
			obj0.SetActive(true);
			_AudioMasterSystem.BoxOpenSE();
		} else {
			PosChange(pos1);
		}
	}

	public void Down_Button(){
		obj0.SetActive(false);
		PosChange(Down);
	}
	
	//オブジェクトポジション入れ替え
	private void PosChange(GameObject _pos){
		HintModeSystem.HintObjectActive(_pos.name);
		
		Vector3 temp = this.transform.position;
		this.transform.position = _pos.transform.position;
		_pos.transform.position = temp;
	}


	public void ItemGet_Button(){
		if(_ItemAllSystem.ItemIconMax()){
			return;
		}
		
		item.SetActive(false);

		MainSystem.clearFlag_28 = 2;

		_ItemAllSystem.ItemIconGet(23);
		_ItemAllSystem.ItemDetailView(23);

		_AudioMasterSystem.ItemGetSE();
		PlayerPrefs.SetInt("clearFlag_28",MainSystem.clearFlag_28);
	}

}
