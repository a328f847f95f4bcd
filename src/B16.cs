/*
 * Runs a four-part puzzle in which each of clearFlag_19 to clearFlag_22 records one part as done.
 * Once all four are 1, clearFlag_23 goes from 0 to 1, obj4 appears and item 21 is removed from the
 * inventory. Taking the pickup then sets clearFlag_23 to 2. Every flag is copied into PlayerPrefs,
 * and Start rebuilds the objects from them. Move0_Button takes an int argument that chooses the
 * part.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class B16 : MonoBehaviour {
	public AudioMasterSystem _AudioMasterSystem;
	public ItemAllSystem _ItemAllSystem;

	public GameObject obj0;
	public GameObject obj1;
	public GameObject obj2;
	public GameObject obj3;
	public GameObject obj4;

	public GameObject sub_obj0;
	public GameObject sub_obj1;
	public GameObject sub_obj2;
	public GameObject sub_obj3;
	public GameObject sub_obj4;

	public GameObject item;
	public GameObject sub_item;

	public GameObject Down;

	void Start(){
		if(MainSystem.clearFlag_19 == 1){
			obj0.SetActive(false);
			sub_obj0.SetActive(true);
		}
		if(MainSystem.clearFlag_20 == 1){
			obj1.SetActive(false);
			sub_obj1.SetActive(true);
		}
		if(MainSystem.clearFlag_21 == 1){
			obj2.SetActive(false);
			sub_obj2.SetActive(true);
		}
		if(MainSystem.clearFlag_22 == 1){
			obj3.SetActive(false);
			sub_obj3.SetActive(true);
		}

		if(MainSystem.clearFlag_23 >= 1){
			obj4.SetActive(true);
			sub_obj4.SetActive(true);
		}

		if(MainSystem.clearFlag_23 == 2){
			item.SetActive(false);
			sub_item.SetActive(true);
		}
	}

	//nazo_select(0キリンの絵)(1キリンの横向き像)(2ゾウの像)(3カメの像)
	public void Move0_Button(int select){
		// A part changes only when Item_21 is the selected item. A select outside 0-3 changes no
		// part but still plays the sound, and repeating a finished part just sets its flag to 1
		// again. The completion check below runs on every call, even without Item_21, and its
		// clearFlag_23 == 0 test keeps it from firing twice. Example: parts 0-2 are done and
		// select is 3; clearFlag_22 becomes 1, all four read 1, obj4 appears and clearFlag_23
		// becomes 1.
		if(ItemAllSystem.GlobalItemName == "Item_21"){
			switch(select){
			case 0:
				obj0.SetActive(false);
				sub_obj0.SetActive(true);
				MainSystem.clearFlag_19 = 1;
				PlayerPrefs.SetInt("clearFlag_19",MainSystem.clearFlag_19);
				break;
				
			case 1:
				obj1.SetActive(false);
				sub_obj1.SetActive(true);
				MainSystem.clearFlag_20 = 1;
				PlayerPrefs.SetInt("clearFlag_20",MainSystem.clearFlag_20);
				break;
				
			case 2:
				obj2.SetActive(false);
				sub_obj2.SetActive(true);
				MainSystem.clearFlag_21 = 1;
				PlayerPrefs.SetInt("clearFlag_21",MainSystem.clearFlag_21);
				break;
				
			case 3:
				obj3.SetActive(false);
	 			sub_obj3.SetActive(true);
				MainSystem.clearFlag_22 = 1;
				PlayerPrefs.SetInt("clearFlag_22",MainSystem.clearFlag_22);
				break;
			}
			_AudioMasterSystem.PlayAudioSE(2);
		}
		
		if(MainSystem.clearFlag_19 == 1 && MainSystem.clearFlag_20 == 1 && MainSystem.clearFlag_21 == 1 && MainSystem.clearFlag_22 == 1){
			if(MainSystem.clearFlag_23 == 0){
				obj4.SetActive(true);
				sub_obj4.SetActive(true);
				
				_ItemAllSystem.ItemIconDelete(21);
				
				MainSystem.clearFlag_23 = 1;
				
				PlayerPrefs.SetInt("clearFlag_23",MainSystem.clearFlag_23);
			}
		}
	}
	
	
	public void ItemGet_Button(){
		if(_ItemAllSystem.ItemIconMax()){
			return;
		}
		
		item.SetActive(false);
		
		sub_item.SetActive(true);

		MainSystem.clearFlag_23 = 2;
		
		_ItemAllSystem.ItemIconGet(22);
		_ItemAllSystem.ItemDetailView(22);
		_AudioMasterSystem.ItemGetSE();

		PlayerPrefs.SetInt("clearFlag_23",MainSystem.clearFlag_23);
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
