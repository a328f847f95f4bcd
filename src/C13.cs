/*
 * Keeps one counter, count_int[0], clamped to 0..9. Its value indexes three sprite arrays that
 * redraw three images. InputNumber(0) steps the counter up and InputNumber(1) steps it down. Any
 * other argument only redraws the images and plays the click.
 */
using UnityEngine;
using UnityEngine.UI;

public class C13 : MonoBehaviour {

	//効果音.
	public AudioMasterSystem _AudioMasterSystem;

	//画像プロパティー.
	public Image[] sprite_img;
	public Image[] sub_sprite_img0;
	public Image[] sub_sprite_img1;
	public Sprite[] sprite_0;
	public Sprite[] sprite_1;
	public Sprite[] sprite_2;

	private int[] count_int = new int[10];
	/// <summary>
	/// With max_count at 10, the counter tops out at 9: pressing up at 9 keeps 9 and does not wrap.
	/// </summary>
	private int max_count = 10;

	//位置座標.
	public GameObject Down;

	//ボタン.
	public void InputNumber (int number) {
		switch (number) {
		case 0:
			sprite_img [0].sprite = sprite_0[TextNumber (0)];
			break;
		case 1:
			sprite_img [0].sprite = sprite_0[TextNumber_2 (0)];
			break;
		}
		sub_sprite_img0 [0].sprite = sprite_1[count_int[0]];
		sub_sprite_img1 [0].sprite = sprite_2[count_int[0]];
		_AudioMasterSystem.InputClickSE ();
	}
	int TextNumber (int number) {
		if (count_int [number] == max_count - 1) {
			count_int [number] = max_count - 1;
		} else {
			count_int [number]++;
		}
		return count_int[number];
	}
	int TextNumber_2 (int number) {
		// Clamped at the bottom as well, so pressing down at 0 keeps 0.
		if (count_int [number] == 0) {
			count_int [number] = 0;
		} else {
			count_int [number]--;
		}
		return count_int[number];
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
