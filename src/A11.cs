/*
 * Runs a three-slot color lock. Each press of Input_Button steps one slot through six colors and
 * then calls Seikai, which compares every slot with the answer. On a full match the BackScene
 * coroutine shows NoTap, records clearFlag_05 as 1 in PlayerPrefs, and after a second swaps this
 * object's position with pos0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class A11 : MonoBehaviour 
{
    //=========オーディオ関連=========.

    public AudioMasterSystem _AudioMasterSystem;

    //=========オーディオ関連=========.


    //=========色数字用=========.

    public Image[] color_img = new Image[3];

    /// <summary>
    /// This holds one color counter per slot, each from 0 to 5. A counter of 0 matches the white
    /// color that case 5 sets.
    /// </summary>
    int[] color_number = { 0, 0, 0 };

    /// <summary>
    /// Seikai checks the slots in order, so the lock opens only when the three counters read 4, 5
    /// and 3 at the same time.
    /// </summary>
    int[] answer_number = { 4, 5, 3 };

    //=========色数字用=========.



    //=========通過用=========.
    public GameObject NoTap;

    public GameObject pos0;

    public GameObject Down;

    //=========通過用=========.


    public void Input_Button(int number) 
    {
        // number indexes both color_number and color_img, so it must be 0, 1 or 2.
        switch (color_number[number])
        {
            case 0:
                color_number[number]++;
                color_img[number].color = new Color32(255,0,0,255);
                break;

            case 1:
                color_number[number]++;
                color_img[number].color = new Color32(0, 255, 0, 255);
                break;

            case 2:
                color_number[number]++;
                color_img[number].color = new Color32(80, 150, 255, 255);
                break;

            case 3:
                color_number[number]++;
                color_img[number].color = new Color32(255, 255, 0, 255);
                break;

            case 4:
                color_number[number]++;
                color_img[number].color = new Color32(255, 180, 255, 255);
                break;

            case 5:
                // A counter of 5 wraps to 0 and the slot turns white again, so six presses bring a
                // slot back to where it started.
                color_number[number] = 0;
                color_img[number].color = new Color32(255, 255, 255, 255);
                break;
        }

        Seikai();

        _AudioMasterSystem.InputClickSE();
    }


    void Seikai() 
    {
        int ok_count = 0;

        for(int i = 0;i < answer_number.Length;i++)
        {
            if(color_number[i] == answer_number[i])
            {
                ok_count++;
            }
            else
            {
                break;
            }
        }

        if(ok_count == answer_number.Length)
        {
            StartCoroutine(BackScene());
        }
    }


    IEnumerator BackScene() 
    {
        // NoTap is shown for the 1.5 seconds of waits and hidden again before the unlock sound
        // plays.
        NoTap.SetActive(true);
        MainSystem.clearFlag_05 = 1;
        PlayerPrefs.SetInt("clearFlag_05", MainSystem.clearFlag_05);

        yield return new WaitForSeconds(1f);

        PosChange(pos0);

        yield return new WaitForSeconds(0.5f);

        NoTap.SetActive(false);

        _AudioMasterSystem.UnlockSE();
    }


    public void Down_Button() 
    {
        PosChange(Down);
    }

    void PosChange(GameObject _pos)
    {
        HintModeSystem.HintObjectActive(_pos.name);

        //-----ポジションチェンジ-----.
        Vector3 temp = transform.position;

        transform.position = _pos.transform.position;

        // Swapping rather than only moving leaves the target marker at this object's old spot. A
        // second call with the same target therefore puts both objects back.
        _pos.transform.position = temp;
    }


}
