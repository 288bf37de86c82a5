using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// A reward card after a won stage (PlayReward.allSlots_Base): an item and its value. Choosing the card
// hands it to PlayReward, which pays it in Main_Move.
public class Reward_Slot : MonoBehaviour
{
    public string Slot_Value = "0";

    private Item Reward_Item;

    // Item of the card (PlayReward destroys its object: its fields stay readable)
    public Item CurrentItem
    {
        get { return Reward_Item; }
    }

    public bool IsEmpty
    {
        get { return ReferenceEquals(Reward_Item, null); }
    }

    #region Item
    public void AddItem(Item item)
    {
        Reward_Item = item;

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

        // Child "ItemValue" : +reinforce, or xcount of a material
        Transform Value_Tran = transform.FindChild("ItemValue");
        if (Value_Tran == null || Value_Tran.GetComponent<Text>() == null) { return; }

        Text Value_Text = Value_Tran.GetComponent<Text>();
        Value_Text.text = Inven_Slot.Value_Label(Reward_Item, Temp_Value);
    }

    public void ClearSlot()
    {
        Reward_Item = null;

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
    }
    #endregion Item

    #region Button
    // Choose : this card is the reward (one choice, again after a paid shuffle)
    public void SlotSelect_Button()
    {
        PlayReward PlayReward_Script = FindObjectOfType<PlayReward>();
        if (PlayReward_Script == null || !PlayReward_Script.Card_Select_Bool || IsEmpty) { return; }

        int Card_Index = PlayReward_Script.allSlots_Base.IndexOf(gameObject);
        if (Card_Index < 0) { return; }

        PlayReward_Script.Reward_Slot_Copy = this;
        PlayReward_Script.Current_Number = Card_Index;
        PlayReward_Script.Card_Select_Bool = false;

        // Turn the card
        Animator Card_Ani = GetComponent<Animator>();
        if (Card_Ani != null)
        {
            Card_Ani.enabled = true;
        }

        // No shuffle left
        if (!PlayReward_Script.Card_Shuffle_Bool)
        {
            PlayReward_Script.Touch_Limit_On();
        }
    }
    #endregion Button
}
