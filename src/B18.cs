using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Pickup view sharing clearFlag_24 with B19; value 2 means the item here has been taken.
/// </summary>
public class B18 : MonoBehaviour {
	public AudioMasterSystem _AudioMasterSystem;
	public ItemAllSystem _ItemAllSystem;

	public GameObject sub_obj0;

	public GameObject item;


	public GameObject Down;

	void Start(){
		// Only stage 2 (the item taken) hides the item and shows sub_obj0; stage 1 set by B19 leaves
		// them as they are.
		if(MainSystem.clearFlag_24 == 2){
			item.SetActive(false);
			sub_obj0.SetActive(true);
		}
	}

	public void ItemGet_Button(){
		if(_ItemAllSystem.ItemIconMax()){
			return;
		}

		item.SetActive(false);
		// A full inventory returns earlier, so the flag is never advanced without the item.
		sub_obj0.SetActive(true);
		MainSystem.clearFlag_24 = 2;
		_ItemAllSystem.ItemIconGet(9);
		_ItemAllSystem.ItemDetailView(9);
		_AudioMasterSystem.ItemGetSE();

		PlayerPrefs.SetInt("clearFlag_24",MainSystem.clearFlag_24);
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
