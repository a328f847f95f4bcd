/*
 * A view with only a Down button; PosChange reports the target's name to HintModeSystem and swaps
 * world positions with it.
 */
using UnityEngine;

public class A05_1 : MonoBehaviour {
    
    
    
    public GameObject Down;
    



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
