/*
 * Runs the inventory bar. ItemIconAll is a row of slots, where a slot is empty when its sprite's
 * name equals ItemMask's name and filled when it holds a sprite from ItemIconImage. An item number
 * is an index into ItemIconImage and ItemDetail and a case in ItemNameSet. The selected item is
 * kept in the static GlobalItemName and the item whose detail is open in GlobalItemDetailName; the
 * view scripts and ItemSelectUse read both. Each filled slot is saved to PlayerPrefs as its sprite
 * name under ItemSaveLoadName plus the slot index, and Start reloads them.
 */
using UnityEngine;
using UnityEngine.UI;
public class ItemAllSystem : MonoBehaviour {

    public AudioMasterSystem _AudioMasterSystem;

    //明いま選択しているアイテムを取得する場合Item01
    public static string GlobalItemName = null;
    //明選択して詳細を開いてしる時Item01
    public static string GlobalItemDetailName;
    /// <summary>
    /// Slot images in bar order; ItemIconGet fills the lowest-index empty slot and ItemIconMax
    /// counts from index 0.
    /// </summary>
    public Image[] ItemIconAll;
    /// <summary>
    /// Sprites indexed by item number; their names are what slots save, what GlobalItemName holds
    /// and what the Item_XX checks compare.
    /// </summary>
    public Sprite[] ItemIconImage;
    /// <summary>
    /// Detail panels in the same order as ItemIconImage. Syousai maps Item_00 to Item_24 onto 0 to
    /// 24, and Item_00_0, Item_03_0, Item_05_0 and Item_17_0 onto 25 to 28.
    /// </summary>
    public GameObject[] ItemDetail;
    /// <summary>
    /// Shared backdrop shown under the detail view and also under the full-inventory notice.
    /// </summary>
    public GameObject ItemBackGround;
    //明アイテムのアイコンに×ボタンと背景が付いたもの
    public GameObject ItemDetailBack;
    public GameObject ItemIconMaxInform;
    /// <summary>
    /// Key prefix with the slot index appended, so slot 3 is saved under ItemIconSetSaveLoadName3.
    /// </summary>
    private string ItemSaveLoadName = "ItemIconSetSaveLoadName";
    /// <summary>
    /// Per-slot copy of saved sprite names, created in Start with one entry per slot.
    /// </summary>
    private string[] ItemIconStringName;
    public Sprite ItemMask;
    public Text ItemName_Text;


    private void Start(){
        //最初の画面であればnullにしたい
        //暫定ボタンを戻したときに対処させる
        GlobalItemName = null;
        // Must be sized before ItemLoadDataALL and ItemIconGet write into it by slot index.
        ItemIconStringName = new string[ItemIconAll.Length];
        ItemLoadDataALL();
    }

    //選択中のアイテムのアイコンをもう一度押したら詳細を開く
    public void ItemIcon_Button(int number){

        // A tap on the slot that is already selected counts as a second tap. Example: with nothing
        // selected, a tap on slot 2 holding Item_05 goes to the else branch, which selects
        // Item_05; a second tap on slot 2 lands here and Syousai opens detail panel 5.
        if(ItemIconAll[number].sprite.name == GlobalItemName){
            // The selection equals the mask name when an empty slot was selected; tapping it again
            // only re-applies the highlight and opens no detail.
            if(GlobalItemName == ItemMask.name){
                
                GlobalItemName = ItemIconAll[number].sprite.name;
                
                ItemIconAll[number].color = new Color32(255,255,255,255);
				for (int i = 0; i < ItemIconAll.Length;i++){
					
					//現在選択しているアイテム以外を灰色にする
					if (i == number){
						continue;
					}
					
					ItemIconAll[i].color = new Color32(150, 150, 150, 255);
				}
				return;
            }
        
            Syousai();
                
            ItemBackGround.SetActive(true);
            ItemDetailBack.SetActive(true);

        }else{

            // Tapping any other slot, empty ones included, makes its sprite name the selection;
            // the tapped slot is drawn full white and every other slot grey 150.
            GlobalItemName = ItemIconAll[number].sprite.name;
            ItemIconAll[number].color = new Color32(255,255,255,255);
			for (int i = 0; i < ItemIconAll.Length;i++){
					
				//現在選択しているアイテム以外を灰色にする
				if (i == number){
					continue;
				}
					
				ItemIconAll[i].color = new Color32(150, 150, 150, 255);
			}

        }
    }


    //アイテム詳細の×ボタンの処理
    public void ItemDetailBack_Button(){
        
        // Hides every detail panel, the backdrop and the close button, and clears the label.
        // GlobalItemDetailName is left unchanged, so it still names the last item viewed.
        for (int i = 0; i < ItemDetail.Length;i++){
            ItemDetail[i].SetActive(false);
        }
        
        ItemBackGround.SetActive(false);
        ItemDetailBack.SetActive(false);
        
        ItemName_Text.text = string.Empty;
    }


    //アイテム詳細を開く
    public void ItemDetailView(int number){
        // Shows one panel without hiding the others, which is why ItemGetDetailView calls
        // ItemDetailBack_Button first. GlobalItemDetailName is taken from that panel's Image
        // sprite name, which is the name ItemSelectUse matches on.
        ItemDetail[number].SetActive(true);
        ItemDetailBack.SetActive(true);
        ItemBackGround.SetActive(true);
        
        ItemNameSet(number);
        GlobalItemDetailName = ItemDetail[number].GetComponent<Image>().sprite.name;
    }


    //アイテム詳細
    private void Syousai(){

        // Clears all panels first so only one can show. A name with no case, such as the mask
        // name, leaves every panel hidden, yet GlobalItemDetailName is still set to the selection
        // below.
        for (int i = 0; i < ItemDetail.Length;i++){
            ItemDetail[i].SetActive(false);
        }

        switch(GlobalItemName){
            case"Item_00":
                ItemDetail[0].SetActive(true);
                ItemNameSet(0);
                break;

            case"Item_01":
                ItemDetail[1].SetActive(true);
                ItemNameSet(1);
                break;
            case"Item_02":
                ItemDetail[2].SetActive(true);
                ItemNameSet(2);
                break;
            case"Item_03":
                ItemDetail[3].SetActive(true);
                ItemNameSet(3);
                break;
            case"Item_04":
                ItemDetail[4].SetActive(true);
                ItemNameSet(4);
                break;
            case"Item_05":
                ItemDetail[5].SetActive(true);
                ItemNameSet(5);
                break;
            case"Item_06":
                ItemDetail[6].SetActive(true);
                ItemNameSet(6);
                break;
            case"Item_07":
                ItemDetail[7].SetActive(true);
                ItemNameSet(7);
                break;
            case"Item_08":
                ItemDetail[8].SetActive(true);
                ItemNameSet(8);
                break;
            case"Item_09":
                ItemDetail[9].SetActive(true);
                ItemNameSet(9);
                break;
            case"Item_10":
                ItemDetail[10].SetActive(true);
                ItemNameSet(10);
                break;
            case"Item_11":
                ItemDetail[11].SetActive(true);
                ItemNameSet(11);
                break;
            case"Item_12":
                ItemDetail[12].SetActive(true);
                ItemNameSet(12);
                break;
            case"Item_13":
                ItemDetail[13].SetActive(true);
                ItemNameSet(13);
                break;
            case"Item_14":
                ItemDetail[14].SetActive(true);
                ItemNameSet(14);
                break;
            case"Item_15":
                ItemDetail[15].SetActive(true);
                ItemNameSet(15);
                break;
            case"Item_16":
                ItemDetail[16].SetActive(true);
                ItemNameSet(16);
                break;
            case"Item_17":
                ItemDetail[17].SetActive(true);
                ItemNameSet(17);
                break;
            case"Item_18":
                ItemDetail[18].SetActive(true);
                ItemNameSet(18);
                break;
            case"Item_19":
                ItemDetail[19].SetActive(true);
                ItemNameSet(19);
                break;
            case"Item_20":
                ItemDetail[20].SetActive(true);
                ItemNameSet(20);
                break;
            case"Item_21":
                ItemDetail[21].SetActive(true);
                ItemNameSet(21);
                break;
            case"Item_22":
                ItemDetail[22].SetActive(true);
                ItemNameSet(22);
                break;
            case"Item_23":
                ItemDetail[23].SetActive(true);
                ItemNameSet(23);
                break;
            case"Item_24":
                ItemDetail[24].SetActive(true);
                ItemNameSet(24);
                break;
            case"Item_00_0":
                ItemDetail[25].SetActive(true);
                ItemNameSet(25);
                break;
            case"Item_03_0":
                ItemDetail[26].SetActive(true);
                ItemNameSet(26);
                break;
            case"Item_05_0":
                ItemDetail[27].SetActive(true);
                ItemNameSet(27);
                break;
            case"Item_17_0":
                ItemDetail[28].SetActive(true);
                ItemNameSet(28);
                break;
        }
        GlobalItemDetailName = GlobalItemName;
    }



    /// <summary>
    /// Checks ItemIconMax before changing anything, so on a full bar nothing is added and the
    /// notice appears instead.
    /// </summary>
    public void ItemGetDetailView(int icon,int detail){
        
        if(ItemIconMax()){
            return;
        }

        // Closing the open detail first keeps the old panel from staying visible beside the new
        // one.
        ItemDetailBack_Button();
        ItemIconGet(icon);
        ItemDetailView(detail);
        _AudioMasterSystem.ItemGetSE();
    }


    //アイテムの名前を付与する処理
    private void ItemNameSet(int select){
        
        // Numbers 0 to 28 follow the ItemDetail order; any other number leaves the label text
        // unchanged.
        switch(select)
        {
            case 0:
                ItemName_Text.text = "桶";
                break;
            case 1:
                ItemName_Text.text = "入浴剤";
                break;
            case 2:
                ItemName_Text.text = "小さなハンドル";
                break;
            case 3:
                ItemName_Text.text = "単眼鏡";
                break;
            case 4:
                ItemName_Text.text = "青い玉";
                break;
            case 5:
                ItemName_Text.text = "ビン";
                break;
            case 6:
                ItemName_Text.text = "赤い玉";
                break;
            case 7:
                ItemName_Text.text = "両側が突起した部品";
                break;
            case 8:
                ItemName_Text.text = "木の棒";
                break;
            case 9:
                ItemName_Text.text = "木箱の鍵";
                break;
            case 10:
                ItemName_Text.text = "突起無しの持ち手";
                break;
            case 11:
                ItemName_Text.text = "突起のある持ち手";
                break;
            case 12:
                ItemName_Text.text = "棚の取っ手";
                break;
            case 13:
                ItemName_Text.text = "マイナスドライバーの先";
                break;
            case 14:
                ItemName_Text.text = "マイナスドライバー";
                break;
            case 15:
                ItemName_Text.text = "ロッカーの鍵";
                break;
            case 16:
                ItemName_Text.text = "お金";
                break;
            case 17:
                ItemName_Text.text = "空のペットボトル";
                break;
            case 18:
                ItemName_Text.text = "謎の部品１";
                break;
            case 19:
                ItemName_Text.text = "謎の部品２";
                break;
            case 20:
                ItemName_Text.text = "四角い部品";
                break;
            case 21:
                ItemName_Text.text = "スパナ";
                break;
            case 22:
                ItemName_Text.text = "ハンドル";
                break;
            case 23:
                ItemName_Text.text = "出口の鍵";
                break;
            case 24:
                ItemName_Text.text = "単眼鏡レンズ外しの道具";
                break;
            case 25:
                ItemName_Text.text = "お湯入りの桶";
                break;
            case 26:
                ItemName_Text.text = "レンズを外した単眼鏡";
                break;
            case 27:
                ItemName_Text.text = "蓋の開いたビン";
                break;
            case 28:
                ItemName_Text.text = "蓋を開けたペットボトル";
                break;

    
        }
    }




    //アイテム取得
    public void ItemIconGet(int spriteNumber){

        // Every slot is greyed and the selection is cleared before the new icon is placed.
        for (int i = 0; i < ItemIconAll.Length; i++){
            ItemIconAll[i].color = new Color32(150,150,150,255);
        }


        GlobalItemName = null;

        // Only the lowest-index empty slot is filled, because of the break at the end. Example:
        // with slots Item_00, empty, empty, ItemIconGet(5) puts ItemIconImage[5] into slot 1 and
        // saves its name under the key ending in 1. With no empty slot nothing is stored.
        for (int i = 0; i < ItemIconAll.Length; i++){

            if(ItemIconAll[i].GetComponent<Image>().sprite.name == ItemMask.name){
                ItemIconAll[i].GetComponent<Image>().sprite = ItemIconImage[spriteNumber];
                ItemIconStringName[i] = ItemIconImage[spriteNumber].name;


                  for (int j = 0; j < ItemIconAll.Length;j++){

                      if(ItemIconAll[j].GetComponent<Image>().color.r == 255f && ItemIconAll[i].GetComponent<Image>().sprite.name == ItemMask.name){
                          GlobalItemName = ItemIconImage[spriteNumber].name;
                          break;
                      }
                  }
                  // Saving at once lets the slot come back after a restart through
                  // ItemLoadDataALL.
                  PlayerPrefs.SetString(ItemSaveLoadName + i,ItemIconImage[spriteNumber].name);
                  break;
            }
        }
    }


    //アイテムのロード（アルゴリズムは消さない）
    public void ItemLoadDataALL(){
        // For each slot, reads the saved name and assigns the ItemIconImage sprite with that name;
        // a slot whose saved name matches no sprite keeps the sprite it already has.
        for (int i = 0; i < ItemIconAll.Length;i++){
            ItemIconStringName[i] = PlayerPrefs.GetString(ItemSaveLoadName + i);
            
            for (int j = 0; j < ItemIconImage.Length;j++){
                
                if(ItemIconStringName[i] == ItemIconImage[j].name){
                    ItemIconAll[i].GetComponent<Image>().sprite = ItemIconImage[j];
                }
            }
        }
    }


    //アイテムの削除
    public void ItemIconDelete(int deleteNumber){
        // Converts the item number into the index of the first slot holding that item. If no slot
        // holds it, nothing is deleted.
        bool found = false;
        for (int i = 0; i < ItemIconAll.Length;i++){
            
            if(ItemIconAll[i].GetComponent<Image>().sprite.name == ItemIconImage[deleteNumber].name){
                deleteNumber = i;
                found = true;
                break;
            }
        }
        if(!found){
            return;
        }
        
        // The save key is found by its stored value, not by the slot index, and only the first key
        // holding this sprite name is removed.
        for (int i = 0; i < ItemIconImage.Length;i++){
            if(ItemIconAll[deleteNumber].GetComponent<Image>().sprite.name == PlayerPrefs.GetString(ItemSaveLoadName + i)){
                
                PlayerPrefs.DeleteKey(ItemSaveLoadName + i);
                break;
            }
        }
        // The slot goes back to the grey mask sprite and later slots are not shifted, so the bar
        // can have a gap, which the next ItemIconGet fills first.
        ItemIconAll[deleteNumber].GetComponent<Image>().color = new Color32(150,150,150,255);
        ItemIconAll[deleteNumber].GetComponent<Image>().sprite = ItemMask;
        GlobalItemName = null;
        ItemName_Text.text = string.Empty;
    }
    
    
    //アイテムがいっぱい出と検証する処理
    public bool ItemIconMax(){
        
        // Counts filled slots from index 0 and stops at the first empty one, so the bar counts as
        // full only when no slot is empty. Example: with five slots and slot 2 empty, the counter
        // stops at 2 and the result is false.
        int counter = 0;
        
        for (int i = 0; i < ItemIconAll.Length;i++){
            if(ItemIconAll[i].GetComponent<Image>().sprite.name != ItemMask.name){
                counter++;
            }else{
                break;
            }
        }

        if(counter == ItemIconAll.Length){
            // Raising the notice here means callers only return and leave it up until
            // MaxInformClose_Button.
            ItemIconMaxInform.SetActive(true);
            ItemBackGround.SetActive(true);
            return true;
        }else{
            return false;
        }
    }
    
    
    //アイテム一杯お知らせを閉じる処理
    public void MaxInformClose_Button(){
        ItemIconMaxInform.SetActive(false);
        ItemBackGround.SetActive(false);
        
        _AudioMasterSystem.SystemSE();
    }
}
