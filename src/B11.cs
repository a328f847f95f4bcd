/*
 * Drives a mechanism staged by MainSystem.clearFlag_16. At 2 or more, Move0_Button shows obj0 with
 * a sound. Move1_Button shows obj1, hides hantei0, sets the flag to 3 and saves it, then plays
 * Movie_IE, which moves to pos1 and back while NoTap is shown. Start restores obj1, the three sub
 * objects and the hidden hantei0 when the saved flag is 3. Move2_Button and Down_Button hide obj0
 * before swapping to their markers.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class B11 : MonoBehaviour 
{
    //=========オーディオ=========.
    public AudioMasterSystem _AudioMasterSystem;

    //=========オーディオ=========.


    //=========移動用=========.
    public GameObject pos0;

    public GameObject pos1;

    //=========移動用=========.


    //=========開閉用=========.

    public GameObject sub_obj0;

    public GameObject sub_obj1;

    public GameObject sub_obj2;

    public GameObject obj0;

    public GameObject obj1;

    //=========開閉用=========.


    //=========終了後=========.
    
    public GameObject Down;

    //=========終了後=========.


    //=========通過用=========.

    public GameObject NoTap;

    //=========通過用=========.


    //=========判定用=========.
    public GameObject hantei0;

    //=========判定用=========.



    
    void Start () 
    {
		// Only the exact value 3 rebuilds the finished state; a flag of 2 changes nothing here.
		if( MainSystem.clearFlag_16 == 3)
        {
            obj1.SetActive(true);
            sub_obj0.SetActive(true);
            sub_obj1.SetActive(true);
            sub_obj2.SetActive(true);
            hantei0.SetActive(false);
        }
	}


    //=========================.


    public void Move0_Button() 
    {
        if(MainSystem.clearFlag_16 >= 2)
        {
            obj0.SetActive(true);
            _AudioMasterSystem.PlayAudioSE(4);
        }
    }


    public void Move1_Button() 
    {
        obj1.SetActive(true);
        hantei0.SetActive(false);
        _AudioMasterSystem.InputClickSE();
        // The flag is written right after the coroutine starts, so it is saved before the sequence
        // finishes.
        StartCoroutine(Movie_IE());
        MainSystem.clearFlag_16 = 3;
        PlayerPrefs.SetInt("clearFlag_16", MainSystem.clearFlag_16);
    }


    IEnumerator Movie_IE() 
    {
        NoTap.SetActive(true);

        yield return new WaitForSeconds(1f);

        PosChange(pos1);

        yield return new WaitForSeconds(1f);

        sub_obj0.SetActive(true);
        sub_obj1.SetActive(true);
        sub_obj2.SetActive(true);
        _AudioMasterSystem.PlayAudioSE(5);

        yield return new WaitForSeconds(1f);

        // The second swap with the same pos1 marker returns the view to where the sequence began.
        PosChange(pos1);

        yield return new WaitForSeconds(0.2f);

        // NoTap covers the 3.2 seconds of waits.
        NoTap.SetActive(false);
    }


    public void Move2_Button() 
    {
        obj0.SetActive(false);
        PosChange(pos0);
    }


    public void Down_Button() 
    {
        obj0.SetActive(false);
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
