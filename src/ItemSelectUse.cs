/*
 * Handles the use button of the detail view by matching GlobalItemDetailName, the item whose
 * detail was opened, against a fixed list of recipes; combinations also check GlobalItemName, the
 * selected item. The first match removes the input icons, passes the result to ItemGetDetailView
 * with the same number for icon and detail, and returns. With no match nothing happens.
 */
using UnityEngine;

public class ItemSelectUse : MonoBehaviour {
    public ItemAllSystem _ItemAllSystem;


    public void ItemUse_Button(){
            
        if(ItemAllSystem.GlobalItemDetailName == "Item_05"){ //ビン単体だとったとき
            // Deleting before ItemGetDetailView frees a slot when the input is in the bar, so a
            // full bar does not block the exchange. The result then goes into the lowest empty
            // slot.
            _ItemAllSystem.ItemIconDelete(5);
            _ItemAllSystem.ItemGetDetailView(27,27);
            return;
        }


        if(ItemAllSystem.GlobalItemDetailName == "Item_05_0"){//ビン（蓋あき）を使ったとき
            _ItemAllSystem.ItemIconDelete(27);
            _ItemAllSystem.ItemGetDetailView(6,6);
            return;
        }





        // Only this order is accepted: the detail must show Item_03 while Item_24 is selected, and
        // the reverse does nothing.
        if(ItemAllSystem.GlobalItemDetailName == "Item_03" && ItemAllSystem.GlobalItemName == "Item_24"){//レンズ外し使って単眼鏡
            _ItemAllSystem.ItemIconDelete(3);
            _ItemAllSystem.ItemIconDelete(24);
            _ItemAllSystem.ItemGetDetailView(26,26);
            return;
        }


        
        if(ItemAllSystem.GlobalItemDetailName == "Item_03_0"){//レンズを外した単眼鏡
            _ItemAllSystem.ItemIconDelete(26);
            _ItemAllSystem.ItemGetDetailView(4,4);
            return;
        }




        if(
            (ItemAllSystem.GlobalItemDetailName == "Item_18" && ItemAllSystem.GlobalItemName == "Item_19") ||
            (ItemAllSystem.GlobalItemDetailName == "Item_19" && ItemAllSystem.GlobalItemName == "Item_18")){//組み合わて四角にする
            // This pair is accepted either way round, with one item's detail open and the other
            // selected; both inputs are removed and item 20 is given.
            _ItemAllSystem.ItemIconDelete(18);
            _ItemAllSystem.ItemIconDelete(19);
            _ItemAllSystem.ItemGetDetailView(20,20);
            return;
        }


        if(ItemAllSystem.GlobalItemDetailName == "Item_17"){//（蓋をひらく）ペットボトルをひらく
            _ItemAllSystem.ItemIconDelete(17);
            _ItemAllSystem.ItemGetDetailView(28,28);
            return;
        }


        if(
            (ItemAllSystem.GlobalItemDetailName == "Item_07" && ItemAllSystem.GlobalItemName == "Item_10") ||
            (ItemAllSystem.GlobalItemDetailName == "Item_10" && ItemAllSystem.GlobalItemName == "Item_07")){//突起のある持ち手を作る
            _ItemAllSystem.ItemIconDelete(7);
            _ItemAllSystem.ItemIconDelete(10);
            _ItemAllSystem.ItemGetDetailView(11,11);
            return;
        }


        if(
            (ItemAllSystem.GlobalItemDetailName == "Item_08" && ItemAllSystem.GlobalItemName == "Item_13") ||
            (ItemAllSystem.GlobalItemDetailName == "Item_13" && ItemAllSystem.GlobalItemName == "Item_08")){//マイナスドライバーを作る
            _ItemAllSystem.ItemIconDelete(8);
            _ItemAllSystem.ItemIconDelete(13);
            _ItemAllSystem.ItemGetDetailView(14,14);
            return;
        }


    }
}
