/*
 * Lets the player take one item whose pickup is recorded in MainSystem.clearFlag_12. Taking it
 * hides item, shows item_sub0 and item_sub1, adds item 7 and saves the flag as 1. Start repeats
 * the hide and show on a later load when the flag is 1. Down_Button leaves through PosChange,
 * which swaps positions with Down.
 */
using UnityEngine;
using UnityEngine.UI;

public class B03 : MonoBehaviour 
{
    //=========オーディオ=========.
    public AudioMasterSystem _AudioMasterSystem;

    //=========オーディオ=========.


    //=========アイテム=========.
    public ItemAllSystem _ItemAllSystem;

    public GameObject item;

    public GameObject item_sub0;

    public GameObject item_sub1;

    //=========アイテム=========.


    //=========終了後=========.
    
    public GameObject Down;

    //=========終了後=========.


    
    void Start () 
    {
		if(MainSystem.clearFlag_12 == 1)
        {
            item.SetActive(false);
            item_sub0.SetActive(true);
            item_sub1.SetActive(true);
        }
	}


    //=========================.


    public void ItemGet_Button() 
    {
        // Nothing is shown, hidden or saved while ItemIconMax returns true.
        if(_ItemAllSystem.ItemIconMax())
        {
            return;
        }

        item.SetActive(false);
        item_sub0.SetActive(true);
        item_sub1.SetActive(true);
        MainSystem.clearFlag_12 = 1;
        _ItemAllSystem.ItemIconGet(7);
        _ItemAllSystem.ItemDetailView(7);
        _AudioMasterSystem.ItemGetSE();
        PlayerPrefs.SetInt("clearFlag_12", MainSystem.clearFlag_12);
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
