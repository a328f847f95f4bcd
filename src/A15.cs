/*
 * Handles a device that needs two items placed in it. Move0_Button accepts Item_04, which sets
 * clearFlag_08, or Item_06, which sets clearFlag_07. Once both flags are 1 the same button shows
 * obj2 instead. Move1_Button then sets clearFlag_09 and plays the Movie_IE sequence. Start
 * rebuilds the same visible state from the three saved flags.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class A15 : MonoBehaviour 
{
    //=========オーディオ関連=========.

    public AudioMasterSystem _AudioMasterSystem;

    //=========オーディオ関連=========.


    //=========アイテム=========.
    public ItemAllSystem _ItemAllSystem;

    //=========アイテム=========.


    //=========開閉用=========.

    public GameObject obj0;

    public GameObject obj1;

    public GameObject obj2;

    public GameObject obj3;

    public GameObject pos0;

    public GameObject sub_obj0;

    public GameObject sub_obj1;

    //=========開閉用=========.


    //=========終了用=========.

    public GameObject Down;

    //=========終了用=========.


    //=========通過用=========.

    public GameObject NoTap;

    //=========通過用=========.



    void Start () 
    {
		if(MainSystem.clearFlag_07 == 1)
        {
            obj1.SetActive(true);
        }

        if(MainSystem.clearFlag_08 == 1)
        {
            obj0.SetActive(true);
        }

        if(MainSystem.clearFlag_09 == 1)
        {
            obj3.SetActive(true);
            sub_obj0.SetActive(true);
            sub_obj1.SetActive(true);
        }
	}


    public void Move0_Button() 
    {
        // These checks run in order and each one returns, so a single press places at most one
        // item. Item_04 is tested first.
        if(MainSystem.clearFlag_08 == 0 && ItemAllSystem.GlobalItemName == "Item_04")
        {
            obj0.SetActive(true);
            _AudioMasterSystem.PlayAudioSE(2);
            _ItemAllSystem.ItemIconDelete(4);
            MainSystem.clearFlag_08 = 1;
            PlayerPrefs.SetInt("clearFlag_08", MainSystem.clearFlag_08);
            return;
        }

        if(MainSystem.clearFlag_07 == 0 && ItemAllSystem.GlobalItemName == "Item_06")
        {
            obj1.SetActive(true);
            _AudioMasterSystem.PlayAudioSE(2);
            _ItemAllSystem.ItemIconDelete(6);
            MainSystem.clearFlag_07 = 1;
            PlayerPrefs.SetInt("clearFlag_07", MainSystem.clearFlag_07);
            return;
        }

        // This is reached only when neither item branch ran on this press, so obj2 appears on the
        // press after the second item is placed.
        if(MainSystem.clearFlag_07 == 1 && MainSystem.clearFlag_08 == 1)
        {
            _AudioMasterSystem.PlayAudioSE(3);
            obj2.SetActive(true);
            return;
        }
    }


    public void Move1_Button() 
    {
        obj3.SetActive(true);
        _AudioMasterSystem.InputClickSE();
        // The flag is set and saved right after the coroutine starts, so it is stored while the
        // sequence is still running.
        StartCoroutine(Movie_IE());
        MainSystem.clearFlag_09 = 1;
        PlayerPrefs.SetInt("clearFlag_09", MainSystem.clearFlag_09);
    }


    IEnumerator Movie_IE() 
    {
        NoTap.SetActive(true);

        yield return new WaitForSeconds(1f);

        // PosChange swaps positions with pos0, so the second call with the same marker moves the
        // view back to where it started.
        PosChange(pos0);

        yield return new WaitForSeconds(1f);

        sub_obj0.SetActive(true);
        sub_obj1.SetActive(true);
        _AudioMasterSystem.PlayAudioSE(1);

        yield return new WaitForSeconds(2f);

        PosChange(pos0);

        yield return new WaitForSeconds(0.2f);

        // NoTap stays shown for the whole 4.2 seconds of waits.
        NoTap.SetActive(false);
    }


    public void Down_Button() 
    {
        obj2.SetActive(false);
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
