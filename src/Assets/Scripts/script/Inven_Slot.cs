using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// A slot of the bag (Inventory.allSlots_Base) or of a recipe (allSlots_Highrank, allSlots_Primary, allSlots_Secondary).
// It holds a stack of items (one in practice), its value (reinforce level, or the count of a material) and the
// recipe role of the slot (Slot_Type). Its buttons join it to the Inventory and the ItemDetail of its scene.
public class Inven_Slot : MonoBehaviour
{
    // Items (ready right after Instantiate)
    public Stack<Item> items = new Stack<Item>();

    // Recipe role : "" (bag), "Reinforce", "Combination", "Upgrade"
    public string Slot_Type = "";
    // Reinforce level, or count of a material ("?" on the upgrade primary)
    public string Slot_Value = "0";

    // Slot number (1, 2, 3...)
    public Text Slot_Num;
    // Child "ItemImage"
    public GameObject Item_Image;
    // Value or recipe label
    public Text Slot_Element_Text;
    public Outline Slot_Element_Outline;

    public Stack<Item> Items
    {
        get { return items; }
    }

    public bool IsEmpty
    {
        get { return items.Count == 0; }
    }

    // Top item (its object may be destroyed already: its fields stay readable)
    public Item CurrentItem
    {
        get
        {
            if (items.Count == 0) { return null; }
            return items.Peek();
        }
    }

    void Awake()
    {
        if (Item_Image == null && transform.FindChild("ItemImage") != null)
        {
            Item_Image = transform.FindChild("ItemImage").gameObject;
        }
    }

    #region Item
    public void AddItem(Item item)
    {
        items.Push(item);
        Item_Image_Change(item);
    }

    public void AddItems(Stack<Item> Temp_Items)
    {
        // Copy : the other slot may clear its own stack afterwards
        Item[] Temp_Array = Temp_Items.ToArray();
        items = new Stack<Item>();
        for (int i = Temp_Array.Length - 1; i >= 0; i--)
        {
            items.Push(Temp_Array[i]);
        }

        Item_Image_Change(CurrentItem);
    }

    public void ClearSlot()
    {
        items.Clear();
        Item_Image_Change(null);

        if (Slot_Element_Text != null)
        {
            Slot_Element_Text.text = string.Empty;
        }
    }

    public void Slot_Value_Keyin(string Temp_Value)
    {
        Slot_Value = Temp_Value;

        if (Slot_Element_Text == null) { return; }

        Slot_Element_Text.text = Value_Label(CurrentItem, Temp_Value);
    }

    // Value shown on a slot : xcount of a material or potion, +reinforce of gear, nothing for +0 or no item
    public static string Value_Label(Item Temp_Item, string Temp_Value)
    {
        if (ReferenceEquals(Temp_Item, null)) { return string.Empty; }
        if (Temp_Item.Type == WeaponType.Materials || Temp_Item.Type == WeaponType.Etc) { return "x" + Temp_Value; }

        return Temp_Value == "0" ? string.Empty : "+" + Temp_Value;
    }

    // Same as Item.Enum_State of the top item
    public string CurrentItem_State()
    {
        if (IsEmpty) { return string.Empty; }

        return CurrentItem.Enum_State();
    }

    // Sell : gold for the item, one more empty slot in the bag
    public void SellItem()
    {
        if (IsEmpty) { return; }

        CurrentItem.Sell_Caculation();

        ClearSlot();
        Slot_Value_Keyin("0");
        if (Item_Image != null)
        {
            Item_Image.GetComponent<Image>().color = hexColor(0, 0, 0, 0);
        }

        Inventory.EmptySlots = Inventory.EmptySlots + 1;
    }
    #endregion Item

    #region Button
    // Select : the slot becomes the current slot of the bag
    public void SlotSelect_Button()
    {
        Inventory Inventory_Script = FindObjectOfType<Inventory>();
        if (Inventory_Script == null) { return; }

        int Slot_Index = Inventory_Script.allSlots_Base.IndexOf(gameObject);
        if (Slot_Index < 0) { return; }

        Inventory_Script.Current_SlotNum = Slot_Index;
        Inventory_Script.Select_Point();
    }

    // Detail : the item of the slot in the detail panel (bag slot : equip & sell, recipe slot : smelting)
    public void SlotDetail_Button()
    {
        if (IsEmpty)
        {
            SlotEmpty_Button();
            return;
        }

        Inventory Inventory_Script = FindObjectOfType<Inventory>();
        ItemDetail ItemDetail_Script = FindObjectOfType<ItemDetail>();
        if (ItemDetail_Script == null) { return; }

        bool Rock_Bool = Inventory_Script != null && Inventory_Script.allSlots_Base.Contains(gameObject);
        // Values of the current level or count, as Inventory keys them in ("?" of the upgrade primary keeps its own)
        int Temp_Value;
        if (int.TryParse(Slot_Value, out Temp_Value)) { CurrentItem.Item_Value_Keyin(Temp_Value); }

        ItemDetail_Script.Item_Copy = CurrentItem;
        ItemDetail_Script.SlotObj_Copy = gameObject;
        ItemDetail_Script.DetailText_Change(Rock_Bool);
    }

    // Empty : nothing in the detail panel
    public void SlotEmpty_Button()
    {
        ItemDetail ItemDetail_Script = FindObjectOfType<ItemDetail>();
        if (ItemDetail_Script == null) { return; }

        ItemDetail_Script.DetailText_Empty();
    }
    #endregion Button

    #region Etc
    private void Item_Image_Change(Item Temp_Item)
    {
        if (Item_Image == null) { return; }

        Image Temp_Image = Item_Image.GetComponent<Image>();
        if (Temp_Image == null) { return; }

        if (ReferenceEquals(Temp_Item, null))
        {
            Temp_Image.sprite = null;
        }
        else
        {
            Temp_Image.sprite = Temp_Item.spriteNeutral;
        }
    }

    // Hex Conversion
    Vector4 hexColor(int r, int g, int b, int a)
    {
        Vector4 hexColor = new Vector4((float)r / 255, (float)g / 255, (float)b / 255, (float)a / 255);
        return hexColor;
    }
    #endregion Etc
}
