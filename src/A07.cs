/*
 * A view whose device moves through MainSystem.clearFlag_03, saved to PlayerPrefs on each change:
 * 0 at start, 1 after Item_02 is used on it, 2 after a further tap, and 3 once the item (icon 3)
 * is taken. Start rebuilds the visuals from the flag, showing obj0 at 1, obj1 at 2 or more, and
 * hiding the item at 3. A separate close-up, obj2, opens with Move1_Button and is hidden again by
 * Down_Button.
 */
using UnityEngine;

public class A07 : MonoBehaviour {

    public AudioMasterSystem _AudioMasterSystem;
    public ItemAllSystem _ItemAllSystem;
    
    
    public GameObject obj0;
    public GameObject obj1;
    public GameObject obj2;
    
    public GameObject item;
    public GameObject Down;
    

    /// <summary>
    /// Example: at flag 3, Start shows obj1 because 3 is at least 2, and it also hides the item.
    /// </summary>
    private void Start(){
        if(MainSystem.clearFlag_03 == 1){
            obj0.SetActive(true);
        }

        if(MainSystem.clearFlag_03 >= 2){
            obj1.SetActive(true);
        }
        
        if(MainSystem.clearFlag_03 == 3){
            item.SetActive(false);
        }
    }
    

    public void Move0_Button(){
        
        // Using Item_02 consumes icon 2 and shows obj0. The else-if means the same tap cannot also
        // run the flag-1 branch.
        if(MainSystem.clearFlag_03 == 0 && ItemAllSystem.GlobalItemName == "Item_02"){
            obj0.SetActive(true);
            _AudioMasterSystem.PlayAudioSE(2);
            _ItemAllSystem.ItemIconDelete(2);
            MainSystem.clearFlag_03 = 1;
            PlayerPrefs.SetInt("clearFlag_03",MainSystem.clearFlag_03);
        }else if(MainSystem.clearFlag_03 == 1){
            obj0.SetActive(false);
            obj1.SetActive(true);
            _AudioMasterSystem.UnlockSE();
            MainSystem.clearFlag_03 = 2;
            PlayerPrefs.SetInt("clearFlag_03",MainSystem.clearFlag_03);
        }
    }


    public void Move1_Button(){
        obj2.SetActive(true);
        _AudioMasterSystem.BoxOpenSE();
    }



    public void ItemGet_Button(){
        if(_ItemAllSystem.ItemIconMax ()) {
            return;
        }
        
        item.SetActive(false);

        MainSystem.clearFlag_03 = 3;
        _ItemAllSystem.ItemIconGet(3);
        _ItemAllSystem.ItemDetailView(3);
        _AudioMasterSystem.ItemGetSE();
        PlayerPrefs.SetInt("clearFlag_03",MainSystem.clearFlag_03);
    }


    public void Down_Button(){
        obj2.SetActive(false);
        PosChange(Down);
    }





    private void PosChange(GameObject _pos){
        
        HintModeSystem.HintObjectActive(_pos.name);

        var temp = transform.position;
        transform.position = _pos.transform.position;
        _pos.transform.position = temp;
    }
}
