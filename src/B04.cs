/*
 * Tracks a two-stage spot through MainSystem.clearFlag_13. Using Item_14 here raises the flag from
 * 0 to 1, shows obj0 and both sub objects, and uses the item up. Taking the revealed item raises
 * the flag to 2 and adds item 15. Start restores both stages from the saved flag, checking at
 * least 1 for the first stage so that a flag of 2 also keeps those objects shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class B04 : MonoBehaviour 
{
    //=========オーディオ=========.
    public AudioMasterSystem _AudioMasterSystem;

    //=========オーディオ=========.


    //=========アイテム=========.
    public ItemAllSystem _ItemAllSystem;

    public GameObject item;

    //=========アイテム=========.


    //=========開閉用=========.
    public GameObject obj0;

    public GameObject sub_obj0;

    public GameObject sub_obj1;

    public GameObject Down;

    //=========開閉用=========.

    
    void Start () 
    {
		if(MainSystem.clearFlag_13 >= 1)
        {
            obj0.SetActive(true);
            sub_obj0.SetActive(true);
            sub_obj1.SetActive(true);
        }

        if(MainSystem.clearFlag_13 == 2)
        {
            item.SetActive(false);
        }
	}


    //=========================.


    public void Move0_Button() 
    {
        // Only the first use with Item_14 selected does anything. Once the flag is 1 or 2, this
        // button has no effect.
        if(MainSystem.clearFlag_13 == 0 && ItemAllSystem.GlobalItemName == "Item_14")
        {
            obj0.SetActive(true);
            sub_obj0.SetActive(true);
            sub_obj1.SetActive(true);
            _AudioMasterSystem.PlayAudioSE(7);
            _ItemAllSystem.ItemIconDelete(14);
            MainSystem.clearFlag_13 = 1;
            PlayerPrefs.SetInt("clearFlag_13", MainSystem.clearFlag_13);
            return;
        }
    }


    public void ItemGet_Button() 
    {
        if(_ItemAllSystem.ItemIconMax())
        {
            return;
        }

        item.SetActive(false);
        // Setting 2 directly also passes Start's check for at least 1, so the revealed objects
        // stay shown on reload.
        MainSystem.clearFlag_13 = 2;
        _ItemAllSystem.ItemIconGet(15);
        _ItemAllSystem.ItemDetailView(15);
        _AudioMasterSystem.ItemGetSE();
        PlayerPrefs.SetInt("clearFlag_13", MainSystem.clearFlag_13);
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
