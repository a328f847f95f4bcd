/*
 * Runs a three-dial number lock drawn with sprites. InputNumber advances one dial through
 * TextNumber, swaps in that dial's sprite, then calls Seikai. When all three counters equal
 * answer_number, sub_obj0 is shown at once and BackScene records clearFlag_06 as 1, hides obj0 and
 * moves the view to Down. Start shows sub_obj0 again on later loads when the flag is already at
 * least 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class A14 : MonoBehaviour 
{
    //=========オーディオ関連=========.

    public AudioMasterSystem _AudioMasterSystem;

    //=========オーディオ関連=========.


    //=========数字画像関連=========.

    public Image[] sprite_img;

    public Sprite[] sprite_0;

    public Sprite[] sprite_1;

    public Sprite[] sprite_2;

    /// <summary>
    /// Holds one counter per dial, each from 0 to 3. InputNumber, TextNumber and Seikai all share
    /// these counters.
    /// </summary>
    int[] count_int = { 0, 0, 0 };

    /// <summary>
    /// The counters run 0, 1, 2, 3 and then wrap, so each sprite array needs at least four entries.
    /// </summary>
    int max_count = 3;

    //=========数字画像関連=========.


    //=========答え用=========.
    public GameObject obj0;

    public GameObject sub_obj0;

    int[] answer_number = { 3, 1, 0 };

    //=========答え用=========.


    //=========通過用=========.
    public GameObject NoTap;

    public GameObject Down;

    //=========通過用=========.
       
    void Start () 
    {
        if (MainSystem.clearFlag_06 >= 1)
        {
            sub_obj0.SetActive(true);
        }
        
    }


    /// <summary>
    /// number selects both the dial and its sprite array. Any value other than 0, 1 or 2 changes no
    /// sprite, but it still plays the click and runs the check.
    /// </summary>
    public void InputNumber(int number) 
    {
        switch (number)
        {
            case 0:
                sprite_img[number].sprite = sprite_0[TextNumber(number)];
                break;

            case 1:
                sprite_img[number].sprite = sprite_1[TextNumber(number)];
                break;

            case 2:
                sprite_img[number].sprite = sprite_2[TextNumber(number)];
                break;
        }

        _AudioMasterSystem.InputClickSE();
        Seikai();
    }


    int TextNumber(int _number) 
    {
        // For example, a counter at 3 goes to 0 and a counter at 1 goes to 2. The new value is
        // returned and used as the sprite index.
        if(count_int[_number] == max_count)
        {
            count_int[_number] = 0;
        }
        else
        {
            count_int[_number]++;
        }

        return count_int[_number];
    }


    public void Seikai() 
    {
        int ok_count = 0;

        // The lock counts as solved only when the dials read 3, 1 and 0 in that order.
        for(int i = 0;i < answer_number.Length;i++)
        {
            if(count_int[i] == answer_number[i])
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

            sub_obj0.SetActive(true);
        }
    }


    IEnumerator BackScene() 
    {
        NoTap.SetActive(true);
        MainSystem.clearFlag_06 = 1;
        PlayerPrefs.SetInt("clearFlag_06", MainSystem.clearFlag_06);

        yield return new WaitForSeconds(1f);

        obj0.SetActive(false);

        yield return new WaitForSeconds(1f);

        PosChange(Down);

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

        _pos.transform.position = temp;
    }


}
