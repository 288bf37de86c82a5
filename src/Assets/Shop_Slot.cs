using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// A card of the shop (Shop_Manager.allSlots_Base) or of a card pack (PackSlots_Base): an item, its value
// (reinforce level, count of a material, or potions) and its price. A click on a shop card selects it for
// the Buy button; a bought card is sold out, and stays so in content_Shop until the shop resets.
public class Shop_Slot : MonoBehaviour
{
    public int Slot_Num;
    public string Slot_Value = "0";

    // Card (Card_Sprite : 0 back, 1 + grade the face of a Common, Rare, Unique, Legendary, Etc card)
    public Image Card_Image;
    public Sprite[] Card_Sprite;
    // Price in gold (a plain whole number)
    public Text Buy_Cost_Text;

    private Item Shop_Item;

    // Item of the card (its object may be destroyed already: its fields stay readable)
    public Item CurrentItem
    {
        get { return Shop_Item; }
    }

    public bool IsEmpty
    {
        get { return ReferenceEquals(Shop_Item, null); }
    }

    void Awake()
    {
        if (Card_Image == null)
        {
            Card_Image = GetComponent<Image>();
        }
    }

    void Start()
    {
        // Loaded shop : a card without item was bought
        Shop_Manager Shop_Manager_Script = FindObjectOfType<Shop_Manager>();
        if (IsEmpty && Shop_Manager_Script != null && Shop_Manager_Script.allSlots_Base != null && Shop_Manager_Script.allSlots_Base.Contains(gameObject))
        {
            SoldOut_Card();
        }
    }

    #region Item
    public void AddItem(Item item)
    {
        Shop_Item = item;

        // Card by grade
        int Sprite_Index = (int)item.Grade + 1;
        if (Card_Image != null && Card_Sprite != null && Sprite_Index < Card_Sprite.Length)
        {
            Card_Image.sprite = Card_Sprite[Sprite_Index];
        }

        // Child "ItemImage"
        Transform Image_Tran = transform.FindChild("ItemImage");
        if (Image_Tran != null && Image_Tran.GetComponent<Image>() != null)
        {
            Image_Tran.GetComponent<Image>().sprite = item.spriteNeutral;
        }
    }

    public void Slot_Value_Keyin(string Temp_Value)
    {
        Slot_Value = Temp_Value;

        // Child "ItemValue" : +reinforce, or xcount
        Transform Value_Tran = transform.FindChild("ItemValue");
        if (Value_Tran != null && Value_Tran.GetComponent<Text>() != null)
        {
            Text Value_Text = Value_Tran.GetComponent<Text>();
            Value_Text.text = Inven_Slot.Value_Label(Shop_Item, Temp_Value);
        }

        // Price (Item_Value_Keyin is done before)
        if (Buy_Cost_Text != null && !IsEmpty)
        {
            Buy_Cost_Text.text = Shop_Item.Buy_Cost_Return().ToString();
        }
    }

    public void ClearSlot()
    {
        Shop_Item = null;

        Transform Image_Tran = transform.FindChild("ItemImage");
        if (Image_Tran != null && Image_Tran.GetComponent<Image>() != null)
        {
            Image_Tran.GetComponent<Image>().sprite = null;
        }
        Transform Value_Tran = transform.FindChild("ItemValue");
        if (Value_Tran != null && Value_Tran.GetComponent<Text>() != null)
        {
            Value_Tran.GetComponent<Text>().text = string.Empty;
        }
        if (Buy_Cost_Text != null)
        {
            Buy_Cost_Text.text = string.Empty;
        }
    }

    // Bought : the card is empty and turned over, and the shop is saved without it
    public void SoldOut_Item()
    {
        ClearSlot();
        SoldOut_Card();

        Shop_Manager Shop_Manager_Script = FindObjectOfType<Shop_Manager>();
        if (Shop_Manager_Script != null)
        {
            Shop_Manager_Script.SaveInventory();
        }
    }
    #endregion Item

    #region Button
    public void Slot_Click()
    {
        if (IsEmpty) { return; }

        Shop_Manager Shop_Manager_Script = FindObjectOfType<Shop_Manager>();
        if (Shop_Manager_Script == null || Shop_Manager_Script.allSlots_Base == null || !Shop_Manager_Script.allSlots_Base.Contains(gameObject)) { return; }

        Shop_Manager_Script.Current_Slot = Slot_Num;
        Shop_Manager_Script.Select_Point();
    }
    #endregion Button

    #region Etc
    private void SoldOut_Card()
    {
        if (Card_Image != null && Card_Sprite != null && Card_Sprite.Length > 0)
        {
            Card_Image.sprite = Card_Sprite[0];
        }
        if (transform.childCount > 0) { transform.GetChild(0).gameObject.SetActive(false); }
        if (transform.childCount > 1) { transform.GetChild(1).gameObject.SetActive(false); }

        Button Slot_Button = GetComponent<Button>();
        if (Slot_Button != null)
        {
            Slot_Button.enabled = false;
        }
    }
    #endregion Etc
}
