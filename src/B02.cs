/*
 * Handles a view with three sub-view buttons and one item tied to MainSystem.clearFlag_11.
 * ItemGet_Button hides the item, shows sub_obj0, takes item 8 and saves the flag as 1. Start
 * applies the same hide and show when the saved flag is 1. Every other button goes through
 * PosChange, which swaps this object's position with the chosen marker.
 */
using UnityEngine;
using UnityEngine.UI;

public class B02 : MonoBehaviour 
{
    //=========オーディオ=========.
    public AudioMasterSystem _AudioMasterSystem;

    //=========オーディオ=========.


    //=========アイテム=========.
    public ItemAllSystem _ItemAllSystem;

    public GameObject item;

    //=========アイテム=========.


    //=========移動用=========.

    public GameObject pos0;

    public GameObject pos1;

    public GameObject pos2;

    //=========移動用=========.


    //=========終了後=========.

    public GameObject sub_obj0;

    public GameObject Down;

    //=========終了後=========.


    
    void Start () 
    {
        if(MainSystem.clearFlag_11 == 1)
        {
            item.SetActive(false);
            sub_obj0.SetActive(true);
        }
		
	}


    //=========================.


    public void Move0_Button() 
    {
        PosChange(pos0);
    }


    public void Move1_Button() 
    {
        PosChange(pos1);
    }


    public void Move2_Button() 
    {
        PosChange(pos2);
    }


    public void ItemGet_Button() 
    {
        // If ItemIconMax returns true, the pickup stops before any state changes, so the flag
        // stays 0 and the item stays visible.
        if(_ItemAllSystem.ItemIconMax())
        {
            return;
        }

        item.SetActive(false);
        sub_obj0.SetActive(true);
        MainSystem.clearFlag_11 = 1;
        _ItemAllSystem.ItemIconGet(8);
        _ItemAllSystem.ItemDetailView(8);
        _AudioMasterSystem.ItemGetSE();
        PlayerPrefs.SetInt("clearFlag_11", MainSystem.clearFlag_11);
    }


    public void Down_Button() 
    {
        PosChange(Down);
    }

    
    void PosChange(GameObject _pos)
    {
        HintModeSystem.HintObjectActive(_pos.name);

        //-----ポジションチェンジ-----.
        Vector3 temp = transform.position;

        transform.position = _pos.transform.position;

        _pos.transform.position = temp;
    }


}
