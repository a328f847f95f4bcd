/*
 * A view whose device moves through MainSystem.clearFlag_01. The flag is 0 at start and becomes 1
 * after Item_00 is used on it, which swaps icon 0 for icon 25. It becomes 2 after Item_01 is used,
 * when a one-second sequence reveals the item, and 3 once the item (icon 2) is taken. Each change
 * is saved to PlayerPrefs under the same key and reported to HintModeSystem with this object's
 * name.
 */
using UnityEngine;
using System.Collections;

public class A02 : MonoBehaviour {
    public AudioMasterSystem _AudioMasterSystem;
    public ItemAllSystem _ItemAllSystem;
    
    
    public GameObject pos0;
    
    public GameObject obj0;


    public GameObject item;
    public GameObject Down;
    public GameObject NoTap;

    private void Start(){
        if(MainSystem.clearFlag_01 == 2){
            item.SetActive(true);
        }
    }



    public void Move0_Button(){
        // The two blocks are separate ifs checked in order in one tap, so a tap that moves the
        // flag from 0 to 1 also tests the second block against whatever GlobalItemName is left
        // after the icon swap.
        if(MainSystem.clearFlag_01 == 0 &&ItemAllSystem.GlobalItemName == "Item_00"){
            _ItemAllSystem.ItemIconDelete(0);
            _ItemAllSystem.ItemIconGet(25);
            _ItemAllSystem.ItemDetailView(25);
            _AudioMasterSystem.ItemGetSE();
            
            MainSystem. clearFlag_01 = 1;
            
            HintModeSystem.HintObjectActive(this.gameObject.name);
            PlayerPrefs.SetInt("clearFlag_01",MainSystem.clearFlag_01);
        }



        // Icon 1 is removed as soon as the sequence starts, and the flag is saved as 2 before the
        // item has actually appeared.
        if(MainSystem.clearFlag_01 == 1 &&ItemAllSystem.GlobalItemName == "Item_01"){
            StartCoroutine(Movie_IE());
            _ItemAllSystem.ItemIconDelete(1);
            
            MainSystem. clearFlag_01 = 2;
            
            
            HintModeSystem.HintObjectActive(this.gameObject.name);
            PlayerPrefs.SetInt("clearFlag_01",MainSystem.clearFlag_01);
        }
    }


    public void Move1_Button(){
        PosChange(pos0);
    }



    public void ItemGet_Button(){
        
        if(_ItemAllSystem.ItemIconMax ()) {
            return;
        }

        item.SetActive(false);
        
        
        // At flag 3 Start leaves the item alone, because Start re-shows it only at flag 2.
        MainSystem. clearFlag_01 = 3;
        HintModeSystem.HintObjectActive(this.gameObject.name);

        _ItemAllSystem.ItemIconGet(2);
        _ItemAllSystem.ItemDetailView(2);
        _AudioMasterSystem.ItemGetSE();
        PlayerPrefs.SetInt("clearFlag_01",MainSystem.clearFlag_01);

    }

    /// <summary>
    /// NoTap stays active for the whole one-second span while obj0 is shown. At the end obj0 is
    /// hidden and the item is shown, ready for ItemGet_Button.
    /// </summary>
    private IEnumerator Movie_IE() {
        NoTap.SetActive(true);
        obj0.SetActive(true);
        _AudioMasterSystem.PlayAudioSE(11);
        yield return new WaitForSeconds(1.0f);
        obj0.SetActive(false);
        item.SetActive(true);
        NoTap.SetActive(false);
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
