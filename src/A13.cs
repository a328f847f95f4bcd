/*
 * Controls a box and the item inside it by reading and writing MainSystem.clearFlag_06. While the
 * flag is 0 the box button moves the view to pos0. At 1 or above the button swaps obj0 for obj1 to
 * show the box open. ItemGet_Button raises the flag to 2 and saves it, and Start hides the item
 * again on a later load when the flag is already 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class A13 : MonoBehaviour 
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

    public GameObject pos0;

    public GameObject Down;

    //=========開閉用=========.

    
    void Start () 
    {
        if (MainSystem.clearFlag_06 == 2)
        {
            item.SetActive(false);
        }
        
    }


    //=========================.


    public void Move0_Button() 
    {
        if (MainSystem.clearFlag_06 == 0)
        {
            PosChange(pos0);
        }
        else if (MainSystem.clearFlag_06 >= 1)
        {
            obj0.SetActive(false);
            obj1.SetActive(true);
            _AudioMasterSystem.BoxOpenSE();
        }
    }


    public void ItemGet_Button() 
    {
        // When ItemIconMax returns true the pickup is refused and nothing changes, so the item can
        // be taken later.
        if (_ItemAllSystem.ItemIconMax())
        {
            return;
        }

        item.SetActive(false);
        MainSystem.clearFlag_06 = 2;
        _ItemAllSystem.ItemIconGet(24);
        _ItemAllSystem.ItemDetailView(24);
        _AudioMasterSystem.ItemGetSE();
        PlayerPrefs.SetInt("clearFlag_06", MainSystem.clearFlag_06);
    }


    public void Down_Button() 
    {
        if(MainSystem.clearFlag_06 >= 1)
        {
            // After the flag reaches 1, leaving restores the closed box, so the next visit starts
            // from the closed state.
            obj0.SetActive(true);
        }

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
