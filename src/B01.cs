/*
 * Controls a locked container and the item inside it through MainSystem.clearFlag_10. The flag is
 * 0 while locked, 1 once unlocked, and 2 once the item is taken. Move0_Button unlocks the
 * container when Item_09 is held and uses the item up; later presses swap obj0 for obj1 with the
 * box sound. ItemGet_Button takes item 10. Start restores the unlock and pickup state from the
 * saved flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class B01 : MonoBehaviour 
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

    public GameObject obj1;

    public GameObject obj2;

    public GameObject sub_obj0;

    public GameObject Down;

    //=========開閉用=========.

    
    void Start () 
    {
		if(MainSystem.clearFlag_10 >= 1)
        {
            obj2.SetActive(false);
            sub_obj0.SetActive(true);
        }

        if(MainSystem.clearFlag_10 >= 2)
        {
            item.SetActive(false);
        }
	}


    //=========================.


    public void Move0_Button() 
    {
        // The return keeps the unlocking press from also opening obj1 in the same call, so the
        // container opens on the next press.
        if(MainSystem.clearFlag_10 == 0 &&ItemAllSystem.GlobalItemName == "Item_09")
        {
            _AudioMasterSystem.UnlockSE();

            obj2.SetActive(false);
            sub_obj0.SetActive(true);
            _ItemAllSystem.ItemIconDelete(9);
            MainSystem.clearFlag_10 = 1;
            PlayerPrefs.SetInt("clearFlag_10", MainSystem.clearFlag_10);
            return;
        }

        if(MainSystem.clearFlag_10 >= 1)
        {
            obj0.SetActive(false);
            obj1.SetActive(true);
            _AudioMasterSystem.BoxOpenSE();
        }
    }


    public void ItemGet_Button() 
    {
        if(_ItemAllSystem.ItemIconMax())
        {
            return;
        }

        item.SetActive(false);
        MainSystem.clearFlag_10 = 2;
        _ItemAllSystem.ItemIconGet(10);
        _ItemAllSystem.ItemDetailView(10);
        _AudioMasterSystem.ItemGetSE();
        PlayerPrefs.SetInt("clearFlag_10", MainSystem.clearFlag_10);
    }


    public void Down_Button() 
    {
        // Both objects are reset on leaving, so the container shows closed the next time the view
        // returns.
        obj0.SetActive(true);
        obj1.SetActive(false);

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
