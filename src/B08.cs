/*
 * Runs a six-digit code entry and shows a countdown of remaining digits in text0. InputNumber
 * compares each digit with answer_number at the current position and counts matches in ok_count.
 * After the sixth digit it starts BackScene on a full match, or NoAnswer_IE otherwise. BackScene
 * sets clearFlag_15 to 1, which B07 reads to open its box, and moves the view to Down.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class B08 : MonoBehaviour 
{
    //=========オーディオ=========.
    public AudioMasterSystem _AudioMasterSystem;

    //=========オーディオ=========.


    //=========アイテム=========.
    public ItemAllSystem _ItemAllSystem;

    //=========アイテム=========.


    //=========答え用=========.
    public GameObject Down;

    public Text text0;

    int[] answer_number = { 2, 4, 8, 0, 6, 3 };

    /// <summary>
    /// Counts the digits entered so far, from 0 to 6, and indexes answer_number for the next
    /// comparison.
    /// </summary>
    int number_count;

    int ok_count;

    //=========答え用=========.


    //=========通過用=========.
    public GameObject NoTap;

    //=========通過用=========.


    

    void Start () 
    {
        text0.text = (answer_number.Length - number_count).ToString();
    }


	
    public void InputNumber(int number) 
    {
        // Input past the sixth digit is ignored. After a wrong code, NoAnswer_IE resets the
        // counters half a second later.
        if(number_count == answer_number.Length) return;

        // Each entry is compared by position, so one wrong digit means ok_count stays below 6.
        if(number == answer_number[number_count])
        {
            ok_count++;
        }

        number_count++;

        // For example, after two digits the text shows 4.
        text0.text = (answer_number.Length - number_count).ToString();

        _AudioMasterSystem.InputClickSE();
        
        if(number_count == answer_number.Length)
        {
            if(ok_count == answer_number.Length)
            {
                StartCoroutine(BackScene());
            }
            else
            {
                StartCoroutine(NoAnswer_IE());
            }
        }        
    }


    IEnumerator NoAnswer_IE() 
    {
        yield return new WaitForSeconds(0.5f);

        // Resetting both counters restarts entry from the first digit and refills the countdown to
        // 6.
        ok_count = 0;

        number_count = 0;

        text0.text = (answer_number.Length - number_count).ToString();

        _AudioMasterSystem.PushErrorSE();
    }


    IEnumerator BackScene() 
    {
        NoTap.SetActive(true);
        MainSystem.clearFlag_15 = 1;
        PlayerPrefs.SetInt("clearFlag_15", MainSystem.clearFlag_15);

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
