/*
 * Four buttons swap this object's position with one of four targets. PosChange reports the
 * target's name to HintModeSystem before swapping.
 */
using UnityEngine;

public class C12 : MonoBehaviour {


	//位置座標.
	public GameObject pos0;
	public GameObject pos1;
	public GameObject pos2;
	public GameObject Down;

	public void Move0_Button () {
		PosChange (pos0);
	}
	public void Move1_Button () {
		PosChange (pos1);
	}
	public void Move2_Button () {
		PosChange (pos2);
	}
	public void Down_Button () {
		PosChange (Down);
	}
	/// <summary>
	/// Because this swaps, repeating a call undoes it.
	/// </summary>
	void PosChange (GameObject _pos){
		HintModeSystem.HintObjectActive (_pos.name);
		Vector3 temp = transform.position;
		transform.position = _pos.transform.position;
		_pos.transform.position = temp;
	}
}
