/*
 * Handles a box whose state is MainSystem.clearFlag_31. At 0 a tap swaps to the pos0 view; at 1 or
 * more the tap opens the box by hiding obj0 and showing obj1. Taking the item sets the flag to 2
 * and saves it. When the flag is already 2, Start hides the item.
 */
using UnityEngine;

public class C15 : MonoBehaviour {

	//効果音.
	public AudioMasterSystem _AudioMasterSystem;
	public ItemAllSystem _ItemAllSystem;

	public GameObject obj0;
	public GameObject obj1;

	public GameObject item;

	//位置座標.
	public GameObject pos0;
	public GameObject Down;

	void Start () {
		if (MainSystem.clearFlag_31 == 2) {
			item.SetActive (false);
		}
	}
	//タップ.
	public void Move0_Button () {
		if (MainSystem.clearFlag_31 == 0) {
			PosChange (pos0);
		} else if (MainSystem.clearFlag_31 >= 1) {
			obj0.SetActive (false);
			obj1.SetActive (true);
			_AudioMasterSystem.BoxOpenSE ();
		}
	}
	//入手.
	public void ItemGet_Button () {
		// When ItemIconMax returns true, nothing changes and the item stays in place.
		if (_ItemAllSystem.ItemIconMax ()) {
			return;
		}
		item.SetActive (false);
		MainSystem.clearFlag_31 = 2;
		_ItemAllSystem.ItemIconGet (19);
		_ItemAllSystem.ItemDetailView (19);
		_AudioMasterSystem.ItemGetSE ();
		PlayerPrefs.SetInt ("clearFlag_31", MainSystem.clearFlag_31);
	}
	//次へ.
	public void Down_Button () {
		// Leaving resets the box to its closed look, so the next tap opens it again.
		obj0.SetActive (true);
		obj1.SetActive (false);
		PosChange (Down);
	}
	void PosChange (GameObject _pos){
		HintModeSystem.HintObjectActive (_pos.name);
		Vector3 temp = transform.position;
		transform.position = _pos.transform.position;
		_pos.transform.position = temp;
	}
}
