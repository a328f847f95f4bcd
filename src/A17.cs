/*
 * Offers two view changes through PosChange, which swaps this object's position with a marker.
 * Move0_Button moves to pos0 only while ItemAllSystem.GlobalItemName is Item_03; otherwise it does
 * nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class A17 : MonoBehaviour 
{
    //=========通過用=========.

    public GameObject pos0;

    public GameObject Down;

    //=========通過用=========.


    public void Move0_Button() 
    {
        if(ItemAllSystem.GlobalItemName == "Item_03")
        {
            PosChange(pos0);
        }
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
