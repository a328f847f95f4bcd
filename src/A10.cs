/*
 * A view whose behaviour depends on MainSystem.clearFlag_05, where 2 means the item (icon 5) was
 * taken and Start then hides it. Move0_Button either navigates or opens the close-up, and
 * Down_Button resets the close-up before swapping away.
 */
using UnityEngine;

public class A10 : MonoBehaviour {
    public AudioMasterSystem _AudioMasterSystem;
    public ItemAllSystem _ItemAllSystem;
    
    
    
    public GameObject obj0;
    public GameObject obj1;
    
    
    public GameObject item;
    public GameObject pos0;
    public GameObject Down;

    private void Start(){
        if(MainSystem.clearFlag_05 == 2){
            item.SetActive(false);
        }
    }
    

    public void Move0_Button(){
        
        // At flag 0 the tap navigates to pos0; at 1 or more it swaps obj0 for obj1 and plays the
        // box-open sound. For example, at flag 2 the tap still opens obj1 even though the item is
        // gone.
        if(MainSystem.clearFlag_05 == 0){
            PosChange(pos0);
        } else if(MainSystem.clearFlag_05 >= 1){
                obj0.SetActive(false);
                obj1.SetActive(true);
                _AudioMasterSystem.BoxOpenSE();
        }
    }


    public void ItemGet_Button(){
        if(_ItemAllSystem.ItemIconMax()) {return;}
        
        item.SetActive(false);
        
        MainSystem.clearFlag_05 = 2;
        _ItemAllSystem.ItemIconGet(5);
        _ItemAllSystem.ItemDetailView(5);
        _AudioMasterSystem.ItemGetSE();
        PlayerPrefs.SetInt("clearFlag_05",MainSystem.clearFlag_05);
    }


    public void Down_Button(){
        // Restores obj0 and hides obj1 so the view is in its closed form the next time it is
        // shown.
        obj0.SetActive(true);
        obj1.SetActive(false);
        PosChange(Down);
    }





    private void PosChange(GameObject _pos){
        
        HintModeSystem.HintObjectActive(_pos.name);

        var temp = transform.position;
        transform.position = _pos.transform.position;
        _pos.transform.position = temp;
    }
}
