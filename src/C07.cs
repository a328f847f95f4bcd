/*
 * Solves a 16-tile pattern. Each Input_Button call flips one tile between 0, shown white, and 1,
 * shown black, in color_number and color_img, then checks the whole grid against answer_number. On
 * a full match BackScene sets clearFlag_28 to 1 and saves it. After one second it swaps the view
 * back to pos0, and NoTap stays shown until half a second after that.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class C07 : MonoBehaviour {
	public AudioMasterSystem _AudioMasterSystem;
	public GameObject NoTap;
	
	public GameObject pos0;
	public GameObject Down;
	
	int[] answer_number = {0,1,0,1,1,1,0,1,0,0,1,0,1,0,0,1};
	int[] color_number = new int[16];
	
	public Image[] color_img = new Image[16];
	
	public void Input_Button(int number){
		// Values other than 0 or 1 match no case and change nothing; number must be in 0-15, or
		// indexing the arrays throws.
		switch(color_number[number]){
		case 0:
			color_number[number]++;
			color_img[number].color = new Color32(0,0,0,255);
			break;
			
		case 1:
			color_number[number] =  0;
			color_img[number].color = new Color32(255,255,255,255);
			break;
			
		}
		Seikai();
		_AudioMasterSystem.InputClickSE();
	}
	
	void Seikai(){
		int ok_count = 0;
		// Stops at the first mismatch, so ok_count equals 16 only when every tile matches.
		for(int i = 0; i < answer_number.Length; i ++){
			if(color_number[i] == answer_number[i]){
				ok_count++;
			} else {
				break;
			}
		}
		
		if(ok_count == answer_number.Length) {
			StartCoroutine(BackScene());
		}
	}
	
	IEnumerator BackScene(){
		NoTap.SetActive(true);
		MainSystem.clearFlag_28 = 1;
		PlayerPrefs.SetInt("clearFlag_28",MainSystem.clearFlag_28);
		yield return new WaitForSeconds(1f);
		PosChange(pos0);
		yield return new WaitForSeconds(.5f);
		NoTap.SetActive(false);
		_AudioMasterSystem.UnlockSE();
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
