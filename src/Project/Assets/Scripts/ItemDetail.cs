/*
 * Drives the item detail panel of an inventory screen. After a caller sets Item_Copy and
 * SlotObj_Copy, DetailText_Change copies the item's grade, type, sort and name into fields and
 * lays out the large sprite, buttons, grade colour, name, drop stages, smelt time, stats and costs
 * from them. It then draws hammer icons and calls Slot_Enter, which builds semicolon-separated
 * "index-name-type-grade-value;" records and loads them through Inventory.LoadInventory_Entire
 * into the Highrank, Primary and Secondary slot lists. DetailText_Empty blanks the panel and
 * empties those lists. The plus and minus buttons put a handler on the PressBox event, which
 * Update calls every frame, so holding a button repeats faster and faster.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;


/// <summary>
/// One component per detail panel; it needs BaseInven_Panel to carry an Inventory, and every Text,
/// GameObject and Sprite field must be assigned before Start or DetailText_Change runs.
/// </summary>
public class ItemDetail : MonoBehaviour
{
    /// <summary>
    /// Update calls any handler attached here once per frame; the Down methods attach a handler and
    /// the Up methods set the event back to null.
    /// </summary>
    public delegate void PressEvent ();
    public event PressEvent PressBox;

    /// <summary>
    /// Game time, from Time.timeSinceLevelLoad, after which the held plus or minus button may fire
    /// again.
    /// </summary>
    float Press_Rate_Time;
    /// <summary>
    /// Current repeat interval in seconds; it starts at 0.5 on each press and shrinks with every
    /// repeat.
    /// </summary>
    float Press_Rate_Val;

    /// <summary>
    /// Copied from Item_Copy at the start of DetailText_Change; Slot_Enter reads these fields, so
    /// it only sees correct values after that copy.
    /// </summary>
    public WeaponGrade Grade;
    public WeaponType Type;
    public WeaponSort Sort;
    public WeaponName Name;

    /// <summary>
    /// Both must be set by the caller before DetailText_Change; SlotObj_Copy must carry an
    /// Inven_Slot whose Slot_Value and Slot_Type steer the name suffix, the smelt panel, the cost
    /// and the slot lists.
    /// </summary>
    public Item             Item_Copy;
    public GameObject       SlotObj_Copy;

    //Item Detail
    public GameObject       Big_Sprite;
    public GameObject       Inven_DropStage1_Obj;
    public GameObject       Inven_DropStage2_Obj;
    public GameObject       Inven_DropStage3_Obj;
    public Text             Inven_DropStage1_Text;
    public Text             Inven_DropStage2_Text;
    public Text             Inven_DropStage3_Text;
    //Item _type & Grade_Type
    public Sprite[]         PhasicType = new Sprite[6];
    public GameObject       PhasicType_Sprite;
    public Text             GradeName_Text;
    //Item Name & Detail
    public Text             ItemName_Text;
    public Text             ItemDetail_Text;
    public GameObject       ItemState_Sprite_1;
    public GameObject       ItemState_Sprite_2;
    public GameObject       ItemState_Sprite_3;
    public Sprite           Icon_ATK_Power;
    public Sprite           Icon_ATk_Speed;
    public Sprite           Icon_Shield;
    public Sprite           Icon_Repair;
    public Sprite           Icon_Fitness;
    public Sprite           Icon_Defense;
    public Sprite           Icon_Weight;
    public Sprite           Icon_Empty;
    public Text             ItemState_Val1_Text;
    public Text             ItemState_Val2_Text;
    public Text             ItemState_Val3_Text;
    public Text             ItemState_Name1_Text;
    public Text             ItemState_Name2_Text;
    public Text             ItemState_Name3_Text;
    //Item Smelt & Use
    public Text             Smelt_Time_Text;
    //Use Smelt Hamer
    public GameObject Hamer_Point;
    public GameObject Hamer_Prefab;
    /// <summary>
    /// Index 0 is a small icon and 1 a large one; 2 and 3 are their counterparts used when the
    /// hammer string passed to CreatLayOut_Hamer is empty.
    /// </summary>
    public Sprite[] Hamer_Sprite = new Sprite[4]; 
    /// <summary>
    /// Holds the hammer icons this component made; CreatLayOut_Hamer destroys them all before
    /// building a new set, so they are never stacked.
    /// </summary>
    public List<GameObject> Hamer_Slot; 

    //Type_Change Button
    public GameObject       Equip_Button;
    public GameObject       Sell_Button;
    public GameObject       Plus_Button;
    public GameObject       Minus_Button;
    //Use Trade
    public GameObject       SmeltButton_Post;
    public GameObject       Sell_Post;
    public GameObject       Price_Post;
    public Text             Sell_Gold_Text;
    public Text             Upgrade_Cost_Text;
    //Translation
    public Text             Equip_Button_Text;
    public Text             Sell_Button_Text;

    /// <summary>
    /// Percent discount read from PlayerPrefs in Start and applied to smelt time and upgrade costs;
    /// a value of 10 scales both by 0.9.
    /// </summary>
    private int             Blacksmith;

    //Inven Script
    public GameObject BaseInven_Panel;
    Inventory Inventory_Script;

    /// <summary>
    /// Caches the Inventory, sets fonts and translated button labels, clears PressBox and reads the
    /// discount; Json_Translation_Script must be ready before this runs.
    /// </summary>
    void Start ()
    {
        Inventory_Script = BaseInven_Panel.GetComponent<Inventory> ();

        //Translation
        Equip_Button_Text.font = Json_Translation_Script.Return_Font ("Dimbo");
        Sell_Button_Text.font = Json_Translation_Script.Return_Font ("Dimbo");

        Equip_Button_Text.text = Json_Translation_Script.Translation_Inven_Base (15);
        Sell_Button_Text.text = Json_Translation_Script.Translation_Inven_Base (16);

        GradeName_Text.font = Json_Translation_Script.Return_Font ("Fonth");
        ItemName_Text.font = Json_Translation_Script.Return_Font ("Dimbo");
        ItemDetail_Text.font = Json_Translation_Script.Return_Font ("Code");
        ItemState_Name1_Text.font = Json_Translation_Script.Return_Font ("Code");
        ItemState_Name2_Text.font = Json_Translation_Script.Return_Font ("Code");
        ItemState_Name3_Text.font = Json_Translation_Script.Return_Font ("Code");

        // Clears any handler so no repeat fires before a button is pressed.
        PressBox = null;
        // GetInt returns 0 when the key is missing, which means no discount.
        Blacksmith = PlayerPrefs.GetInt ("Blacksmith Value");
    }

    /// <summary>
    /// While a plus or minus button is held, its handler runs here each frame and decides on its
    /// own whether enough time has passed to step the value.
    /// </summary>
    void Update ()
    {
        if (PressBox != null) {
            PressBox ();
        }
    }

    /// <summary>
    /// Resets the panel to its no-selection state: the large sprite shrinks to zero size with no
    /// image, stat icons and labels blank, buttons and drop stages hide, and the hammer row is
    /// emptied by asking for zero icons.
    /// </summary>
    public void DetailText_Empty ()
    {
        Big_Sprite.GetComponent<RectTransform> ().localPosition = new Vector3 (-149.0f, -24.3f, 0.0f);
        Big_Sprite.GetComponent<RectTransform> ().localScale = new Vector3 (0, 0, 0);
        Big_Sprite.GetComponent<RectTransform> ().SetSizeWithCurrentAnchors (RectTransform.Axis.Horizontal, 0);
        Big_Sprite.GetComponent<RectTransform> ().SetSizeWithCurrentAnchors (RectTransform.Axis.Vertical, 0);
        Big_Sprite.GetComponent<Image> ().sprite = null;
        // Passing Materials puts the empty icon in all three stat rows and clears their labels.
        Type_of_Icon (WeaponType.Materials);
        Equip_Button.SetActive (false);
        Sell_Button.SetActive (false);
        ItemName_Text.text = "";
        GradeName_Text.text = "";
        ItemDetail_Text.text = "";
        PhasicType_Sprite.GetComponent<Image> ().sprite = PhasicType [5];
        Inven_DropStage1_Obj.SetActive (false);
        Inven_DropStage2_Obj.SetActive (false);
        Inven_DropStage3_Obj.SetActive (false);

        //Use Hamer
        CreatLayOut_Hamer (0, "");

        //Use Trade
        SmeltButton_Post.SetActive (false);
        // Price and smelt posts hide together, so no cost stays visible without a selection.
        Price_Post.SetActive (false);

        ItemState_Val1_Text.text = "";
        ItemState_Val2_Text.text = "";
        ItemState_Val3_Text.text = "";
        Sell_Gold_Text.text = "";
        Upgrade_Cost_Text.text = "";

        // Reloads all three slot lists with an empty record string and a count of 0, so no
        // leftover candidates from the last selection remain.
        Inventory_Script.allSlots_Highrank = Inventory_Script.LoadInventory_Entire ("Inven_Highrank", "", Inventory_Script.allSlots_Highrank, 0);
        Inventory_Script.allSlots_Primary = Inventory_Script.LoadInventory_Entire ("Inven_CombPri", "", Inventory_Script.allSlots_Primary, 0);
        Inventory_Script.allSlots_Secondary = Inventory_Script.LoadInventory_Entire ("Inven_CombSec", "", Inventory_Script.allSlots_Secondary, 0);
    }

    /// <summary>
    /// Refreshes the panel for Item_Copy in SlotObj_Copy; Rock_Bool chooses which action buttons
    /// show. The steps depend on Grade, Type, Sort and Name being copied first, and Slot_Enter runs
    /// last because it needs the same fields.
    /// </summary>
    public void DetailText_Change (bool Rock_Bool)
    {
        Grade = Item_Copy.Grade;
        Type = Item_Copy.Type;
        Sort = Item_Copy.Sort;
        Name = Item_Copy.Name;

        // Each equipment type gets its own position and a 256 by 312 box, while Materials use a
        // 240 square at 0.95 scale; an Etc item keeps whatever layout was set before.
        if (Type == WeaponType.Sword) {
            Big_Sprite.GetComponent<RectTransform> ().localPosition = new Vector3 (-176.8f, -6.7f, 0.0f);
            Big_Sprite.GetComponent<RectTransform> ().localScale = new Vector3 (1, 1, 1);
            Big_Sprite.GetComponent<RectTransform> ().SetSizeWithCurrentAnchors (RectTransform.Axis.Horizontal, 256);
            Big_Sprite.GetComponent<RectTransform> ().SetSizeWithCurrentAnchors (RectTransform.Axis.Vertical, 312);
        }
        else if (Type == WeaponType.Shield) {
            Big_Sprite.GetComponent<RectTransform> ().localPosition = new Vector3 (-155.6f, -17.7f, 0.0f);
            Big_Sprite.GetComponent<RectTransform> ().localScale = new Vector3 (1, 1, 1);
            Big_Sprite.GetComponent<RectTransform> ().SetSizeWithCurrentAnchors (RectTransform.Axis.Horizontal, 256);
            Big_Sprite.GetComponent<RectTransform> ().SetSizeWithCurrentAnchors (RectTransform.Axis.Vertical, 312);
        }
        else if (Type == WeaponType.Armor) {
            Big_Sprite.GetComponent<RectTransform> ().localPosition = new Vector3 (-152.7f, -25.0f, 0.0f);
            Big_Sprite.GetComponent<RectTransform> ().localScale = new Vector3 (1, 1, 1);
            Big_Sprite.GetComponent<RectTransform> ().SetSizeWithCurrentAnchors (RectTransform.Axis.Horizontal, 256);
            Big_Sprite.GetComponent<RectTransform> ().SetSizeWithCurrentAnchors (RectTransform.Axis.Vertical, 312);
        }
        else if (Type == WeaponType.Materials) {
            Big_Sprite.GetComponent<RectTransform> ().localPosition = new Vector3 (-149.0f, -24.3f, 0.0f);
            Big_Sprite.GetComponent<RectTransform> ().localScale = new Vector3 (0.95f, 0.95f, 1);
            Big_Sprite.GetComponent<RectTransform> ().SetSizeWithCurrentAnchors (RectTransform.Axis.Horizontal, 240);
            Big_Sprite.GetComponent<RectTransform> ().SetSizeWithCurrentAnchors (RectTransform.Axis.Vertical, 240);
        }
        Big_Sprite.GetComponent<Image> ().sprite = Item_Copy.spriteNeutral;
        Type_of_Icon (Type);

        // Equip, Sell and the sell post show only for a non-material with Rock_Bool true; plus and
        // minus show only for a material with Rock_Bool false. An Etc item counts as non-material
        // here.
        if (Rock_Bool && Type != WeaponType.Materials) {
            Equip_Button.SetActive (true);
            Sell_Button.SetActive (true);
            Sell_Post.SetActive (true);
            Plus_Button.SetActive (false);
            Minus_Button.SetActive (false);
        }
        else if (!Rock_Bool && Type != WeaponType.Materials) {
            Equip_Button.SetActive (false);
            Sell_Button.SetActive (false);
            Sell_Post.SetActive (false);
            Plus_Button.SetActive (false);
            Minus_Button.SetActive (false);
        }
        else if (Rock_Bool && Type == WeaponType.Materials) {
            Equip_Button.SetActive (false);
            Sell_Button.SetActive (false);
            Sell_Post.SetActive (false);
            Plus_Button.SetActive (false);
            Minus_Button.SetActive (false);
        }
        else if (!Rock_Bool && Type == WeaponType.Materials) {
            Equip_Button.SetActive (false);
            Sell_Button.SetActive (false);
            Sell_Post.SetActive (false);
            Plus_Button.SetActive (true);
            Minus_Button.SetActive (true);
        }

        // Each grade gets a fixed colour through hexColor, which turns 0–255 channels into 0–1
        // values; a grade outside these four keeps the previous colour.
        if (Grade == WeaponGrade.Common)
            GradeName_Text.color = hexColor (120.0f, 95.0f, 30.0f, 255.0f);
        else if (Grade == WeaponGrade.Rare)
            GradeName_Text.color = hexColor (49.0f, 49.0f, 49.0f, 255.0f);
        else if (Grade == WeaponGrade.Unique)
            GradeName_Text.color = hexColor (70.0f, 137.0f, 6.0f, 255.0f);
        else if (Grade == WeaponGrade.Legendary)
            GradeName_Text.color = hexColor (180.0f, 57.0f, 193.0f, 255.0f);

        // Materials, Etc and level "0" show the bare name; any other slot value is appended, so a
        // value of "3" gives "name +3".
        if (SlotObj_Copy.gameObject.GetComponent<Inven_Slot> ().Slot_Value == "0" || Type == WeaponType.Materials || Type == WeaponType.Etc) {
            ItemName_Text.text = Item_Copy.Item_Name_Return (Type, Name);
        } else if (SlotObj_Copy.gameObject.GetComponent<Inven_Slot> ().Slot_Value != "0") {
            ItemName_Text.text = Item_Copy.Item_Name_Return (Type, Name) + " +" + SlotObj_Copy.gameObject.GetComponent<Inven_Slot> ().Slot_Value;
        }

        // The grade text is wrapped in angle brackets, such as "<Rare>" when Item_Grade_Return
        // gives "Rare".
        GradeName_Text.text = "<" + Item_Copy.Item_Grade_Return (Grade) + ">";
        ItemDetail_Text.text = Item_Copy.Item_Detail_Return (Type, Name);
        // Picks the type badge from PhasicType; a Sword whose Sort is none of the three listed
        // keeps the previous badge.
        if (Type == WeaponType.Sword) {
            if (Sort == WeaponSort.Sword)
                PhasicType_Sprite.GetComponent<Image> ().sprite = PhasicType [0];
            else if (Sort == WeaponSort.Spear)
                PhasicType_Sprite.GetComponent<Image> ().sprite = PhasicType [1];
            else if (Sort == WeaponSort.Ax)
                PhasicType_Sprite.GetComponent<Image> ().sprite = PhasicType [2];
        }
        else if (Type == WeaponType.Shield) {
            PhasicType_Sprite.GetComponent<Image> ().sprite = PhasicType [3];
        }
        else if (Type == WeaponType.Armor) {
            PhasicType_Sprite.GetComponent<Image> ().sprite = PhasicType [4];
        }
        else if (Type == WeaponType.Materials) {
            PhasicType_Sprite.GetComponent<Image> ().sprite = PhasicType [5];
        }
        else if (Type == WeaponType.Etc) {
            PhasicType_Sprite.GetComponent<Image> ().sprite = PhasicType [5];
        }

        // Each of the first three DropStage entries shows its row only when non-empty, so
        // DropStage needs at least three entries.
        if (Item_Copy.DropStage [0] != "") {
            Inven_DropStage1_Obj.SetActive (true);
            Inven_DropStage1_Text.text = Item_Copy.DropStage [0];
        } else if (Item_Copy.DropStage [0] == "") {
            Inven_DropStage1_Obj.SetActive (false);
        }
        if (Item_Copy.DropStage [1] != "") {
            Inven_DropStage2_Obj.SetActive (true);
            Inven_DropStage2_Text.text = Item_Copy.DropStage [1];
        } else if (Item_Copy.DropStage [1] == "") {
            Inven_DropStage2_Obj.SetActive (false);
        }
        if (Item_Copy.DropStage [2] != "") {
            Inven_DropStage3_Obj.SetActive (true);
            Inven_DropStage3_Text.text = Item_Copy.DropStage [2];
        } else if (Item_Copy.DropStage [2] == "") {
            Inven_DropStage3_Obj.SetActive (false);
        }

        // Reads the stored smelt value for this type; Etc reads nothing and stays 0, and a missing
        // key also gives 0.
        int mechanism_time = 0;
        if (Type == WeaponType.Sword) {
            mechanism_time = PlayerPrefs.GetInt ("SmeltTime_Sword");
        } else if (Type == WeaponType.Shield) {
            mechanism_time = PlayerPrefs.GetInt ("SmeltTime_Shield");
        } else if (Type == WeaponType.Armor) {
            mechanism_time = PlayerPrefs.GetInt ("SmeltTime_Armor");
        } else if (Type == WeaponType.Materials) {
            mechanism_time = PlayerPrefs.GetInt ("SmeltTime_Materials");
        }

        // The smelt button and price show only when the slot has a type and the stored value for
        // this item type is 0; otherwise both hide and the time text is cleared.
        if (SlotObj_Copy.gameObject.GetComponent<Inven_Slot> ().Slot_Type == "" || mechanism_time != 0) {
            SmeltButton_Post.SetActive (false);
            Price_Post.SetActive (false);
            Smelt_Time_Text.text = "";
        } 
        else if (SlotObj_Copy.gameObject.GetComponent<Inven_Slot> ().Slot_Type != "" && mechanism_time == 0) {
            SmeltButton_Post.SetActive (true);
            Price_Post.SetActive (true);

            // SmeltTime_Return maps the slot type to a duration in seconds, which the next lines
            // discount and format.
            int Smelt_Time = Item_Copy.SmeltTime_Return (SlotObj_Copy.gameObject.GetComponent<Inven_Slot> ().Slot_Type);

            // Truncates toward zero after the discount: 7200 seconds with Blacksmith 10 gives 7200
            // × 0.9 = 6480.
            Smelt_Time = (int)(Smelt_Time * (1.0f - Blacksmith * 0.01f));

            // Chooses units by size: 90000 gives "Time : 01D 01H", 6480 gives "Time : 01H 48M",
            // and 125 gives "Time : 02M 05S".
            if (Smelt_Time >= 86400) {
                int Smelt_D = Smelt_Time / 86400;
                int Smelt_H = (Smelt_Time % 86400) / 3600;
                Smelt_Time_Text.text = "Time : " + Smelt_D.ToString ("00") + "D " + Smelt_H.ToString ("00") + "H";
            } else if (Smelt_Time >= 3600) {
                int Smelt_H = Smelt_Time / 3600;
                int Smelt_M = (Smelt_Time % 3600) / 60;
                Smelt_Time_Text.text = "Time : " + Smelt_H.ToString ("00") + "H " + Smelt_M.ToString ("00") + "M";
            } else if (Smelt_Time < 3600) {
                int Smelt_M = Smelt_Time / 60;
                int Smelt_S = Smelt_Time % 60;
                Smelt_Time_Text.text = "Time : " + Smelt_M.ToString ("00") + "M " + Smelt_S.ToString ("00") + "S";
            }
        }

        // The stat, weight, sell and cost arrays are indexed by grade, with Common at 0, Rare 1,
        // Unique 2 and Legendary 3; the four branches below differ only in that index.
        if (Grade == WeaponGrade.Common) {
            if (Type != WeaponType.Materials && Type != WeaponType.Etc) {
                ItemState_Val1_Text.text = Item_Copy.Grade_Stat_1 [0].ToString ();
                if (Type == WeaponType.Sword) {
                    // Sword stats are rescaled per sort rather than shown raw: a stat of 250 for
                    // the Sword sort gives (550 − 150) / 720 = 0.556 in N3 format, and other sorts
                    // use 1400 or 350 as the divisor.
                    if (Sort == WeaponSort.Sword)
                        ItemState_Val2_Text.text = ((550.0f - Item_Copy.Grade_Stat_2 [0] * 0.6f) / 720.0f).ToString ("N3");
                    else if (Sort == WeaponSort.Spear)
                        ItemState_Val2_Text.text = ((550.0f - Item_Copy.Grade_Stat_2 [0] * 0.6f) / 1400.0f).ToString ("N3");
                    else if (Sort == WeaponSort.Ax)
                        ItemState_Val2_Text.text = ((550.0f - Item_Copy.Grade_Stat_2 [0] * 0.6f) / 350.0f).ToString ("N3");
                } else {
                    ItemState_Val2_Text.text = Item_Copy.Grade_Stat_2 [0].ToString ();
                }
                // Third stat row shows weight for every equipment type, matching the weight icon
                // that Type_of_Icon puts in row three.
                ItemState_Val3_Text.text = Item_Copy.Grade_Weight [0].ToString ();

                Sell_Gold_Text.text = Item_Copy.Grade_SellGold[0].ToString();
                //Inventory values adjustment
                if (SlotObj_Copy.gameObject.GetComponent<Inven_Slot> ().Slot_Type == "Reinforce") {
                    // The cost array is picked by slot type and discounted with truncation: 1234
                    // gold at Blacksmith 10 gives 1234 × 0.9 = 1110.6, shown as 1110. A slot with
                    // any other type leaves the previous cost text.
                    Upgrade_Cost_Text.text = ((int)(Item_Copy.Grade_ReinforceGold [0] * (1.0f - Blacksmith * 0.01f))).ToString ();
                } else if (SlotObj_Copy.gameObject.GetComponent<Inven_Slot> ().Slot_Type == "Combination") {
                    Upgrade_Cost_Text.text = ((int)(Item_Copy.Grade_CombinationGold [0] * (1.0f - Blacksmith * 0.01f))).ToString ();
                } else if (SlotObj_Copy.gameObject.GetComponent<Inven_Slot> ().Slot_Type == "Upgrade") {
                    Upgrade_Cost_Text.text = ((int)(Item_Copy.Grade_UpgradeGold [0] * (1.0f - Blacksmith * 0.01f))).ToString ();
                }
            } else if (Type == WeaponType.Materials || Type == WeaponType.Etc) {
                // Materials and Etc show no stats, only a sell price and, when the slot has a
                // type, the discounted combination cost.
                ItemState_Val1_Text.text = "";
                ItemState_Val2_Text.text = "";
                ItemState_Val3_Text.text = "";
                Sell_Gold_Text.text = Item_Copy.Grade_SellGold[0].ToString();
                if (SlotObj_Copy.gameObject.GetComponent<Inven_Slot> ().Slot_Type != "") {
                    Upgrade_Cost_Text.text = ((int)(Item_Copy.Grade_CombinationGold [0] * (1.0f - Blacksmith * 0.01f))).ToString ();
                }
            }
        }   
        else if (Grade == WeaponGrade.Rare) {
            // Same layout as the Common branch, reading index 1 of each array.
            if (Type != WeaponType.Materials && Type != WeaponType.Etc) {
                ItemState_Val1_Text.text = Item_Copy.Grade_Stat_1 [1].ToString ();
                if (Type == WeaponType.Sword) {
                    if (Sort == WeaponSort.Sword)
                        ItemState_Val2_Text.text = ((550.0f - Item_Copy.Grade_Stat_2 [1] * 0.6f) / 720.0f).ToString ("N3");
                    else if (Sort == WeaponSort.Spear)
                        ItemState_Val2_Text.text = ((550.0f - Item_Copy.Grade_Stat_2 [1] * 0.6f) / 1400.0f).ToString ("N3");
                    else if (Sort == WeaponSort.Ax)
                        ItemState_Val2_Text.text = ((550.0f - Item_Copy.Grade_Stat_2 [1] * 0.6f) / 350.0f).ToString ("N3");
                } else {
                    ItemState_Val2_Text.text = Item_Copy.Grade_Stat_2 [1].ToString ();
                }
                ItemState_Val3_Text.text = Item_Copy.Grade_Weight [1].ToString ();

                Sell_Gold_Text.text = Item_Copy.Grade_SellGold[1].ToString();
                //Inventory values adjustment
                if (SlotObj_Copy.gameObject.GetComponent<Inven_Slot> ().Slot_Type == "Reinforce") {
                    Upgrade_Cost_Text.text = ((int)(Item_Copy.Grade_ReinforceGold [1] * (1.0f - Blacksmith * 0.01f))).ToString ();
                } else if (SlotObj_Copy.gameObject.GetComponent<Inven_Slot> ().Slot_Type == "Combination") {
                    Upgrade_Cost_Text.text = ((int)(Item_Copy.Grade_CombinationGold [1] * (1.0f - Blacksmith * 0.01f))).ToString ();
                } else if (SlotObj_Copy.gameObject.GetComponent<Inven_Slot> ().Slot_Type == "Upgrade") {
                    Upgrade_Cost_Text.text = ((int)(Item_Copy.Grade_UpgradeGold [1] * (1.0f - Blacksmith * 0.01f))).ToString ();
                }
            } else if (Type == WeaponType.Materials || Type == WeaponType.Etc) {
                ItemState_Val1_Text.text = "";
                ItemState_Val2_Text.text = "";
                ItemState_Val3_Text.text = "";
                Sell_Gold_Text.text = Item_Copy.Grade_SellGold[1].ToString();
                if (SlotObj_Copy.gameObject.GetComponent<Inven_Slot> ().Slot_Type != "") {
                    Upgrade_Cost_Text.text = ((int)(Item_Copy.Grade_CombinationGold [1] * (1.0f - Blacksmith * 0.01f))).ToString ();
                }
            }
        } else if (Grade == WeaponGrade.Unique) {
            // Same layout as the Common branch, reading index 2 of each array.
            if (Type != WeaponType.Materials && Type != WeaponType.Etc) {
                ItemState_Val1_Text.text = Item_Copy.Grade_Stat_1 [2].ToString ();
                if (Type == WeaponType.Sword) {
                    if (Sort == WeaponSort.Sword)
                        ItemState_Val2_Text.text = ((550.0f - Item_Copy.Grade_Stat_2 [2] * 0.6f) / 720.0f).ToString ("N3");
                    else if (Sort == WeaponSort.Spear)
                        ItemState_Val2_Text.text = ((550.0f - Item_Copy.Grade_Stat_2 [2] * 0.6f) / 1400.0f).ToString ("N3");
                    else if (Sort == WeaponSort.Ax)
                        ItemState_Val2_Text.text = ((550.0f - Item_Copy.Grade_Stat_2 [2] * 0.6f) / 350.0f).ToString ("N3");
                } else {
                    ItemState_Val2_Text.text = Item_Copy.Grade_Stat_2 [2].ToString ();
                }
                ItemState_Val3_Text.text = Item_Copy.Grade_Weight [2].ToString ();

                Sell_Gold_Text.text = Item_Copy.Grade_SellGold[2].ToString();
                //Inventory values adjustment
                if (SlotObj_Copy.gameObject.GetComponent<Inven_Slot> ().Slot_Type == "Reinforce") {
                    Upgrade_Cost_Text.text = ((int)(Item_Copy.Grade_ReinforceGold [2] * (1.0f - Blacksmith * 0.01f))).ToString ();
                } else if (SlotObj_Copy.gameObject.GetComponent<Inven_Slot> ().Slot_Type == "Combination") {
                    Upgrade_Cost_Text.text = ((int)(Item_Copy.Grade_CombinationGold [2] * (1.0f - Blacksmith * 0.01f))).ToString ();
                } else if (SlotObj_Copy.gameObject.GetComponent<Inven_Slot> ().Slot_Type == "Upgrade") {
                    Upgrade_Cost_Text.text = ((int)(Item_Copy.Grade_UpgradeGold [2] * (1.0f - Blacksmith * 0.01f))).ToString ();
                }
            } else if (Type == WeaponType.Materials || Type == WeaponType.Etc) {
                ItemState_Val1_Text.text = "";
                ItemState_Val2_Text.text = "";
                ItemState_Val3_Text.text = "";
                Sell_Gold_Text.text = Item_Copy.Grade_SellGold[2].ToString();
                if (SlotObj_Copy.gameObject.GetComponent<Inven_Slot> ().Slot_Type != "") {
                    Upgrade_Cost_Text.text = ((int)(Item_Copy.Grade_CombinationGold [2] * (1.0f - Blacksmith * 0.01f))).ToString ();
                }
            }
        } else if (Grade == WeaponGrade.Legendary && Type != WeaponType.Etc) {
            // Legendary reads index 3; the enclosing condition already excludes Etc, so an Etc
            // item of this grade fills no stats or prices here.
            if (Type != WeaponType.Materials) {
                ItemState_Val1_Text.text = Item_Copy.Grade_Stat_1 [3].ToString ();
                if (Type == WeaponType.Sword) {
                    if (Sort == WeaponSort.Sword)
                        ItemState_Val2_Text.text = ((550.0f - Item_Copy.Grade_Stat_2 [3] * 0.6f) / 720.0f).ToString ("N3");
                    else if (Sort == WeaponSort.Spear)
                        ItemState_Val2_Text.text = ((550.0f - Item_Copy.Grade_Stat_2 [3] * 0.6f) / 1400.0f).ToString ("N3");
                    else if (Sort == WeaponSort.Ax)
                        ItemState_Val2_Text.text = ((550.0f - Item_Copy.Grade_Stat_2 [3] * 0.6f) / 350.0f).ToString ("N3");
                } else {
                    ItemState_Val2_Text.text = Item_Copy.Grade_Stat_2 [3].ToString ();
                }
                ItemState_Val3_Text.text = Item_Copy.Grade_Weight [3].ToString ();

                Sell_Gold_Text.text = Item_Copy.Grade_SellGold[3].ToString();
                //Inventory values adjustment
                if (SlotObj_Copy.gameObject.GetComponent<Inven_Slot> ().Slot_Type == "Reinforce") {
                    Upgrade_Cost_Text.text = ((int)(Item_Copy.Grade_ReinforceGold [3] * (1.0f - Blacksmith * 0.01f))).ToString ();
                } else if (SlotObj_Copy.gameObject.GetComponent<Inven_Slot> ().Slot_Type == "Combination") {
                    Upgrade_Cost_Text.text = ((int)(Item_Copy.Grade_CombinationGold [3] * (1.0f - Blacksmith * 0.01f))).ToString ();
                } else if (SlotObj_Copy.gameObject.GetComponent<Inven_Slot> ().Slot_Type == "Upgrade") {
                    Upgrade_Cost_Text.text = ((int)(Item_Copy.Grade_UpgradeGold [3] * (1.0f - Blacksmith * 0.01f))).ToString ();
                }
            } else if (Type == WeaponType.Materials || Type == WeaponType.Etc) {
                ItemState_Val1_Text.text = "";
                ItemState_Val2_Text.text = "";
                ItemState_Val3_Text.text = "";
                Sell_Gold_Text.text = Item_Copy.Grade_SellGold[3].ToString();
                if (SlotObj_Copy.gameObject.GetComponent<Inven_Slot> ().Slot_Type != "") {
                    Upgrade_Cost_Text.text = ((int)(Item_Copy.Grade_CombinationGold [3] * (1.0f - Blacksmith * 0.01f))).ToString ();
                }
            }
        }

        /* Use Smelt Value */
        switch (Type) {
        // Each case looks up the mechanism strings by the item's name value; the high-rank string
        // is also passed to CreatLayOut_Hamer. Materials pass an empty reinforce string, so no
        // reinforce materials are listed for them.
        case WeaponType.Sword:
            CreatLayOut_Hamer (Item_Copy.Hammer, Json_Mechanism_Script.Sword_Mechanism ("HighItem_Name", (int)Name));
            Slot_Enter (Json_Mechanism_Script.Sword_Mechanism ("HighItem_Name", (int)Name), Json_Mechanism_Script.Sword_Mechanism ("CombiItem_Name", (int)Name), Json_Mechanism_Script.Sword_Mechanism ("ReinItem_Name", (int)Name));
            break;
        case WeaponType.Shield:
            CreatLayOut_Hamer (Item_Copy.Hammer, Json_Mechanism_Script.Shield_Mechanism ("HighItem_Name", (int)Name));
            Slot_Enter (Json_Mechanism_Script.Shield_Mechanism ("HighItem_Name", (int)Name), Json_Mechanism_Script.Shield_Mechanism ("CombiItem_Name", (int)Name), Json_Mechanism_Script.Shield_Mechanism ("ReinItem_Name", (int)Name));
            break;
        case WeaponType.Armor:
            CreatLayOut_Hamer (Item_Copy.Hammer, Json_Mechanism_Script.Armor_Mechanism ("HighItem_Name", (int)Name));
            Slot_Enter (Json_Mechanism_Script.Armor_Mechanism ("HighItem_Name", (int)Name), Json_Mechanism_Script.Armor_Mechanism ("CombiItem_Name", (int)Name), Json_Mechanism_Script.Armor_Mechanism ("ReinItem_Name", (int)Name));
            break;
        case WeaponType.Materials:
            CreatLayOut_Hamer (Item_Copy.Hammer, Json_Mechanism_Script.Materials_Mechanism ("HighItem_Name", (int)Name));
            Slot_Enter (Json_Mechanism_Script.Materials_Mechanism ("HighItem_Name", (int)Name), Json_Mechanism_Script.Materials_Mechanism ("CombiItem_Name", (int)Name), "");
            break;
        }
    }

    /// <summary>
    /// Builds the three candidate slot lists for the selected item. Each list is one record string
    /// of "index-name-type-grade-value;" entries handed to LoadInventory_Entire along with an entry
    /// count, and slot types and label styling are then set on the loaded slots. Every input string
    /// is split on ';' with a trailing empty part, which is why the loops run to Length − 1.
    /// </summary>
    void Slot_Enter (string HighItem_Name, string CombiItem_Name, string ReinItem_Name)
    {
        string Inven_CombPri_Value = "";
        string Inven_CombSec_Value = "";
        // Indexed by (int)Grade, so the code treats grade values 0 to 3 as these four names in
        // order; Grade + 1 and Grade − 1 pick the next or previous grade name.
        string[] GradeName = { "Common", "Rare", "Unique", "Legendary" };
        /* High Item Slot */
        int combine_temp = 0;
        int Inven_Highrank_count = 0;
        int reinforce_temp = 0;
        // "A;B;" splits into three parts, giving two high items.
        string[] Items_HighData = HighItem_Name.Split (';');
        if (Type != WeaponType.Materials) {
            // The selected slot's value is its reinforce level for equipment and throws on
            // non-numeric text.
            reinforce_temp = int.Parse (SlotObj_Copy.gameObject.GetComponent<Inven_Slot> ().Slot_Value);
            //owned see reinforce_maxval
            if (Item_Copy.Reinforce_MaxVal > reinforce_temp) {
                Inven_CombPri_Value += (Inven_Highrank_count) + "-" + (Name) + "-" + (Type) + "-" + (GradeName [(int)Grade]) + "-" + ((reinforce_temp + 1).ToString ()) + ";";
                Inven_Highrank_count++;
                combine_temp++;
            }
            // Each high item is listed at the current grade and level 0.
            for (int i = 0; i < Items_HighData.Length - 1; i++) {
                Inven_CombPri_Value += (Inven_Highrank_count) + "-" + (Items_HighData [i]) + "-" + (Type) + "-" + (GradeName [(int)Grade]) + "-" + "0" + ";";
                Inven_Highrank_count++;
            }
            // An upgrade entry, same item one grade higher, comes last unless the item is already
            // Legendary. Example: a Rare item at level 2 of 10 with two high items yields "name
            // Rare 3", "A Rare 0", "B Rare 0", "name Unique 0" and a count of 4.
            if (Grade != WeaponGrade.Legendary) {
                Inven_CombPri_Value += (Inven_Highrank_count) + "-" + (Name) + "-" + (Type) + "-" + (GradeName [(int)Grade + 1]) + "-" + "0" + ";";
                Inven_Highrank_count++;
                combine_temp++;
            }
        } else if (Type == WeaponType.Materials) {
            reinforce_temp = int.Parse (SlotObj_Copy.gameObject.GetComponent<Inven_Slot> ().Slot_Value);
            for (int i = 0; i < Items_HighData.Length - 1; i++) {
                // Material IDs are the digits after the first three characters of the name; 1–12
                // map to Common, 13–21 Rare, 22–27 Unique, 28–31 Legendary, and any other number
                // falls back to Common.
                int Temp_HighItem_ID = int.Parse (Items_HighData [i].Substring (3));
                int Temp_High_enumIndex = 0;
                if (Temp_HighItem_ID >= 1 && Temp_HighItem_ID <= 12) {
                    Temp_High_enumIndex = 0;
                } else if (Temp_HighItem_ID >= 13 && Temp_HighItem_ID <= 21) {
                    Temp_High_enumIndex = 1;
                } else if (Temp_HighItem_ID >= 22 && Temp_HighItem_ID <= 27) {
                    Temp_High_enumIndex = 2;
                } else if (Temp_HighItem_ID >= 28 && Temp_HighItem_ID <= 31) {
                    Temp_High_enumIndex = 3;
                }
                // Material high items are listed with a value of 1.
                Inven_CombPri_Value += (Inven_Highrank_count) + "-" + (Items_HighData [i]) + "-" + (Type) + "-" + (GradeName [Temp_High_enumIndex]) + "-" + "" + "1" + ";";
                Inven_Highrank_count++;
            }
        }

        // With no high items and no extra entries, the else branch below loads the list empty
        // instead.
        if (Items_HighData.Length - 1 + combine_temp > 0) {
            Inventory_Script.allSlots_Highrank = Inventory_Script.LoadInventory_Entire ("Inven_Highrank", Inven_CombPri_Value, Inventory_Script.allSlots_Highrank, Items_HighData.Length - 1 + combine_temp);
            // All loaded highrank slots start as Combination with the matching label and colours;
            // the reinforce and upgrade slots are relabelled afterwards.
            for (int i = 0; i < Items_HighData.Length - 1 + combine_temp; i++) {
                Inventory_Script.allSlots_Highrank [i].GetComponent<Inven_Slot> ().Slot_Type = "Combination";
                Inventory_Script.allSlots_Highrank [i].GetComponent<Inven_Slot> ().Slot_Element_Text.text = Json_Translation_Script.Translation_Inven_Base (34);
                Inventory_Script.allSlots_Highrank [i].GetComponent<Inven_Slot> ().Slot_Element_Text.font = Json_Translation_Script.Return_Font ("Dimbo");
                Inventory_Script.allSlots_Highrank [i].GetComponent<Inven_Slot> ().Slot_Element_Text.color = hexColor (43.0f, 167.0f, 218.0f, 255.0f);
                Inventory_Script.allSlots_Highrank [i].GetComponent<Inven_Slot> ().Slot_Element_Outline.effectColor = hexColor (4.0f, 63.0f, 113.0f, 255.0f);
            }
            if (Type != WeaponType.Materials) {
                if (Item_Copy.Reinforce_MaxVal > reinforce_temp) {
                    // The reinforce entry sits at index 0 because it was appended first, and its
                    // slot value is set to the next level.
                    Inventory_Script.allSlots_Highrank [0].GetComponent<Inven_Slot> ().Slot_Type = "Reinforce";
                    Inventory_Script.allSlots_Highrank [0].GetComponent<Inven_Slot> ().Slot_Value = (reinforce_temp + 1).ToString ();
                    Inventory_Script.allSlots_Highrank [0].GetComponent<Inven_Slot> ().Slot_Element_Text.text = Json_Translation_Script.Translation_Inven_Base (33);
                    Inventory_Script.allSlots_Highrank [0].GetComponent<Inven_Slot> ().Slot_Element_Text.font = Json_Translation_Script.Return_Font ("Dimbo");
                    Inventory_Script.allSlots_Highrank [0].GetComponent<Inven_Slot> ().Slot_Element_Text.color = hexColor (150.0f, 203.0f, 15.0f, 255.0f);
                    Inventory_Script.allSlots_Highrank [0].GetComponent<Inven_Slot> ().Slot_Element_Outline.effectColor = hexColor (67.0f, 91.0f, 6.0f, 255.0f);
                }
                if (Grade != WeaponGrade.Legendary) {
                    // The upgrade entry is the last one loaded, at index count − 1, because it was
                    // appended last.
                    Inventory_Script.allSlots_Highrank [Items_HighData.Length - 1 + combine_temp - 1].GetComponent<Inven_Slot> ().Slot_Type = "Upgrade";
                    Inventory_Script.allSlots_Highrank [Items_HighData.Length - 1 + combine_temp - 1].GetComponent<Inven_Slot> ().Slot_Element_Text.text = Json_Translation_Script.Translation_Inven_Base (35);
                    Inventory_Script.allSlots_Highrank [Items_HighData.Length - 1 + combine_temp - 1].GetComponent<Inven_Slot> ().Slot_Element_Text.font = Json_Translation_Script.Return_Font ("Dimbo");
                    Inventory_Script.allSlots_Highrank [Items_HighData.Length - 1 + combine_temp - 1].GetComponent<Inven_Slot> ().Slot_Element_Text.color = hexColor (242.0f, 43.0f, 128.0f, 255.0f);
                    Inventory_Script.allSlots_Highrank [Items_HighData.Length - 1 + combine_temp - 1].GetComponent<Inven_Slot> ().Slot_Element_Outline.effectColor = hexColor (98.0f, 3.0f, 75.0f, 255.0f);
                }
            }
        } else if (Items_HighData.Length - 1 + combine_temp == 0) {
            Inventory_Script.allSlots_Highrank = Inventory_Script.LoadInventory_Entire ("Inven_Highrank", "", Inventory_Script.allSlots_Highrank, Items_HighData.Length - 1 + combine_temp);
        }

        /* Primary & Secondary Item Slot */
        Inven_CombPri_Value = "";
        // Primary and secondary lists both follow the type of the selected slot, which sets
        // whether they show reinforce, combination or upgrade inputs.
        string Inven_CombPri_Type = SlotObj_Copy.gameObject.GetComponent<Inven_Slot> ().Slot_Type;
        // The primary list holds exactly one record, the selected item itself at its current
        // value.
        Inventory_Script.allSlots_Primary = Inventory_Script.LoadInventory_Entire ("Inven_CombPri", "0" + "-" + (Name) + "-" + (Type) + "-" + (GradeName [(int)Grade]) + "-" + (reinforce_temp) + ";", Inventory_Script.allSlots_Primary, 1);
        Inventory_Script.allSlots_Primary [0].GetComponent<Inven_Slot> ().Slot_Type = Inven_CombPri_Type;
        // Hides the first child object of the primary slot.
        Inventory_Script.allSlots_Primary [0].transform.GetChild (0).gameObject.SetActive (false);

        /* Primary Sceondary Item Slot */
        Inven_CombSec_Value = "";
        string inven_CombSec_type = "";
        inven_CombSec_type = Inven_CombPri_Type;
        // A slot without a type gets an empty secondary list.
        if (inven_CombSec_type == "") {
            Inventory_Script.allSlots_Secondary = Inventory_Script.LoadInventory_Entire ("Inven_CombSec", Inven_CombSec_Value, Inventory_Script.allSlots_Secondary, 0);
        } else if (inven_CombSec_type == "Reinforce") {          
            // The first reinforce record is the primary item one level lower, its slot value minus
            // one, so slot 0 of the secondary list shows the item being consumed.
            Inven_CombPri_Value += (0) + "-" + (Inventory_Script.allSlots_Primary [0].GetComponent<Inven_Slot> ().items.Peek ().Name) + "-" + (Inventory_Script.allSlots_Primary [0].GetComponent<Inven_Slot> ().items.Peek ().Type) + "-" +
            (GradeName [(int)Inventory_Script.allSlots_Primary [0].GetComponent<Inven_Slot> ().items.Peek ().Grade]) + "-" + ((int.Parse (Inventory_Script.allSlots_Primary [0].GetComponent<Inven_Slot> ().Slot_Value) - 1).ToString ()) + ";";
            int Inven_CombSec_count1 = 0;
            int Inven_CombSec_count2 = 0;
            int Inven_CombSec_count = 0;
            if (ReinItem_Name != "") {
                // The level band picks which pair of reinforce materials applies: 0–3 takes
                // entries 0 and 1, 4–6 entries 2 and 3, 7–9 entries 4 and 5. Any other level adds
                // no materials.
                if (reinforce_temp >= 0 && reinforce_temp <= 3) {
                    Inven_CombSec_count1 = 0;
                    Inven_CombSec_count2 = 2;
                    Inven_CombSec_count = 2;
                } else if (reinforce_temp >= 4 && reinforce_temp <= 6) {
                    Inven_CombSec_count1 = 2;
                    Inven_CombSec_count2 = 4;
                    Inven_CombSec_count = 2;
                }
                else if (reinforce_temp >= 7 && reinforce_temp <= 9) {
                    Inven_CombSec_count1 = 4;
                    Inven_CombSec_count2 = 6;
                    Inven_CombSec_count = 2;
                }
                // Each reinforce entry is "name-volume".
                string[] Items_InvenSecData = ReinItem_Name.Split (';');
               
                int Shortform = 0;
                while (Inven_CombSec_count1 < Inven_CombSec_count2) {
                    string[] Items_InvenSecData_VS = Items_InvenSecData [Inven_CombSec_count1].Split ('-');
                    WeaponName Temp_SecName = (WeaponName)System.Enum.Parse (typeof(WeaponName), Items_InvenSecData_VS [0]);
                    string temp_volume = Items_InvenSecData_VS [1];
                    // The volume scales with the primary item's grade: ×1 Common, ×2 Rare, ×5
                    // Unique, ×13 Legendary, so a base of 3 at Unique becomes 15.
                    var temp_result_a = Inventory_Script.allSlots_Primary [0].GetComponent<Inven_Slot> ().items.Peek ().Grade;
                    if (temp_result_a == WeaponGrade.Common) {
                        temp_volume = (int.Parse (temp_volume) * 1).ToString ();
                    } else if (temp_result_a == WeaponGrade.Rare) {
                        temp_volume = (int.Parse (temp_volume) * 2).ToString ();
                    } else if (temp_result_a == WeaponGrade.Unique) {
                        temp_volume = (int.Parse (temp_volume) * 5).ToString ();
                    } else if (temp_result_a == WeaponGrade.Legendary) {
                        temp_volume = (int.Parse (temp_volume) * 13).ToString ();
                    }
                    // Same ID-to-grade ranges as the high items, falling back to Common outside
                    // 1–31.
                    int Temp_SecItem_ID = int.Parse (Temp_SecName.ToString ().Substring (3));
                    int Temp_Sec_enumIndex = 0;
                    if (Temp_SecItem_ID >= 1 && Temp_SecItem_ID <= 12) {
                        Temp_Sec_enumIndex = 0;
                    } else if (Temp_SecItem_ID >= 13 && Temp_SecItem_ID <= 21) {
                        Temp_Sec_enumIndex = 1;
                    } else if (Temp_SecItem_ID >= 22 && Temp_SecItem_ID <= 27) {
                        Temp_Sec_enumIndex = 2;
                    } else if (Temp_SecItem_ID >= 28 && Temp_SecItem_ID <= 31) {
                        Temp_Sec_enumIndex = 3;
                    }
                    // Material records are numbered from 1 because slot 0 already holds the
                    // consumed item.
                    Inven_CombPri_Value += (Shortform + 1) + "-" + (Temp_SecName) + "-" + ("Materials") + "-" + (GradeName [Temp_Sec_enumIndex]) + "-" + (temp_volume) + ";";
                    Shortform++;
                    Inven_CombSec_count1++;
                }
            }
            // Loads the consumed item plus the two materials, or just the item when no band
            // matched or the reinforce string was empty.
            Inventory_Script.allSlots_Secondary = Inventory_Script.LoadInventory_Entire ("Inven_CombSec", Inven_CombPri_Value, Inventory_Script.allSlots_Secondary, 1 + Inven_CombSec_count);
            // Equipment slots become Combination at value 0 and Reinforce above 0, materials are
            // always Combination, and each slot's first child is hidden; the same rule repeats in
            // the other branches.
            for (int i = 0; i < 1 + Inven_CombSec_count; i++) {
                if (Inventory_Script.allSlots_Secondary [i].GetComponent<Inven_Slot> ().CurrentItem.Type != WeaponType.Materials) {
                    if (int.Parse (Inventory_Script.allSlots_Secondary [i].GetComponent<Inven_Slot> ().Slot_Value) == 0) {
                        Inventory_Script.allSlots_Secondary [i].GetComponent<Inven_Slot> ().Slot_Type = "Combination";
                    } else if (int.Parse (Inventory_Script.allSlots_Secondary [i].GetComponent<Inven_Slot> ().Slot_Value) > 0) {
                        Inventory_Script.allSlots_Secondary [i].GetComponent<Inven_Slot> ().Slot_Type = "Reinforce";
                    }
                } else if (Inventory_Script.allSlots_Secondary [i].GetComponent<Inven_Slot> ().CurrentItem.Type == WeaponType.Materials) {
                    Inventory_Script.allSlots_Secondary [i].GetComponent<Inven_Slot> ().Slot_Type = "Combination";
                }
                Inventory_Script.allSlots_Secondary [i].transform.GetChild (0).gameObject.SetActive (false);
            }
        } else if (inven_CombSec_type == "Combination") {          
            //Combine
            if (CombiItem_Name != "") {
                // Both refer to the primary slot; the first is used for CurrentItem, the second
                // for the item on top of its stack.
                var itemvari = Inventory_Script.allSlots_Primary [0].GetComponent<Inven_Slot> ();
                var invenvari = Inventory_Script.allSlots_Primary [0].GetComponent<Inven_Slot> ().items.Peek ();
                // Each combination entry is "type-name-volume".
                string[] Items_InvenSecData = CombiItem_Name.Split (';');
                //Combine
                for (int i = 0; i < Items_InvenSecData.Length - 1; i++) {
                    string[] Items_InvenSecData_VS = Items_InvenSecData [i].Split ('-');
                    WeaponType Temp_SecType = (WeaponType)System.Enum.Parse (typeof(WeaponType), Items_InvenSecData_VS [0]);
                    WeaponName Temp_SecName = (WeaponName)System.Enum.Parse (typeof(WeaponName), Items_InvenSecData_VS [1]);
                    string temp_volume = Items_InvenSecData_VS [2];
                    // Material volumes are scaled by grade, using the same multipliers as
                    // reinforce, only when the primary item is not itself a material.
                    if (invenvari.Type != WeaponType.Materials) {
                        if (Temp_SecType == WeaponType.Materials) {
                            if (invenvari.Grade == WeaponGrade.Common) {
                                temp_volume = (int.Parse (temp_volume) * 1).ToString ();
                            } else if (invenvari.Grade == WeaponGrade.Rare) {
                                temp_volume = (int.Parse (temp_volume) * 2).ToString ();
                            } else if (invenvari.Grade == WeaponGrade.Unique) {
                                temp_volume = (int.Parse (temp_volume) * 5).ToString ();
                            } else if (invenvari.Grade == WeaponGrade.Legendary) {
                                temp_volume = (int.Parse (temp_volume) * 13).ToString ();
                            }
                        }
                    }
                    // Equipment ingredients take the selected item's grade; materials take the
                    // grade from their ID range.
                    if (Temp_SecType != WeaponType.Materials) {
                        Inven_CombPri_Value += (i) + "-" + (Temp_SecName) + "-" + (Temp_SecType) + "-" + (GradeName [(int)Grade]) + "-" + (temp_volume) + ";";
                    } else if (Temp_SecType == WeaponType.Materials) {
                        int Temp_SecItem_ID = int.Parse (Temp_SecName.ToString ().Substring (3));
                        int Temp_Sec_enumIndex = 0;
                        if (Temp_SecItem_ID >= 1 && Temp_SecItem_ID <= 12) {
                            Temp_Sec_enumIndex = 0;
                        } else if (Temp_SecItem_ID >= 13 && Temp_SecItem_ID <= 21) {
                            Temp_Sec_enumIndex = 1;
                        } else if (Temp_SecItem_ID >= 22 && Temp_SecItem_ID <= 27) {
                            Temp_Sec_enumIndex = 2;
                        } else if (Temp_SecItem_ID >= 28 && Temp_SecItem_ID <= 31) {
                            Temp_Sec_enumIndex = 3;
                        }
                        if (itemvari.CurrentItem.Type != WeaponType.Materials) {
                            Inven_CombPri_Value += (i) + "-" + (Temp_SecName) + "-" + (Temp_SecType) + "-" + (GradeName [Temp_Sec_enumIndex]) + "-" + (int.Parse (temp_volume)) + ";";
                        } else if (itemvari.CurrentItem.Type == WeaponType.Materials) {
                            // When the primary item is a material, its need is multiplied by the
                            // selected slot's value: a base of 4 at a value of 3 lists 12.
                            Inven_CombPri_Value += (i) + "-" + (Temp_SecName) + "-" + (Temp_SecType) + "-" + (GradeName [Temp_Sec_enumIndex]) + "-" + (int.Parse (temp_volume) * reinforce_temp) + ";";
                        }              
                    }
                }               
                // Loads one secondary slot per combination entry.
                Inventory_Script.allSlots_Secondary = Inventory_Script.LoadInventory_Entire ("Inven_CombSec", Inven_CombPri_Value, Inventory_Script.allSlots_Secondary, Items_InvenSecData.Length - 1);                            
                for (int i = 0; i < Items_InvenSecData.Length - 1; i++) {
                    if (Inventory_Script.allSlots_Secondary [i].GetComponent<Inven_Slot> ().CurrentItem.Type != WeaponType.Materials) {
                        if (int.Parse (Inventory_Script.allSlots_Secondary [i].GetComponent<Inven_Slot> ().Slot_Value) == 0) {
                            Inventory_Script.allSlots_Secondary [i].GetComponent<Inven_Slot> ().Slot_Type = "Combination";
                        } else if (int.Parse (Inventory_Script.allSlots_Secondary [i].GetComponent<Inven_Slot> ().Slot_Value) > 0) {
                            Inventory_Script.allSlots_Secondary [i].GetComponent<Inven_Slot> ().Slot_Type = "Reinforce";
                        }
                    } else if (Inventory_Script.allSlots_Secondary [i].GetComponent<Inven_Slot> ().CurrentItem.Type == WeaponType.Materials) {
                        Inventory_Script.allSlots_Secondary [i].GetComponent<Inven_Slot> ().Slot_Type = "Combination";
                    }
                    Inventory_Script.allSlots_Secondary [i].transform.GetChild (0).gameObject.SetActive (false);
                }
            }          
            // Without a combination recipe the secondary list empties, and for materials the plus
            // and minus buttons hide since there is nothing to scale.
            if (CombiItem_Name == "") {
                Inventory_Script.allSlots_Secondary = Inventory_Script.LoadInventory_Entire ("Inven_CombSec", Inven_CombSec_Value, Inventory_Script.allSlots_Secondary, 0);
                if (Type == WeaponType.Materials) {
                    Plus_Button.SetActive (false);
                    Minus_Button.SetActive (false);
                }
            }
        } else if (inven_CombSec_type == "Upgrade") {         
            // An upgrade needs three copies of the same item one grade lower at the same level.
            for (int i = 0; i < 3; i++) {
                Inven_CombPri_Value += (i) + "-" + (Name) + "-" + (Type) + "-" + (GradeName [(int)Grade - 1]) + "-" + (reinforce_temp) + ";";
            }
            // Common has no lower grade, so it loads an empty list instead of the three records.
            if (Grade != WeaponGrade.Common) {
                Inventory_Script.allSlots_Secondary = Inventory_Script.LoadInventory_Entire ("Inven_CombSec", Inven_CombPri_Value, Inventory_Script.allSlots_Secondary, 3);
            } else if (Grade == WeaponGrade.Common) {
                Inventory_Script.allSlots_Secondary = Inventory_Script.LoadInventory_Entire ("Inven_CombSec", "", Inventory_Script.allSlots_Secondary, 0);
            }
            for (int i = 0; i < 3; i++) {
                if (Inventory_Script.allSlots_Secondary [i].GetComponent<Inven_Slot> ().CurrentItem.Type != WeaponType.Materials) {
                    if (int.Parse (Inventory_Script.allSlots_Secondary [i].GetComponent<Inven_Slot> ().Slot_Value) == 0) {
                        Inventory_Script.allSlots_Secondary [i].GetComponent<Inven_Slot> ().Slot_Type = "Combination";
                    } else if (int.Parse (Inventory_Script.allSlots_Secondary [i].GetComponent<Inven_Slot> ().Slot_Value) > 0) {
                        Inventory_Script.allSlots_Secondary [i].GetComponent<Inven_Slot> ().Slot_Type = "Reinforce";
                    }
                } else if (Inventory_Script.allSlots_Secondary [i].GetComponent<Inven_Slot> ().CurrentItem.Type == WeaponType.Materials) {
                    Inventory_Script.allSlots_Secondary [i].GetComponent<Inven_Slot> ().Slot_Type = "Combination";
                }
                Inventory_Script.allSlots_Secondary [i].transform.GetChild (0).gameObject.SetActive (false);
            }
        }

        //Item Own Check Part of
        Inventory_Script.ItemOwn_Check (inven_CombSec_type);
    }

    /// <summary>
    /// Sets the three stat icons and their translated labels for the given type: attack and speed
    /// for swords, shield and repair for shields, fitness and defense for armor, weight in row
    /// three for all three. Materials blank all rows, and other types change nothing.
    /// </summary>
    void Type_of_Icon (WeaponType Type_Icon)
    {
        if (Type_Icon == WeaponType.Sword) {
            ItemState_Sprite_1.GetComponent<Image> ().sprite = Icon_ATK_Power;
            ItemState_Sprite_2.GetComponent<Image> ().sprite = Icon_ATk_Speed;
            ItemState_Sprite_3.GetComponent<Image> ().sprite = Icon_Weight;
            ItemState_Name1_Text.text = Json_Translation_Script.Translation_Inven_Base (8);
            ItemState_Name2_Text.text = Json_Translation_Script.Translation_Inven_Base (9);
            ItemState_Name3_Text.text = Json_Translation_Script.Translation_Inven_Base (14);
        } else if (Type_Icon == WeaponType.Shield) {
            ItemState_Sprite_1.GetComponent<Image> ().sprite = Icon_Shield;
            ItemState_Sprite_2.GetComponent<Image> ().sprite = Icon_Repair;
            ItemState_Sprite_3.GetComponent<Image> ().sprite = Icon_Weight;
            ItemState_Name1_Text.text = Json_Translation_Script.Translation_Inven_Base (10);
            ItemState_Name2_Text.text = Json_Translation_Script.Translation_Inven_Base (11);
            ItemState_Name3_Text.text = Json_Translation_Script.Translation_Inven_Base (14);
        } else if (Type_Icon == WeaponType.Armor) {
            ItemState_Sprite_1.GetComponent<Image> ().sprite = Icon_Fitness;
            ItemState_Sprite_2.GetComponent<Image> ().sprite = Icon_Defense;
            ItemState_Sprite_3.GetComponent<Image> ().sprite = Icon_Weight;
            ItemState_Name1_Text.text = Json_Translation_Script.Translation_Inven_Base (12);
            ItemState_Name2_Text.text = Json_Translation_Script.Translation_Inven_Base (13);
            ItemState_Name3_Text.text = Json_Translation_Script.Translation_Inven_Base (14);
        } else if (Type_Icon == WeaponType.Materials) {
            ItemState_Sprite_1.GetComponent<Image> ().sprite = Icon_Empty;
            ItemState_Sprite_2.GetComponent<Image> ().sprite = Icon_Empty;
            ItemState_Sprite_3.GetComponent<Image> ().sprite = Icon_Empty;
            ItemState_Name1_Text.text = "";
            ItemState_Name2_Text.text = "";
            ItemState_Name3_Text.text = "";
        }
    }

    /// <summary>
    /// Rebuilds the hammer row under Hamer_Point. The count is split into large icons for each full
    /// five and small icons for the remainder, so 13 becomes two large plus three small, five icons
    /// in all. An empty Hamer_Max swaps in sprites 2 and 3.
    /// </summary>
    void CreatLayOut_Hamer (int Temp_slots, string Hamer_Max)
    {
        //Destroy Origin item slot
        if ( Hamer_Slot != null) {
            foreach (GameObject onest in Hamer_Slot) {
                Destroy (onest);
            }
        }
        // The new list replaces the old one, so only icons from this call are tracked and
        // destroyed next time.
        Hamer_Slot = new List<GameObject> ();

        int item_Size = 20;
        // Integer division and remainder by five; a count of 0 gives no icons, which is how
        // DetailText_Empty clears the row.
        int tempval_x = Temp_slots / 5;
        int tempval_y = Temp_slots % 5;
        Temp_slots = tempval_x + tempval_y;

        for (int i = 0; i < Temp_slots; i++) {
            GameObject newSlot = Instantiate (Hamer_Prefab);
            newSlot.name = "Hamer";
            newSlot.transform.SetParent (Hamer_Point.transform);

            // Large icons are placed first, while tempval_x is still above zero, then the rest are
            // small.
            if (tempval_x > 0) {
                newSlot.GetComponent<RectTransform> ().localScale = new Vector3 (1.2f, 1.2f, 1);
                newSlot.GetComponent<Image> ().sprite = Hamer_Sprite [1];
                tempval_x--;
                if (Hamer_Max == "") {
                    newSlot.GetComponent<Image> ().sprite = Hamer_Sprite [3];
                }
            }
            else {
                newSlot.GetComponent<RectTransform> ().localScale = new Vector3 (1, 1, 1);
                newSlot.GetComponent<Image> ().sprite = Hamer_Sprite [0];
                if (Hamer_Max == "") {
                    newSlot.GetComponent<Image> ().sprite = Hamer_Sprite [2];
                }
            }
            //Change Item lotate Position
            RectTransform slotRect = newSlot.GetComponent<RectTransform> ();
            // Centres the row on the point with 20-unit spacing using integer maths: five icons
            // sit at −40, −20, 0, 20, 40 and four at −30, −10, 10, 30.
            slotRect.localPosition = new Vector3 (item_Size * (i) - item_Size * Temp_slots / 2 + item_Size / 2, 0);

            Hamer_Slot.Add (newSlot);
        }
    }

    /// <summary>
    /// Called on press; the first step fires on the first frame after this one, and the interval
    /// starts at 0.5 seconds.
    /// </summary>
    public void Material_CombiVolume_Plus_Down ()
    {
        // Added with +=, but the Up methods clear the whole event with null, which also removes
        // any other handler.
        PressBox += Material_CombiVolume_Plus;	
        Press_Rate_Time = Time.timeSinceLevelLoad;
        Press_Rate_Val = 0.5f;
    }

    /// <summary>
    /// Called on release and stops the repeat.
    /// </summary>
    public void Material_CombiVolume_Plus_Up ()
    {
        PressBox = null;
    }

    /// <summary>
    /// Steps the primary slot's value up by one per repeat and shortens the interval each time.
    /// </summary>
    void Material_CombiVolume_Plus ()
    {
        if (Press_Rate_Time < Time.timeSinceLevelLoad) {
            Press_Rate_Time = Time.timeSinceLevelLoad + Press_Rate_Val;
            // The interval drops by 0.05 down to about 0.3, then by 0.025 down to about 0.1, then
            // by 0.0125 until it is no longer above 0.05, after which it stays fixed.
            if (Press_Rate_Val > 0.3f) {
                Press_Rate_Val -= 0.05f;
            } else if (Press_Rate_Val > 0.1f) {
                Press_Rate_Val -= 0.025f;
            } else if (Press_Rate_Val > 0.05f) {
                Press_Rate_Val -= 0.0125f;
            }

            // The value never exceeds 100; SlotDetail_Button is called after each step.
            if (int.Parse (Inventory_Script.allSlots_Primary [0].GetComponent<Inven_Slot> ().Slot_Value) < 100) {
                Inventory_Script.allSlots_Primary [0].GetComponent<Inven_Slot> ().Slot_Value = (int.Parse (Inventory_Script.allSlots_Primary [0].GetComponent<Inven_Slot> ().Slot_Value) + 1).ToString ();
                Inventory_Script.allSlots_Primary [0].GetComponent<Inven_Slot> ().SlotDetail_Button ();
            }
            return;
        }
    }

    /// <summary>
    /// Counterpart of the plus press, with the same 0.5-second starting interval.
    /// </summary>
    public void Material_CombiVolume_Minus_Down ()
    {
        PressBox += Material_CombiVolume_Minus;	
        Press_Rate_Time = Time.timeSinceLevelLoad;
        Press_Rate_Val = 0.5f;
    }

    /// <summary>
    /// Called on release and stops the repeat.
    /// </summary>
    public void Material_CombiVolume_Minus_Up ()
    {
        PressBox = null;
    }

    /// <summary>
    /// Steps the primary slot's value down by one per repeat, with the same accelerating interval
    /// as the plus handler.
    /// </summary>
    void Material_CombiVolume_Minus ()
    {
        if (Press_Rate_Time < Time.timeSinceLevelLoad) {
            Press_Rate_Time = Time.timeSinceLevelLoad + Press_Rate_Val;
            if (Press_Rate_Val > 0.3f) {
                Press_Rate_Val -= 0.05f;
            } else if (Press_Rate_Val > 0.1f) {
                Press_Rate_Val -= 0.025f;
            } else if (Press_Rate_Val > 0.05f) {
                Press_Rate_Val -= 0.0125f;
            }

            // The value never drops below 1.
            if (int.Parse (Inventory_Script.allSlots_Primary [0].GetComponent<Inven_Slot> ().Slot_Value) > 1) {
                Inventory_Script.allSlots_Primary [0].GetComponent<Inven_Slot> ().Slot_Value = (int.Parse (Inventory_Script.allSlots_Primary [0].GetComponent<Inven_Slot> ().Slot_Value) - 1).ToString ();
                Inventory_Script.allSlots_Primary [0].GetComponent<Inven_Slot> ().SlotDetail_Button ();
            }
        }
    }

    /// <summary>
    /// Divides each channel by 255 to give 0–1 values: 255 becomes 1.0 and 120 about 0.47. The
    /// Vector4 is assigned to colour properties through Unity's implicit conversion to Color.
    /// </summary>
    Vector4 hexColor (float r, float g, float b, float a)
    {
        Vector4 vec = new Vector4 (r / 255.0f, g / 255.0f, b / 255.0f, a / 255.0f);
        return vec;
    }
}
