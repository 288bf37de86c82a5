using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// The slot of the smelting result popup (Inventory.Smelt_Slot): the item that came out of the smelting
// (or the one that failed) and its value. Each result replaces the last one.
public class Smelt_Slot : MonoBehaviour
{
    private Item Smelt_Item;

    // Item of the result (its object may be destroyed already: its fields stay readable)
    public Item CurrentItem
    {
        get { return Smelt_Item; }
    }

    public void AddItem(Item item)
    {
        Smelt_Item = item;

        // Child "ItemImage"
        Transform Image_Tran = transform.FindChild("ItemImage");
        if (Image_Tran != null && Image_Tran.GetComponent<Image>() != null)
        {
            Image_Tran.GetComponent<Image>().sprite = ReferenceEquals(item, null) ? null : item.spriteNeutral;
        }
    }

    public void Slot_Value_Keyin(string Temp_Value)
    {
        // Child "ItemValue" : +reinforce, or xcount of a material
        Transform Value_Tran = transform.FindChild("ItemValue");
        if (Value_Tran == null || Value_Tran.GetComponent<Text>() == null) { return; }

        Text Value_Text = Value_Tran.GetComponent<Text>();
        Value_Text.text = Inven_Slot.Value_Label(Smelt_Item, Temp_Value);
    }
}
