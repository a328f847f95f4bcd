/*
 * Two buttons swap this object's position with pos0 or Down, and first pass the target's name to
 * HintModeSystem.
 */
using UnityEngine;

public class C11 : MonoBehaviour {

	//位置座標.
	public GameObject pos0;
	public GameObject Down;

	public void Move0_Button () {
		PosChange (pos0);
	}

	public void Down_Button () {
		PosChange (Down);
	}
	void PosChange (GameObject _pos){
		HintModeSystem.HintObjectActive (_pos.name);
		Vector3 temp = transform.position;
		transform.position = _pos.transform.position;
		_pos.transform.position = temp;
	}
}
