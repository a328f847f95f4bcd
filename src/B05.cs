/*
 * Runs a spot that accepts Item_12 and can then be opened, driven by MainSystem.clearFlag_14. The
 * first press with Item_12 selected shows obj0 and both sub objects, uses up item 12 and saves the
 * flag as 1. Later presses show obj1 with a sound, and Down_Button hides obj1 before leaving.
 * Three more buttons swap this object with pos1, pos2 or pos3 through PosChange.
 */
using UnityEngine;
using UnityEngine.UI;

public class B05 : MonoBehaviour 
{
    //=========オーディオ=========.
    public AudioMasterSystem _AudioMasterSystem;

    //=========オーディオ=========.


    //=========アイテム=========.
    public ItemAllSystem _ItemAllSystem;

    //=========アイテム=========.


    //=========移動用=========.

    public GameObject pos1;

    public GameObject pos2;

    public GameObject pos3;

    //=========移動用=========.


    //=========開閉用=========.

    public GameObject obj0;

    public GameObject obj1;

    public GameObject sub_obj0;

    public GameObject sub_obj1;

    //=========開閉用=========.


    //=========終了用=========.

    public GameObject Down;

    //=========終了用=========.



    void Start () 
    {
		// Only the placed state is restored on load. obj1 is not touched here, so it appears only
		// after a press.
		if(MainSystem.clearFlag_14 == 1)
        {
            obj0.SetActive(true);
            sub_obj0.SetActive(true);
            sub_obj1.SetActive(true);
        }
	}


    public void Move0_Button() 
    {
        // The return stops the placing press from also showing obj1, which appears on the
        // following press.
        if(MainSystem.clearFlag_14 == 0 && ItemAllSystem.GlobalItemName == "Item_12")
        {
            obj0.SetActive(true);
            sub_obj0.SetActive(true);
            sub_obj1.SetActive(true);
            _AudioMasterSystem.PlayAudioSE(2);
            _ItemAllSystem.ItemIconDelete(12);
            MainSystem.clearFlag_14 = 1;
            PlayerPrefs.SetInt("clearFlag_14", MainSystem.clearFlag_14);
            return;
        }

        if(MainSystem.clearFlag_14 == 1)
        {
            obj1.SetActive(true);
            _AudioMasterSystem.PlayAudioSE(3);
        }
    }


    public void Move1_Button() 
    {
        PosChange(pos1);
    }


    public void Move2_Button() 
    {
        PosChange(pos2);
    }


    public void Move3_Button() 
    {
        PosChange(pos3);
    }


    public void Down_Button() 
    {
        obj1.SetActive(false);
        PosChange(Down);
    }


    void PosChange(GameObject _pos)
    {
        HintModeSystem.HintObjectActive(_pos.name);

        //-----ポジションチェンジ-----.
        Vector3 temp = transform.position;

        transform.position = _pos.transform.position;

        _pos.transform.position = temp;
    }


}
