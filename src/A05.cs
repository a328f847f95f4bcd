/*
 * A navigation view with two buttons that pass a target to PosChange, which reports the target's
 * name to HintModeSystem and swaps this object's world position with the target's.
 */
using UnityEngine;

public class A05 : MonoBehaviour {

    public GameObject pos0;
    
    
    
    public GameObject Down;
    



    public void Move0_Button(){
        PosChange(pos0);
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
