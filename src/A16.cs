/*
 * Moves this object between two views. Move0_Button and Down_Button pass pos0 or Down to
 * PosChange, which reports the marker's name to HintModeSystem and swaps this object's position
 * with the marker's.
 */
using UnityEngine;
using UnityEngine.UI;

public class A16 : MonoBehaviour 
{
    //=========通過用=========.

    public GameObject pos0;

    public GameObject Down;

    //=========通過用=========.


    public void Move0_Button() 
    {
        PosChange(pos0);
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
