/*
 * Five button handlers each swap this object's position with one target object through PosChange.
 * PosChange passes the target's name to HintModeSystem before the swap.
 */
using UnityEngine;

public class C09 : MonoBehaviour {

	public GameObject pos0;
	public GameObject pos1;
	public GameObject pos2;
	public GameObject Left;
	public GameObject Right;

	public void Move0_Button () {
		PosChange (pos0);
	}
	public void Move1_Button () {
		PosChange (pos1);
	}
	public void Move2_Button () {
		PosChange (pos2);
	}
	public void Left_Button () {
		PosChange (Left);
	}
	public void Right_Button () {
		PosChange (Right);
	}
	/// <summary>
	/// This is a swap, not a move, so a second call with the same target puts both objects back.
	/// </summary>
	void PosChange (GameObject _pos){
		HintModeSystem.HintObjectActive (_pos.name);
		Vector3 temp = transform.position;
		transform.position = _pos.transform.position;
		_pos.transform.position = temp;
	}
}
