/*
 * A view whose state is MainSystem.clearFlag_04, saved to PlayerPrefs: 0 at start, 1 after
 * Item_00_0 is used on it, and 2 after the item (icon 1) is taken. Start restores the look for
 * each state, showing obj1 at both 1 and 2 and sub_obj0 only at 1. At 2 it also shows sub_obj1 and
 * hides the item. Move0_Button reacts only at flag 0 with Item_00_0 selected, and any other tap
 * does nothing.
 */
using UnityEngine;
using System.Collections;

public class A09 : MonoBehaviour {
    public AudioMasterSystem _AudioMasterSystem;
    public ItemAllSystem _ItemAllSystem;



    public GameObject obj0;
    public GameObject obj1;
    
    public GameObject sub_obj0;
    public GameObject sub_obj1;
    
    public GameObject item;
    public GameObject Down;
    public GameObject NoTap;

    private void Start(){
        if(MainSystem.clearFlag_04 == 1){
            obj1.SetActive(true);
            sub_obj0.SetActive(true);
        }
        if(MainSystem.clearFlag_04 == 2){
            obj1.SetActive(true);
            item.SetActive(false);
            sub_obj1.SetActive(true);
        }
    }
    


    public void Move0_Button(){
        
        // The flag is set to 1 and saved at once, before OFFLook finishes. So obj1 and sub_obj0
        // appear one second later here, while Start would show them immediately on reload.
        if(MainSystem.clearFlag_04 == 0 && ItemAllSystem.GlobalItemName == "Item_00_0"){
            StartCoroutine(OFFLook());
            _ItemAllSystem.ItemIconDelete(25);
            _AudioMasterSystem.PlayAudioSE(6);
            MainSystem.clearFlag_04 = 1;
            PlayerPrefs.SetInt("clearFlag_04",MainSystem.clearFlag_04);
        }
    
    }


    /// <summary>
    /// NoTap is active while obj0 is shown for one second; then obj0 gives way to obj1 and
    /// sub_obj0.
    /// </summary>
    private IEnumerator OFFLook() {
        NoTap.SetActive(true);
        obj0.SetActive(true);
        yield return new WaitForSeconds(1.0f);
        obj0.SetActive(false);
        obj1.SetActive(true);
        sub_obj0.SetActive(true);
        NoTap.SetActive(false);
    }

    public void ItemGet_Button(){
        if(_ItemAllSystem.ItemIconMax ()) {
            return;
        }
        
        item.SetActive(false);
        // sub_obj1 is shown here and again by Start at flag 2, so the taken state looks the same
        // after a reload.
        sub_obj1.SetActive(true);
        MainSystem.clearFlag_04 = 2;
        _ItemAllSystem.ItemIconGet(1);
        _ItemAllSystem.ItemDetailView(1);
        _AudioMasterSystem.ItemGetSE();

        
        PlayerPrefs.SetInt("clearFlag_04",MainSystem.clearFlag_04);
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
