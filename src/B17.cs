/*
 * Moves between views by swapping this object's position with pos0, pos1 or Down, reporting the
 * target's name to HintModeSystem before each swap; it keeps no state.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class B17 : MonoBehaviour {
	public GameObject pos0;
	public GameObject pos1;
	
	public GameObject Down;
	
	public void Move0_Button(){
		PosChange(pos0);
	}
	
	public void Move1_Button(){
		PosChange(pos1);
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
