/*
 * A view holding a close-up (obj0) and one pickable item tracked by MainSystem.clearFlag_02. The
 * flag becomes 1, saved to PlayerPrefs, when icon 18 is taken, and Start hides the item when the
 * flag is 1.
 */
using UnityEngine;

public class A03 : MonoBehaviour {
    public AudioMasterSystem _AudioMasterSystem;
    public ItemAllSystem _ItemAllSystem;
    
    
    
    public GameObject obj0;
    
    public GameObject item;
    public GameObject Down;
    

    private void Start(){
        if(MainSystem.clearFlag_02 == 1){
            item.SetActive(false);
        }
    }

    

    /// <summary>
    /// Opening the close-up checks no flag, so it can be opened at any time; Down_Button hides it
    /// again before swapping away, so leaving through Down does not leave it open.
    /// </summary>
    public void Move0_Button(){
        obj0.SetActive(true);
        _AudioMasterSystem.PlayAudioSE(10);
    }





    public void ItemGet_Button(){
        if(_ItemAllSystem.ItemIconMax ()) {
            return;
        }
        
        item.SetActive(false);

        MainSystem.clearFlag_02 = 1;
        _ItemAllSystem.ItemIconGet(18);
        _ItemAllSystem.ItemDetailView(18);
        _AudioMasterSystem.ItemGetSE();
        PlayerPrefs.SetInt("clearFlag_02",MainSystem.clearFlag_02);
    }


    public void Down_Button(){
        obj0.SetActive(false);
        PosChange(Down);
    }





    private void PosChange(GameObject _pos){
        
        HintModeSystem.HintObjectActive(_pos.name);

        var temp = transform.position;
        transform.position = _pos.transform.position;
        _pos.transform.position = temp;
    }
}
