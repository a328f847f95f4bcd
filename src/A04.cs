/*
 * A navigation view with five buttons, each passing a target to PosChange. PosChange reports the
 * target's name to HintModeSystem and swaps world positions between this object and the target, so
 * a second call with the same target swaps them back.
 */
using UnityEngine;

public class A04 : MonoBehaviour {

    public GameObject pos0;
    public GameObject pos1;
    public GameObject pos2;
    public GameObject pos3;
    
    
    
    public GameObject Down;
    



    public void Move0_Button(){
        PosChange(pos0);
    }
    
    public void Move1_Button(){
        PosChange(pos1);
    }
    
    public void Move2_Button(){
        PosChange(pos2);
    }
    
    public void Move3_Button(){
        PosChange(pos3);
    }

    public void Down_Button(){
        PosChange(Down);
    }



    private void PosChange(GameObject _pos){
        
        HintModeSystem.HintObjectActive(_pos.name);

        var temp = transform.position;
        transform.position = _pos.transform.position;
        _pos.transform.position = temp;
    }
}
