/*
 * Moves between views by swapping this object's position with one of four targets, pos0, pos1,
 * Left or Right, reporting each target's name to HintModeSystem first. It keeps no state of its
 * own.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class C00 : MonoBehaviour {
	public GameObject pos0;
	public GameObject pos1;
	
	public GameObject Left;
	public GameObject Right;
	
	public void Move0_Button(){
		PosChange(pos0);
	}
	
	public void Move1_Button(){
		PosChange(pos1);
	}
	

	public void Left_Button(){
		PosChange(Left);
	}
	public void Right_Button(){
		PosChange(Right);
	}
	
	
	//オブジェクトポジション入れ替え
	private void PosChange(GameObject _pos){
		HintModeSystem.HintObjectActive(_pos.name);

		Vector3 temp = this.transform.position;
		this.transform.position = _pos.transform.position;
		_pos.transform.position = temp;
	}
}
