/*
 * A view with one pickable item tracked by MainSystem.clearFlag_00, which goes from 0 to 1 on
 * pickup and is saved to PlayerPrefs under the same key. Start hides the item when the flag is
 * already 1, and the two navigation buttons swap positions through PosChange.
 */
using UnityEngine;

public class A01 : MonoBehaviour {
    public AudioMasterSystem _AudioMasterSystem;
    public ItemAllSystem _ItemAllSystem;
    
    
    public GameObject pos0;
    
    public GameObject item;
    public GameObject Down;
    

    private void Start(){
        if(MainSystem.clearFlag_00 == 1){
            item.SetActive(false);
        }
    }

    

    public void Move0_Button(){
        PosChange(pos0);
    }





    public void ItemGet_Button(){
        
        // ItemIconMax raises the full-inventory notice itself when every slot is filled, so
        // returning here leaves the item in place to try again later.
        if(_ItemAllSystem.ItemIconMax ()) {
            return;
        }
        
        item.SetActive(false);
        MainSystem.clearFlag_00 = 1;
        _ItemAllSystem.ItemIconGet(0);
        _ItemAllSystem.ItemDetailView(0);
        _AudioMasterSystem.ItemGetSE();
        PlayerPrefs.SetInt("clearFlag_00",MainSystem.clearFlag_00);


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
