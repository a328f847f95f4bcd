/*
 * Lets five buttons move this object to different views. Each button gives its marker to
 * PosChange, which passes the marker's name to HintModeSystem and then trades positions with the
 * marker. Repeating a button therefore undoes the previous move.
 */
using UnityEngine;
using UnityEngine.UI;

public class B00 : MonoBehaviour 
{
    //=========移動用=========.
    public GameObject pos0;

    public GameObject pos1;

    public GameObject pos2;

    public GameObject Left;

    public GameObject Right;

    //=========移動用=========.


    public void Move0_Button() 
    {
        PosChange(pos0);        
    }


    public void Move1_Button() 
    {
        PosChange(pos1);
    }


    public void Move2_Button() 
    {
        PosChange(pos2);
    }


    public void Left_Button() 
    {
        PosChange(Left);
    }


    public void Right_Button() 
    {
        PosChange(Right);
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
