/*
 * Has a single exit. Down_Button hands the Down marker to PosChange, which reports the marker's
 * name to HintModeSystem and then trades positions between this object and the marker.
 */
using UnityEngine;
using UnityEngine.UI;

public class B10 : MonoBehaviour 
{
    //=========終了後=========.
    

    public GameObject Down;

    //=========終了後=========.


    //=========================.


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
