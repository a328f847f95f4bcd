/*
 * One button swaps this object's position with Down, after passing Down's name to HintModeSystem.
 */
using UnityEngine;

public class C14 : MonoBehaviour {

	//位置座標.
	public GameObject Down;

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
