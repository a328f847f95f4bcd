/*
 * Controls a box whose state lives in MainSystem.clearFlag_15. B08's code lock sets this flag to
 * 1, and the pickup here sets it to 2. At 0 the box button moves the view to pos0; at 1 or more it
 * swaps obj0 for obj1 with the box sound. ItemGet_Button takes item 13, and Start hides the item
 * when the flag is already 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class B07 : MonoBehaviour 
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

    public GameObject Down;

    public GameObject pos0;

    //=========開閉用=========.


    
    void Start () 
    {
		if(MainSystem.clearFlag_15 == 2)
        {
            item.SetActive(false);
        }
	}


    //=========================.

    public void Move0_Button() 
    {
        if(MainSystem.clearFlag_15 == 0)
        {
            PosChange(pos0);
        }
        else if (MainSystem.clearFlag_15 >= 1)
        {
            obj0.SetActive(false);
            obj1.SetActive(true);
            _AudioMasterSystem.BoxOpenSE();
        }
    }


    public void ItemGet_Button() 
    {
        // A full item bar cancels the pickup without changing the flag.
        if(_ItemAllSystem.ItemIconMax())
        {
            return;
        }

        item.SetActive(false);
        MainSystem.clearFlag_15 = 2;
        _ItemAllSystem.ItemIconGet(13);
        _ItemAllSystem.ItemDetailView(13);
        _AudioMasterSystem.ItemGetSE();
        PlayerPrefs.SetInt("clearFlag_15", MainSystem.clearFlag_15);
    }


    public void Down_Button() 
    {
        // Leaving always shows the closed box again, so each return starts closed.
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
