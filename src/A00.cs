/*
 * A navigation view with four buttons; each passes a target object to PosChange, which reports the
 * target's name to HintModeSystem and then swaps this object's world position with the target's.
 */
using UnityEngine;

public class A00 : MonoBehaviour{
    public GameObject pos0;
    public GameObject pos1;
    
    
    public GameObject Left;
    public GameObject Right;

    
    

    public void Move0_Button(){
        PosChange(pos0);
    }
    
    public void Move1_Button(){
        PosChange(pos1);
    }
    
    
    public void Left_Button(){
        PosChange(Left);
    }
    
    public void Right_Button(){
        PosChange(Right);
    }



    private void PosChange(GameObject _pos){
        
        HintModeSystem.HintObjectActive(_pos.name);

        var temp = transform.position;
        transform.position = _pos.transform.position;
        _pos.transform.position = temp;
    }
}
