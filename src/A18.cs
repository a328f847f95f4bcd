/*
 * Offers a single way back. Down_Button hands Down to PosChange, which reports its name to
 * HintModeSystem and swaps positions between this object and Down.
 */
using UnityEngine;
using UnityEngine.UI;

public class A18 : MonoBehaviour 
{
    //=========通過用=========.

    public GameObject Down;

    //=========通過用=========.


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
