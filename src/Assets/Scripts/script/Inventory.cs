/*
 * Runs an equipment inventory screen with four categories: sword, shield, armor and materials.
 * Each category's slot row is rebuilt from a semicolon-separated record string in PlayerPrefs, and
 * the player can scroll it, swap slots, equip, sell and buy more slots. On top of this sits a
 * smelting workflow. ItemOwn_Check decides from the primary and secondary requirement rows whether
 * the needed items are owned; Smelting_Action consumes them, stores the job under per-type
 * Smelt_<Type>_* keys and keys in a finish time; SmeltTime_OnLine counts down each second, rolls
 * success and writes the result back. PlayerPrefs holds almost all lasting state and is shared
 * with other screens, while allSlots_Base and Current_SlotNum describe only the row on screen.
 * Slot changes are paired with the matching SaveInventory call and a Catagory_* reload, because
 * the category methods rebuild every slot object from the saved string.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using JsonFx.Json;

/// <summary>
/// MonoBehaviour holding the whole inventory and smelting screen. Start fetches AudioSound with
/// GetComponent, so an AudioSource must sit on the same object. Many button handlers play through
/// it, and the inspector references below are dereferenced without null checks.
/// </summary>
public class Inventory : MonoBehaviour
{
    #region Var_Main
    // Icon
    public GameObject BaseInven_Sprite;
    public Sprite SwordCate_Sprite;
    public Sprite ShieldCate_Sprite;
    public Sprite ArmorCate_Sprite;
    public Sprite MaterialsCate_Sprite;

    // Creat Slot
    public int slots_Base;
    /// <summary>
    /// Static, so one value is shared by every Inventory instance and exposed through EmptySlots.
    /// LoadInventory_Entire overwrites it with the emptySlots_&lt;Type&gt; key of the category
    /// being loaded, and SaveInventory writes it back under the key of whatever type it is given.
    /// </summary>
    private static int emptySlots_Base;

    /// <summary>
    /// Width of one base slot in local units. The visible strip spans x from -slotSize*4 +
    /// slotSize/2 to slotSize*4 - slotSize/2, which is -455 to 455 for 130, so it fits eight slots
    /// spaced 130 apart. Every visibility check and scroll step in this class uses these two
    /// bounds.
    /// </summary>
    private int slotSize = 130;
    /// <summary>
    /// Values recorded by ItemOwn_Check for the three Upgrade requirements. Smelting_Action later
    /// averages them with integer division to get the upgraded item's value, e.g. 4, 5 and 6 give
    /// (4+5+6)/3 = 5.
    /// </summary>
    private int[] Upgrade_Value_Array = new int[3];
    /// <summary>
    /// Slot objects of the category on screen; entry i is labelled i+1. The list is replaced
    /// wholesale on every Catagory_* call, so references kept to old entries point at destroyed
    /// objects afterwards.
    /// </summary>
    public List<GameObject> allSlots_Base;
    public List<GameObject> allSlots_Highrank;
    /// <summary>
    /// Primary row holds the item being smelted, with its mode in Slot_Type: Reinforce, Combination
    /// or Upgrade. Secondary row holds up to three required items, and index j there is requirement
    /// j in ItemOwn_Check and Smelting_Action.
    /// </summary>
    public List<GameObject> allSlots_Primary;
    public List<GameObject> allSlots_Secondary;

    /// <summary>
    /// Base prefab builds the four main categories and the Serve prefab the smaller requirement
    /// rows. Both are used through Inven_Slot, an Image on the root and an item image child at
    /// index 1.
    /// </summary>
    public GameObject slotPrefab_Base;
    public GameObject slotPrefab_Serve;

    public Sprite slotSprite_Common;
    public Sprite slotSprite_Rare;
    public Sprite slotSprite_Unique;
    public Sprite slotSprite_Legendary;

    public GameObject Parent_BaseInven;
    public GameObject Parent_Highrank;
    public GameObject Parent_Primary;
    public GameObject Parent_Secondary;

    // Swap
    public Inven_Slot from;
    /// <summary>
    /// Target of a two-click swap whose source is from. from_val and to_val keep the value strings
    /// of the two slots so MoveItem can exchange them together with the item stacks.
    /// </summary>
    public Inven_Slot to;
    public string from_val;
    public string to_val;

    // Smelting
    public GameObject Smelting_Button;

    public Item_Create Item_Create;

    // Icon
    public int Equip_SlotNum;
    /// <summary>
    /// Index in allSlots_Base of the slot most actions apply to: equip, sell, move, replace, and
    /// the item staged for smelting. MoveItem sets it to the swap target; SelectSlot_PosCheck
    /// relies on the slot buttons it triggers.
    /// </summary>
    public int Current_SlotNum;
    /// <summary>
    /// Stored slot index of the running smelt for the category on screen, reloaded from
    /// Smelt_&lt;Type&gt;_Slot on each Catagory_* call.
    /// </summary>
    public int Smelt_SlotNum; // Blacksmith
    private string Current_Type; //Current type

    public GameObject Profile_Obj;

    public GameObject Select_Icon;
    public GameObject Smelt_Icon;
    public GameObject Equipped_Icon;

    public GameObject Move_Icon;
    public Sprite Move_Natural;
    public Sprite Move_Press;
    public GameObject Move_Left_Obj;
    public GameObject Move_Right_Obj;
    /// <summary>
    /// True between the first and second press of the move button. Catagory_* methods and
    /// Sell_Button_Action clear it, and Equip_Point completes a pending swap before placing its
    /// icon.
    /// </summary>
    public bool Move_Bool;
    public GameObject MoveRight_Rock;
    [HideInInspector]
    public ItemDetail ItemDetail;

    // Manufacture
    private bool Smelt_Sec_Equip_Bool;
    /// <summary>
    /// This flag and Smelt_Sec_Equip_Bool above are reset to true at the start of each full
    /// ItemOwn_Check and gate both confirm popups. The equip flag turns false when the equipped
    /// slot would be used as a material. The weight flag turns false when a Combination would push
    /// equipped weight past the limit.
    /// </summary>
    private bool Smelt_Combi_Weight_Bool;

    // Smurring
    private string Smelt_Type;
    public Text Smelt_Time_Text;
    public Image Smelt_Time_Gague;
    public GameObject Smelt_Line;
    public Sprite Smelt_On;
    public Sprite Smelt_Off;

    public Text Smelt_SucPercent_Text;
    public Outline Smelt_SucPercent_Outline;
    public Shadow Smelt_SucPercent_Shadow;
    public GameObject SmeltPlus_Obj;
    public Text Plus_SucPercent_Text;
    public Text Plus_SucDia_Text;

    // Smelted result
    public GameObject Smelt_Result_Popup;
    public GameObject Smelt_Slot;
    public Text Smelt_Result_Text;

    // Accelerate
    public int Accelerate_Value;
    public Text Accelerate_Text;
    public Text Accelerate_Dia_Text;
    public Animator Manufacture_Ani;

    // Smethting timer
    private DateTime Smelt_unbiasedTimer;
    /// <summary>
    /// Start takes one UnbiasedTime reading into both timers. SmeltTime_Check then moves
    /// Smelt_unbiasedTimer forward as Smelt_fixTimer plus Time.timeSinceLevelLoad instead of taking
    /// a new reading.
    /// </summary>
    private DateTime Smelt_fixTimer;

    /// <summary>
    /// Day, hour, minute and second parts of the remaining smelt time, recomputed on each tick for
    /// the countdown label.
    /// </summary>
    private int KTCTime_DD_Post;
    private int KTCTime_HH_Post;
    private int KTCTime_MM_Post;
    private int KTCTime_SS_Post;
    /// <summary>
    /// Remaining seconds of the running smelt. SmeltTime_Check sets it, and each SmeltTime_OnLine
    /// tick decrements it; reaching zero or below finishes the job.
    /// </summary>
    private int KTCTime_SS_Diff;

    /// <summary>
    /// Reciprocal of the total smelt duration, so the gauge fill is 1 - remaining *
    /// KTCTime_Max_Diff and needs no division per tick.
    /// </summary>
    private float KTCTime_Max_Diff;

    // Door_Stri_Script
    public Door_Script Door_Script;

    // Blacksmith
    private int Blacksmith = 0;

    // Popup
    public GameObject Popup_Obj;
    public GameObject YesNo_Popup;
    public GameObject Notice_Popup;
    public Text YesNo_Text;
    public Text Notice_Text;

    // Sound
    private AudioSource AudioSound;

    public AudioClip Entire_Button_Sound;
    public AudioClip Upgrade_Sound;
    public AudioClip Refinement_start_Sound;
    public AudioClip Refinement_end_Sound;
    public AudioClip Card_Get_Sound;

    #endregion Var_Main

    #region EntireFunc
    // Emptny Slots
    public static int EmptySlots
    {
        // Getter and setter map straight onto the static field, so other scripts can read or
        // adjust the free-slot count of the category currently loaded.
        get { return emptySlots_Base; }
        set { emptySlots_Base = value; }
    }

    // Entire Volume Setthing
    private void Awake()
    {
        // Sets the global listener volume from the intro screen's stored integer in Awake, before
        // any Start runs, so sounds played during Start already use it.
        AudioListener.volume = ((float)Intro_Script.Static_Volume_Int);
    }

    /// <summary>
    /// Fetches the audio source, fixes the smelting clock, opens the door transition and labels the
    /// floating icons. It then opens the sword category on the equipped sword slot; Catagory_Sword
    /// treats 0 as no choice, and PlayerPrefs.GetInt returns 0 for a missing key. The Blacksmith
    /// discount is read last, after that first load, because it is only used once a smelt is
    /// started or keyed in.
    /// </summary>
    void Start()
    {
        // Must be assigned before the category load, because the scroll loop in
        // SelectSlot_PosCheck calls MoveRight, which plays a sound.
        AudioSound = GetComponent<AudioSource>();

        // Smethting time set
        Smelt_unbiasedTimer = UnbiasedTime.Instance.Now();
        Smelt_fixTimer = Smelt_unbiasedTimer;

        Door_Script.Door_Open_Method();

        // Move Button setthing
        Move_Bool = false;

        // Text spreate
        Equipped_Icon.transform.GetChild(0).GetComponent<Text>().font = Json_Translation_Script.Return_Font("Dimbo");
        Smelt_Icon.transform.GetChild(0).GetComponent<Text>().font = Json_Translation_Script.Return_Font("Dimbo");
        Move_Icon.transform.GetChild(0).GetComponent<Text>().font = Json_Translation_Script.Return_Font("Dimbo");
        Equipped_Icon.transform.GetChild(0).GetComponent<Text>().text = Json_Translation_Script.Translation_Inven_Base(17);
        Smelt_Icon.transform.GetChild(0).GetComponent<Text>().text = Json_Translation_Script.Translation_Inven_Base(18);
        Move_Icon.transform.GetChild(0).GetComponent<Text>().text = Json_Translation_Script.Translation_Inven_Base(19);

        // Load Inven
        Catagory_Sword(PlayerPrefs.GetInt("Sword_Equip"));

        // Blacksmith
        Blacksmith = PlayerPrefs.GetInt("Blacksmith Value");
    }

    // Escape
    private void Update()
    {
        // Escape, which Unity also reports for the Android back button, is polled every frame and
        // hands control to Door_Script's close method with its target name.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Door_Script.Door_Close_Method("KillTheBoss_Main");
        }
    }
    #endregion EntireFunc

    #region Catagory_All
    // Catagory_Sword
    public void Catagory_Sword(int SlotSlect_Num = 0)
    {
        // Rebuilds the base row from the saved sword records, then selects SlotSlect_Num, or the
        // equipped sword slot when the argument is 0. Slots must exist before selection, and
        // selection must come before SmeltTime_Check and MoveRock_Check read slot positions. The
        // move state is cleared before Equip_Point so Equip_Point does not complete a stale swap.
        // Unlike the other categories it plays no click sound; Start uses it for the first load.
        BaseInven_Sprite.GetComponent<Image>().sprite = SwordCate_Sprite;
        // Passing the old allSlots_Base lets CreatLayOut_Inven destroy the previous category's
        // slot objects before it creates new ones.
        allSlots_Base = LoadInventory_Entire("Inven_Sword", string.Empty, allSlots_Base, slots_Base);

        // Icon Spawn
        Smelt_SlotNum = PlayerPrefs.GetInt("Smelt_Sword_Slot");
        // 0 means no explicit choice. Slot 0 is therefore reached only through the fallback search
        // in SelectSlot_PosCheck or when Sword_Equip itself holds 0.
        if (SlotSlect_Num == 0) { SlotSlect_Num = PlayerPrefs.GetInt("Sword_Equip"); }
        SelectSlot_PosCheck(SlotSlect_Num);
        // Restarts or stops the countdown for the sword job stored in PlayerPrefs, whatever
        // category was shown before.
        SmeltTime_Check("Sword");
        MoveRock_Check();

        // Move Button setthing
        from = null;
        // Switching category abandons any half-made swap; the move icon returns to its normal
        // sprite.
        Move_Bool = false;
        Move_Icon.GetComponent<Image>().sprite = Move_Natural;

        // Runs last so the equipped icon is placed against the final scroll position.
        Equip_Point();
    }

    // Catagory_Shield
    public void Catagory_Shield(int SlotSlect_Num = 0)
    {
        // Same sequence as Catagory_Sword using the Shield keys, preceded by a click sound. 0
        // selects Shield_Equip.
        AudioSound.PlayOneShot(Entire_Button_Sound);

        BaseInven_Sprite.GetComponent<Image>().sprite = ShieldCate_Sprite;
        allSlots_Base = LoadInventory_Entire("Inven_Shield", string.Empty, allSlots_Base, slots_Base);

        // Icon Spawn
        Smelt_SlotNum = PlayerPrefs.GetInt("Smelt_Shield_Slot");
        if (SlotSlect_Num == 0) { SlotSlect_Num = PlayerPrefs.GetInt("Shield_Equip"); }
        SelectSlot_PosCheck(SlotSlect_Num);
        SmeltTime_Check("Shield");
        MoveRock_Check();

        // Move Button setthing
        from = null;
        Move_Bool = false;
        Move_Icon.GetComponent<Image>().sprite = Move_Natural;

        Equip_Point();
    }

    // Catagory_Armor
    public void Catagory_Armor(int SlotSlect_Num = 0)
    {
        // Same sequence as Catagory_Sword using the Armor keys, preceded by a click sound. 0
        // selects Armor_Equip.
        AudioSound.PlayOneShot(Entire_Button_Sound);

        BaseInven_Sprite.GetComponent<Image>().sprite = ArmorCate_Sprite;
        allSlots_Base = LoadInventory_Entire("Inven_Armor", string.Empty, allSlots_Base, slots_Base);

        // Icon Spawn
        Smelt_SlotNum = PlayerPrefs.GetInt("Smelt_Armor_Slot");
        if (SlotSlect_Num == 0) { SlotSlect_Num = PlayerPrefs.GetInt("Armor_Equip"); }
        SelectSlot_PosCheck(SlotSlect_Num);
        SmeltTime_Check("Armor");
        MoveRock_Check();

        // Move Button setthing
        from = null;
        Move_Bool = false;
        Move_Icon.GetComponent<Image>().sprite = Move_Natural;

        Equip_Point();
    }

    // Catagory_Materials
    public void Catagory_Materials(int SlotSlect_Num = 0)
    {
        // Materials have no equipped slot, so SlotSlect_Num 0 goes straight to the search in
        // SelectSlot_PosCheck. When no slot holds anything, the row is shown empty and
        // SmeltTime_Check, MoveRock_Check and Equip_Point are skipped; all three read the current
        // slot or its item.
        AudioSound.PlayOneShot(Entire_Button_Sound);

        BaseInven_Sprite.GetComponent<Image>().sprite = MaterialsCate_Sprite;
        allSlots_Base = LoadInventory_Entire("Inven_Materials", string.Empty, allSlots_Base, slots_Base);

        // Icon Spawn
        Smelt_SlotNum = PlayerPrefs.GetInt("Smelt_Materials_Slot");
        // False only when every slot in the materials row is empty.
        bool PosSet_Check = SelectSlot_PosCheck(SlotSlect_Num);
        if (PosSet_Check)
        {
            SmeltTime_Check("Materials");
            MoveRock_Check();

            // Move Button setthing
            from = null;
            Move_Bool = false;
            Move_Icon.GetComponent<Image>().sprite = Move_Natural;

            Equip_Point();
        }
        else if (!PosSet_Check)
        {
            // Icon Off
            allSlots_Base[0].GetComponent<Inven_Slot>().SlotEmpty_Button();
            // Empty view: slot 0 gets SlotEmpty_Button, the manufacture animator returns to its
            // base state, and every floating icon, arrow and the lock button is hidden.
            Manufacture_Ani.SetBool("Manufacture_Base", true);
            Select_Icon.SetActive(false);
            Smelt_Icon.SetActive(false);
            Equipped_Icon.SetActive(false);
            Move_Icon.SetActive(false);
            Move_Left_Obj.SetActive(false);
            Move_Right_Obj.SetActive(false);
            MoveRight_Rock.SetActive(false);
        }
    }

    // Slot position check
    private bool SelectSlot_PosCheck(int SlotSlect_Num)
    {
        // Selects a non-empty slot and scrolls the row, returning whether anything was selected.
        // Preference order is the requested slot, then the nearest filled slot below it, then the
        // first filled slot from index 0. Example: request 5 with slots 1 and 3 filled and 5 empty
        // selects slot 3. The scroll loops only move right; a freshly built row starts with slot 0
        // at x = -455, so no slot begins left of the strip.
        bool PosSet_Check = false;

        Inven_Slot InvenSlot_Empty = null;
        // SlotSlect_Num must be a valid index into the freshly built row; a saved equip or smelt
        // index beyond the slot count throws here.
        InvenSlot_Empty = allSlots_Base[SlotSlect_Num].GetComponent<Inven_Slot>();

        if (!InvenSlot_Empty.IsEmpty)
        {
            // SlotSelect_Button and SlotDetail_Button on the slot's own Inven_Slot perform the
            // actual selection and the detail display.
            allSlots_Base[SlotSlect_Num].GetComponent<Inven_Slot>().SlotSelect_Button();
            allSlots_Base[SlotSlect_Num].GetComponent<Inven_Slot>().SlotDetail_Button();
            GameObject MoveObject = allSlots_Base[SlotSlect_Num];
            RectTransform MoveRectTransform = MoveObject.GetComponent<RectTransform>();
            // Each MoveRight call shifts every slot left by slotSize. Slot 10, for example, starts
            // at 130*10 - 455 = 845 and needs three shifts to reach 455. MoveRight keeps shifting
            // until the last, rightmost slot reaches 455, so any valid index ends up inside the
            // strip.
            while (-slotSize * 4 + slotSize / 2 > (int)MoveRectTransform.localPosition.x || (int)MoveRectTransform.localPosition.x > slotSize * 4 - slotSize / 2)
            {
                MoveRight();
            }
            PosSet_Check = true;
        }

        // Empty Slot
        if (InvenSlot_Empty.IsEmpty)
        {
            // Walks down from the requested index. PosSet_Check blocks any later match, so the
            // highest filled index below the request wins.
            for (int j = SlotSlect_Num; j >= 0; j--)
            {
                InvenSlot_Empty = allSlots_Base[j].GetComponent<Inven_Slot>();

                if (!InvenSlot_Empty.IsEmpty && PosSet_Check == false)
                {
                    allSlots_Base[j].GetComponent<Inven_Slot>().SlotSelect_Button();
                    allSlots_Base[j].GetComponent<Inven_Slot>().SlotDetail_Button();
                    GameObject MoveObject = allSlots_Base[SlotSlect_Num];
                    RectTransform MoveRectTransform = MoveObject.GetComponent<RectTransform>();
                    while (-slotSize * 4 + slotSize / 2 > (int)MoveRectTransform.localPosition.x || (int)MoveRectTransform.localPosition.x > slotSize * 4 - slotSize / 2)
                    {
                        MoveRight();
                    }
                    PosSet_Check = true;
                }
            }
        }

        // Last resort, reached only when nothing at or below the request is filled: the first
        // filled slot counting up from index 0.
        for (int m = 0; m < allSlots_Base.Count; m++)
        {
            InvenSlot_Empty = allSlots_Base[m].GetComponent<Inven_Slot>();

            if (!InvenSlot_Empty.IsEmpty && PosSet_Check == false)
            {
                allSlots_Base[m].GetComponent<Inven_Slot>().SlotSelect_Button();
                allSlots_Base[m].GetComponent<Inven_Slot>().SlotDetail_Button();
                GameObject MoveObject = allSlots_Base[SlotSlect_Num];
                RectTransform MoveRectTransform = MoveObject.GetComponent<RectTransform>();
                while (-slotSize * 4 + slotSize / 2 > (int)MoveRectTransform.localPosition.x || (int)MoveRectTransform.localPosition.x > slotSize * 4 - slotSize / 2)
                {
                    MoveRight();
                }
                PosSet_Check = true;
            }
        }

        // Catagory_Materials uses a false result to switch to its empty view; the weapon
        // categories ignore the result.
        return PosSet_Check;
    }
    #endregion Catagory_All

    #region Inventory_Load_Slot
    // Inventory load
    public List<GameObject> LoadInventory_Entire(string Inven_Type, string Temp_Content, List<GameObject> Temp_allSlots, int Temp_slots)
    {
        // Builds a slot row and fills it from a record string. For the four base types, the
        // string, slot count and free count come from the content_, slots_ and emptySlots_<Type>
        // keys. They overwrite slots_Base and the static free count, and Temp_Content and
        // Temp_slots are ignored. The three requirement types use the caller's Temp_Content and
        // Temp_slots instead. An unrecognised type builds nothing and parses Temp_Content into the
        // list it was given.
        if (Inven_Type == "Inven_Sword")
        {
            Temp_Content = PlayerPrefs.GetString("content_Sword");
            slots_Base = PlayerPrefs.GetInt("slots_Sword");
            emptySlots_Base = PlayerPrefs.GetInt("emptySlots_Sword");

            // Spacing 130 equals slotSize, which the visibility and scroll checks assume for base
            // rows.
            Temp_allSlots = CreatLayOut_Inven(Inven_Type, slots_Base, 130, Temp_allSlots, slotPrefab_Base, Parent_BaseInven);
        }
        else if (Inven_Type == "Inven_Shield")
        {
            Temp_Content = PlayerPrefs.GetString("content_Shield");
            slots_Base = PlayerPrefs.GetInt("slots_Shield");
            emptySlots_Base = PlayerPrefs.GetInt("emptySlots_Shield");

            Temp_allSlots = CreatLayOut_Inven(Inven_Type, slots_Base, 130, Temp_allSlots, slotPrefab_Base, Parent_BaseInven);
        }
        else if (Inven_Type == "Inven_Armor")
        {
            Temp_Content = PlayerPrefs.GetString("content_Armor");
            slots_Base = PlayerPrefs.GetInt("slots_Armor");
            emptySlots_Base = PlayerPrefs.GetInt("emptySlots_Armor");

            Temp_allSlots = CreatLayOut_Inven(Inven_Type, slots_Base, 130, Temp_allSlots, slotPrefab_Base, Parent_BaseInven);
        }
        else if (Inven_Type == "Inven_Materials")
        {
            Temp_Content = PlayerPrefs.GetString("content_Materials");
            slots_Base = PlayerPrefs.GetInt("slots_Materials");
            emptySlots_Base = PlayerPrefs.GetInt("emptySlots_Materials");

            Temp_allSlots = CreatLayOut_Inven(Inven_Type, slots_Base, 130, Temp_allSlots, slotPrefab_Base, Parent_BaseInven);
        }
        else if (Inven_Type == "Inven_Highrank")
        {
            // Requirement rows use narrower spacing (100, 70 and 80), the smaller Serve prefab and
            // their own parents; the caller supplies their records.
            Temp_allSlots = CreatLayOut_Inven(Inven_Type, Temp_slots, 100, Temp_allSlots, slotPrefab_Serve, Parent_Highrank);
        }
        else if (Inven_Type == "Inven_CombPri")
        {
            Temp_allSlots = CreatLayOut_Inven(Inven_Type, Temp_slots, 70, Temp_allSlots, slotPrefab_Serve, Parent_Primary);
        }
        else if (Inven_Type == "Inven_CombSec")
        {
            Temp_allSlots = CreatLayOut_Inven(Inven_Type, Temp_slots, 80, Temp_allSlots, slotPrefab_Serve, Parent_Secondary);
        }

        string content = Temp_Content;
        // Records have the form slot-Name-Type-Grade-Value, each followed by ';'. Splitting
        // therefore leaves an empty last element, which Length - 1 skips. One record with its
        // trailing ';' splits into two parts and the loop runs once; an empty string splits into
        // one part and the loop runs zero times.
        string[] ParseData = content.Split(';');
        for (int i = 0; i < ParseData.Length - 1; i++)
        {
            string[] mData = ParseData[i].Split('-');
            // slot_num must index the row just built. int.Parse and Enum.Parse throw on any field
            // that is not a number or an enum member, which aborts the rest of the load.
            int slot_num = int.Parse(mData[0]);
            WeaponName name = (WeaponName)Enum.Parse(typeof(WeaponName), mData[1]);
            WeaponType type = (WeaponType)Enum.Parse(typeof(WeaponType), mData[2]);
            WeaponGrade grade = (WeaponGrade)Enum.Parse(typeof(WeaponGrade), mData[3]);
            // Value is kept as text for the slot label and parsed to int for the item two steps
            // later.
            string value = mData[4];

            GameObject WeaponItemIcon = null;
            // Item_Name_Check
            if (type == WeaponType.Sword)
            {
                // A prefab instance per record supplies the Item component. Its Resources path is
                // built from the enum name, so member names must match the prefab names, or
                // Instantiate receives null. Child 1 of the slot is moved, scaled and resized per
                // type so each kind of art fits the frame.
                WeaponItemIcon = Instantiate(Resources.Load<GameObject>("Play_Resources/Item_Prefab/1_Sword_Item/Sword-" + name));
                Temp_allSlots[slot_num].transform.GetChild(1).GetComponent<RectTransform>().localPosition = new Vector3(-13f, 10.5f, 0);
                Temp_allSlots[slot_num].transform.GetChild(1).GetComponent<RectTransform>().localScale = new Vector3(0.5f, 0.5f, 1f);
                Temp_allSlots[slot_num].transform.GetChild(1).GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 256);
                Temp_allSlots[slot_num].transform.GetChild(1).GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 312);
            }
            else if (type == WeaponType.Shield)
            {
                WeaponItemIcon = Instantiate(Resources.Load<GameObject>("Play_Resources/Item_Prefab/2_Shield_Item/Shield-" + name));
                Temp_allSlots[slot_num].transform.GetChild(1).GetComponent<RectTransform>().localPosition = new Vector3(-1.5f, 3f, 0);
                Temp_allSlots[slot_num].transform.GetChild(1).GetComponent<RectTransform>().localScale = new Vector3(0.52f, 0.52f, 1f);
                Temp_allSlots[slot_num].transform.GetChild(1).GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 256);
                Temp_allSlots[slot_num].transform.GetChild(1).GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 312);
            }
            else if (type == WeaponType.Armor)
            {
                WeaponItemIcon = Instantiate(Resources.Load<GameObject>("Play_Resources/Item_Prefab/3_Armor_Item/Armor-" + name));
                Temp_allSlots[slot_num].transform.GetChild(1).GetComponent<RectTransform>().localPosition = new Vector3(0f, 1.5f, 0);
                Temp_allSlots[slot_num].transform.GetChild(1).GetComponent<RectTransform>().localScale = new Vector3(0.47f, 0.47f, 1f);
                Temp_allSlots[slot_num].transform.GetChild(1).GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 256);
                Temp_allSlots[slot_num].transform.GetChild(1).GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 312);
            }
            else if (type == WeaponType.Materials)
            {
                WeaponItemIcon = Instantiate(Resources.Load<GameObject>("Play_Resources/Item_Prefab/4_Materials_Item/Materials-" + name));
                Temp_allSlots[slot_num].transform.GetChild(1).GetComponent<RectTransform>().localPosition = new Vector3(0.8f, 0f, 0);
                Temp_allSlots[slot_num].transform.GetChild(1).GetComponent<RectTransform>().localScale = new Vector3(0.45f, 0.45f, 1f);
                Temp_allSlots[slot_num].transform.GetChild(1).GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 240);
                Temp_allSlots[slot_num].transform.GetChild(1).GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 240);
            }

            // Grade_Check
            if (grade == WeaponGrade.Common)
            {
                // Grade picks the frame sprite and is copied onto the temporary Item before it is
                // added; Etc reuses the common frame.
                Temp_allSlots[slot_num].GetComponent<Image>().sprite = slotSprite_Common;
                WeaponItemIcon.GetComponent<Item>().Grade = WeaponGrade.Common;
            }
            else if (grade == WeaponGrade.Rare)
            {
                Temp_allSlots[slot_num].GetComponent<Image>().sprite = slotSprite_Rare;
                WeaponItemIcon.GetComponent<Item>().Grade = WeaponGrade.Rare;
            }
            else if (grade == WeaponGrade.Unique)
            {
                Temp_allSlots[slot_num].GetComponent<Image>().sprite = slotSprite_Unique;
                WeaponItemIcon.GetComponent<Item>().Grade = WeaponGrade.Unique;
            }
            else if (grade == WeaponGrade.Legendary)
            {
                Temp_allSlots[slot_num].GetComponent<Image>().sprite = slotSprite_Legendary;
                WeaponItemIcon.GetComponent<Item>().Grade = WeaponGrade.Legendary;
            }
            else if (grade == WeaponGrade.Etc)
            {
                Temp_allSlots[slot_num].GetComponent<Image>().sprite = slotSprite_Common;
                WeaponItemIcon.GetComponent<Item>().Grade = WeaponGrade.Etc;
            }

            // The slot receives the temporary instance's Item. The value is then applied both to
            // the item, as an int, and to the slot label, as text.
            Temp_allSlots[slot_num].GetComponent<Inven_Slot>().AddItem(WeaponItemIcon.GetComponent<Item>());

            // Item_Stat_Upgrade
            Temp_allSlots[slot_num].GetComponent<Inven_Slot>().CurrentItem.Item_Value_Keyin(int.Parse(value));
            Temp_allSlots[slot_num].GetComponent<Inven_Slot>().Slot_Value_Keyin(value);

            // Icons
            if (Inven_Type == "Inven_Sword" || Inven_Type == "Inven_Shield" || Inven_Type == "Inven_Armor" || Inven_Type == "Inven_Materials")
            {
                // Owned items in base and high-rank rows show at full colour. Combination
                // requirement rows start dimmed to 150 grey, and ItemOwn_Check turns white those
                // whose requirement is met.
                Temp_allSlots[slot_num].GetComponent<Inven_Slot>().Item_Image.GetComponent<Image>().color = hexColor(255, 255, 255, 255);
            }
            else if (Inven_Type == "Inven_Highrank")
            {
                Temp_allSlots[slot_num].GetComponent<Inven_Slot>().Item_Image.GetComponent<Image>().color = hexColor(255, 255, 255, 255);
            }
            else if (Inven_Type == "Inven_CombPri" || Inven_Type == "Inven_CombSec")
            {
                Temp_allSlots[slot_num].GetComponent<Inven_Slot>().Item_Image.GetComponent<Image>().color = hexColor(150, 150, 150, 255);
            }

            // Store Item
            Destroy(WeaponItemIcon);
        }

        // Callers must store this returned list; the list passed in held the objects that
        // CreatLayOut_Inven destroyed.
        return Temp_allSlots;
    }

    /// <summary>
    /// Destroys the previous slot objects of Temp_allSlots and creates Temp_slots new ones under
    /// Parent_Obj. Base rows are laid out left-aligned from x = -4*size + size/2, high-rank and
    /// primary rows are centred, and the secondary row uses three fixed spots. Every slot starts
    /// with a transparent item image until a record fills it.
    /// </summary>
    public List<GameObject> CreatLayOut_Inven(string Inven_Type, int Temp_slots,int Temp_SlotSize, List<GameObject> Temp_allSlots, GameObject Temp_slotPrefab, GameObject Parent_Obj)
    {
        if (Temp_allSlots != null)
        {
            foreach (GameObject s in Temp_allSlots)
            {
                Destroy(s);
            }
        }

        // A fresh list is returned, so the caller's old list keeps only destroyed objects.
        Temp_allSlots = new List<GameObject>();

        // num_x is the 1-based number shown on base slots. MoveItem converts it back to an index
        // by subtracting 1.
        int num_x = 1;
        int Drt_slotSize = Temp_SlotSize;

        for (int i = 0; i < Temp_slots; i++)
        {
            GameObject newSlot = Instantiate(Temp_slotPrefab);
            newSlot.name = "Slot";
            newSlot.transform.SetParent(Parent_Obj.transform);

            if (Inven_Type == "Inven_Sword" || Inven_Type == "Inven_Shield" || Inven_Type == "Inven_Armor" || Inven_Type == "Inven_Materials")
            {
                newSlot.GetComponent<RectTransform>().localScale = new Vector3(0.85f, 0.85f, 1f);
            }
            else if (Inven_Type == "Inven_Highrank")
            {
                newSlot.GetComponent<RectTransform>().localScale = new Vector3(0.7f, 0.7f, 1f);
            }
            else if (Inven_Type == "Inven_CombPri")
            {
                newSlot.GetComponent<RectTransform>().localScale = new Vector3(0.7f, 0.7f, 1f);
            }
            else if (Inven_Type == "Inven_CombSec")
            {
                // The first secondary slot is drawn larger than the other two.
                if (i == 0)
                {
                    newSlot.GetComponent<RectTransform>().localScale = new Vector3(0.65f, 0.65f, 1f);
                }
                else if (i != 0)
                {
                    newSlot.GetComponent<RectTransform>().localScale = new Vector3(0.55f, 0.55f, 1f);
                }
            }

            // Item_Img
            GameObject Item_Img = newSlot.GetComponent<Inven_Slot>().Item_Image;
            // Transparent until LoadInventory_Entire gives a filled slot its colour.
            Item_Img.GetComponent<Image>().color = hexColor(0, 0, 0, 0);

            RectTransform slotTransform = newSlot.GetComponent<RectTransform>();

            if (Inven_Type == "Inven_Sword" || Inven_Type == "Inven_Shield" || Inven_Type == "Inven_Armor" || Inven_Type == "Inven_Materials")
            {
                // Base slot i sits at x = size*i - 4*size + size/2. With 130, slot 0 is at -455,
                // slot 7 at 455 and slot 8 at 585, just outside the strip.
                slotTransform.localPosition = new Vector3(Drt_slotSize * i - Drt_slotSize * 4 + Drt_slotSize / 2, 0);
            }
            else if (Inven_Type == "Inven_Highrank")
            {
                // Centred row: three slots of 100 give x = 100*i - 150 + 50, i.e. -100, 0 and 100;
                // a single primary slot of 70 lands at 0.
                slotTransform.localPosition = new Vector3(Drt_slotSize * i - (Drt_slotSize * Temp_slots) / 2 + Drt_slotSize / 2, 0);
            }
            else if (Inven_Type == "Inven_CombPri")
            {
                slotTransform.localPosition = new Vector3(Drt_slotSize * i - (Drt_slotSize * Temp_slots) / 2 + Drt_slotSize / 2, 0);
            }
            else if (Inven_Type == "Inven_CombSec")
            {
                if (i == 0)
                {
                    // Secondary layout with size 80: slot 0 at (0, 0), slot 1 at (-80, -8), slot 2
                    // at (80, -8). Indices above 2 keep the prefab's position.
                    slotTransform.localPosition = new Vector3(Drt_slotSize * 1 - Drt_slotSize * 1.5f + Drt_slotSize / 2, 0);
                }
                else if (i == 1)
                {
                    slotTransform.localPosition = new Vector3(Drt_slotSize * 0 - Drt_slotSize * 1.5f + Drt_slotSize / 2, Drt_slotSize * -0.1f);
                }
                else if (i == 2)
                {
                    slotTransform.localPosition = new Vector3(Drt_slotSize * 2 - Drt_slotSize * 1.5f + Drt_slotSize / 2, Drt_slotSize * -0.1f);
                }
            }

            Temp_allSlots.Add(newSlot);

            if (Inven_Type == "Inven_Sword" || Inven_Type == "Inven_Shield" || Inven_Type == "Inven_Armor" || Inven_Type == "Inven_Materials")
            {
                // Slot num set
                Text Slot_num = newSlot.GetComponent<Inven_Slot>().Slot_Num;
                // Label text is the 1-based slot number.
                Slot_num.text = num_x.ToString("N0");

                num_x++;

                // Slot Open Check
                if (slotSize * 4 - slotSize / 2 < (int)slotTransform.localPosition.x || (int)slotTransform.localPosition.x < -slotSize * 4 + slotSize / 2)
                {
                    // Base slots beyond the eight-slot strip start inactive; MoveRight and
                    // MoveLeft reactivate them as they scroll in. The test uses slotSize, which
                    // equals the 130 passed for base rows.
                    newSlot.SetActive(false);
                }
            }
        }

        return Temp_allSlots;
    }
    #endregion Inventory_Load_Slot

    #region Smelt_Posible_Check
    // Item Own Check
    public void ItemOwn_Check(string Temp_Upgarde_Type)
    {
        // Decides whether the player owns everything the staged smelt needs, then updates the
        // panel. Met requirement images turn white, unmet labels turn red, the smelt button and
        // line follow the result, and the success percentage is recomputed. Requirement 0 is
        // matched against the selected base slot; requirements 1 and 2 against other base slots
        // and then the saved materials string. A requirement with no secondary slot counts as met.
        // It also sets both smelt flags and Upgrade_Value_Array, which the confirm popups and
        // Smelting_Action read later.
        GameObject Item_1 = null;
        GameObject Item_2 = null;
        Inven_Slot InvenSlot_Prim = null;
        Inven_Slot InvenSlot_Sec = null;

        // Smealt Off
        if (Temp_Upgarde_Type == string.Empty || allSlots_Secondary.Count == 0)
        {
            // With no mode or no requirement slots, only the primary item is checked. It turns
            // white when a base slot holds the same item state with an equal value, or, for
            // materials, at least the primary's value. The smelt controls stay hidden.
            Smelt_Line.SetActive(false);
            SmeltPlus_Obj.SetActive(false);
            Smelting_Button.SetActive(false);

            Item_1 = allSlots_Primary[0].GetComponent<Inven_Slot>().Item_Image;
            InvenSlot_Prim = allSlots_Primary[0].GetComponent<Inven_Slot>();
            string Sec_Check_Current_State = InvenSlot_Prim.CurrentItem_State();

            for (int i = 0; i < allSlots_Base.Count; i++)
            {
                Inven_Slot InvenSlot_Base = allSlots_Base[i].GetComponent<Inven_Slot>();
                if (!InvenSlot_Base.IsEmpty)
                {
                    string Base_Check_Current_State = InvenSlot_Base.CurrentItem_State();

                    if (Base_Check_Current_State == Sec_Check_Current_State)
                    {
                        // Sell_Item & Not Sell_Item
                        if (InvenSlot_Prim.CurrentItem.Type != WeaponType.Materials && int.Parse(InvenSlot_Base.Slot_Value) == int.Parse(InvenSlot_Prim.Slot_Value))
                        {
                            Item_1.GetComponent<Image>().color = hexColor(255, 255, 255, 255);
                            // Pushing i past Count ends the search at the first match.
                            i = allSlots_Base.Count + 1;
                        }
                        // Sell_Item
                        else if (InvenSlot_Prim.CurrentItem.Type == WeaponType.Materials && int.Parse(InvenSlot_Base.Slot_Value) >= int.Parse(InvenSlot_Prim.Slot_Value))
                        {
                            Item_1.GetComponent<Image>().color = hexColor(255, 255, 255, 255);
                            i = allSlots_Base.Count + 1;
                        }
                    }
                }
            }

            return;
        }

        bool[] Complet_Select = new bool[allSlots_Highrank.Count];
        for (int k = 0; k < allSlots_Highrank.Count; k++) { Complet_Select[k] = false; }
        // Entry j is true once requirement j is met. Requirements without a secondary slot start
        // true, so two secondary slots give false, false, true, and only existing slots can block
        // the smelt.
        bool[] bool_arr_X = new bool[3];
        for (int j = 0; j < 3; j++)
        {
            bool_arr_X[j] = true;
            if (allSlots_Secondary.Count > j) { bool_arr_X[j] = false; }
        }

        Item_1 = allSlots_Primary[0].GetComponent<Inven_Slot>().Item_Image;
        Item_2 = allSlots_Secondary[0].GetComponent<Inven_Slot>().Item_Image;

        // Smealt Line
        Smelt_Sec_Equip_Bool = true;
        // Reset on every full check, so a block from an earlier selection does not carry over.
        Smelt_Combi_Weight_Bool = true;
        for (int k = 0; k < 3; k++) { Upgrade_Value_Array[k] = 0; }

        InvenSlot_Prim = allSlots_Primary[0].GetComponent<Inven_Slot>();
        InvenSlot_Sec = allSlots_Secondary[0].GetComponent<Inven_Slot>();
        string Sec_Nessess_State = InvenSlot_Sec.CurrentItem.Enum_State();

        // Requirement 0 is the selected base slot itself, compared by Enum_State. Reinforce needs
        // an equal value, Combination a value at least the required one, and Upgrade only the
        // matching state.
        if (!InvenSlot_Prim.IsEmpty)
        {
            // First Skill
            Inven_Slot InvenSlot_Base2 = allSlots_Base[Current_SlotNum].GetComponent<Inven_Slot>();
            string Base2_Check_Current_State = InvenSlot_Base2.CurrentItem.Enum_State();
            if (Base2_Check_Current_State == Sec_Nessess_State)
            {
                if (InvenSlot_Prim.Slot_Type == "Reinforce" && int.Parse(InvenSlot_Base2.Slot_Value) == int.Parse(InvenSlot_Sec.Slot_Value))
                {
                    bool_arr_X[0] = true;
                    Item_2.GetComponent<Image>().color = hexColor(255, 255, 255, 255);
                }
                if (InvenSlot_Prim.Slot_Type == "Combination")
                {
                    if (int.Parse(InvenSlot_Base2.Slot_Value) >= int.Parse(InvenSlot_Sec.Slot_Value))
                    {
                        bool_arr_X[0] = true;
                        Item_2.GetComponent<Image>().color = hexColor(255, 255, 255, 255);
                    }

                    // Smelt Weight Over Take
                    int Item_SlWeight = 0;
                    if (InvenSlot_Prim.CurrentItem.Type != WeaponType.Materials) { Item_SlWeight = InvenSlot_Prim.CurrentItem.Weight_Grade_Return(); }
                    // Blocks only when swapping the equipped item's weight for this item's weight
                    // exceeds the limit and the equipped slot index equals the stored smelt slot.
                    // Example: total 30, equipped sword 10, new item 25 gives 45, over a limit of
                    // 40. Materials add 0 weight.
                    if (InvenSlot_Prim.CurrentItem.Type == WeaponType.Sword && (PlayerPrefs.GetInt("KillTheBoss_Current_Weight") - PlayerPrefs.GetInt("KillTheBoss_Sword_Weight") + Item_SlWeight) > PlayerPrefs.GetInt("KillTheBoss_Value_Weight"))
                    {
                        if (PlayerPrefs.GetInt("Sword_Equip") == PlayerPrefs.GetInt("Smelt_Sword_Slot")) { Smelt_Combi_Weight_Bool = false; }
                    }
                    else if (InvenSlot_Prim.CurrentItem.Type == WeaponType.Shield && (PlayerPrefs.GetInt("KillTheBoss_Current_Weight") - PlayerPrefs.GetInt("KillTheBoss_Shield_Weight") + Item_SlWeight) > PlayerPrefs.GetInt("KillTheBoss_Value_Weight"))
                    {
                        if (PlayerPrefs.GetInt("Shield_Equip") == PlayerPrefs.GetInt("Smelt_Shield_Slot")) { Smelt_Combi_Weight_Bool = false; }
                    }
                    else if (InvenSlot_Prim.CurrentItem.Type == WeaponType.Armor && (PlayerPrefs.GetInt("KillTheBoss_Current_Weight") - PlayerPrefs.GetInt("KillTheBoss_Armor_Weight") + Item_SlWeight) > PlayerPrefs.GetInt("KillTheBoss_Value_Weight"))
                    {
                        if (PlayerPrefs.GetInt("Armor_Equip") == PlayerPrefs.GetInt("Smelt_Armor_Slot")) { Smelt_Combi_Weight_Bool = false; }
                    }
                }
                // Upgrade always meets requirement 0. The primary label becomes ?, and the
                // selected slot's value becomes the first of the three values to be averaged.
                if (InvenSlot_Prim.Slot_Type == "Upgrade")
                {
                    bool_arr_X[0] = true;
                    Item_2.GetComponent<Image>().color = hexColor(255, 255, 255, 255);
                    InvenSlot_Prim.Slot_Value_Keyin("?");
                    Upgrade_Value_Array[0] = int.Parse(InvenSlot_Base2.Slot_Value);

                }
            }
        }

        // Requirements 1 and up are met by other base slots. The selected slot is skipped so the
        // staged item cannot also pay for itself. Each base slot meets at most one requirement,
        // because a match jumps j past the end.
        for (int i = 0; i < allSlots_Base.Count; i++)
        {
            if (i == Current_SlotNum) { continue; }

            Inven_Slot InvenSlot_Base = allSlots_Base[i].GetComponent<Inven_Slot>();
            if (!InvenSlot_Base.IsEmpty)
            {
                string Base_Check_Current_State = InvenSlot_Base.CurrentItem_State();
                for (int j = 1; j < allSlots_Secondary.Count; j++)
                {
                    Item_2 = allSlots_Secondary[j].GetComponent<Inven_Slot>().Item_Image;
                    InvenSlot_Sec = allSlots_Secondary[j].GetComponent<Inven_Slot>();
                    Sec_Nessess_State = InvenSlot_Sec.CurrentItem.Enum_State();
                    // Non-Combination modes need the same state and a value at least the required
                    // one. Upgrade also records the matched value at index 1 or 2 for averaging.
                    if (Base_Check_Current_State == Sec_Nessess_State && bool_arr_X[j] == false && InvenSlot_Prim.Slot_Type != "Combination")
                    {
                        // Normal Item Sell Check
                        if (int.Parse(InvenSlot_Base.Slot_Value) >= int.Parse(InvenSlot_Sec.Slot_Value))
                        {
                            Item_2.GetComponent<Image>().color = hexColor(255, 255, 255, 255);

                            // Upgrade_Needs_Chack
                            if (j == 1 && InvenSlot_Prim.Slot_Type == "Upgrade") { Upgrade_Value_Array[1] = int.Parse(InvenSlot_Base.Slot_Value); }
                            else if (j == 2 && InvenSlot_Prim.Slot_Type == "Upgrade") { Upgrade_Value_Array[2] = int.Parse(InvenSlot_Base.Slot_Value); }

                            // Taking the equipped item as a material still counts as met, but it
                            // makes Smelting_Check_Popup show a notice instead of the confirm.
                            if (i == Equip_SlotNum)
                                Smelt_Sec_Equip_Bool = false;

                            bool_arr_X[j] = true;

                            j = allSlots_Secondary.Count + 1;
                        }
                    }
                    // Combination Item Sell Check
                    else if (InvenSlot_Base.CurrentItem.Name == InvenSlot_Sec.CurrentItem.Name && InvenSlot_Base.CurrentItem.Type == InvenSlot_Sec.CurrentItem.Type && (int)InvenSlot_Base.CurrentItem.Grade >= (int)InvenSlot_Sec.CurrentItem.Grade && bool_arr_X[j] == false
                        && InvenSlot_Prim.Slot_Type == "Combination" && int.Parse(InvenSlot_Base.Slot_Value) >= int.Parse(InvenSlot_Sec.Slot_Value))
                    {
                        // Combination branch: needs the same name and type, a grade at least as
                        // high and enough value, and ignores state. It only applies to
                        // requirements not already met.
                        Item_2.GetComponent<Image>().color = hexColor(255, 255, 255, 255);

                        if (i == Equip_SlotNum)
                            Smelt_Sec_Equip_Bool = false;

                        bool_arr_X[j] = true;

                        j = allSlots_Secondary.Count + 1;
                    }
                }
            }
        }

        // Materials Check
        string content = PlayerPrefs.GetString("content_Materials");
        // Saved materials also count. They are read straight from content_Materials, so they are
        // found while another category is shown. Each record meets at most one still-open
        // requirement at index 1 or 2 whose count it equals or exceeds.
        string[] ParseData = content.Split(';');

        for (int i = 0; i < ParseData.Length - 1; i++)
        {
            string[] mData = ParseData[i].Split('-');
            WeaponName name = (WeaponName)Enum.Parse(typeof(WeaponName), mData[1]);
            WeaponType type = (WeaponType)Enum.Parse(typeof(WeaponType), mData[2]);
            string value = mData[4];

            for (int j = 1; j < allSlots_Secondary.Count; j++)
            {
                Item_2 = allSlots_Secondary[j].GetComponent<Inven_Slot>().Item_Image;
                InvenSlot_Sec = allSlots_Secondary[j].GetComponent<Inven_Slot>();

                if (name.ToString() == InvenSlot_Sec.CurrentItem.Name.ToString() && type.ToString() == InvenSlot_Sec.CurrentItem.Type.ToString() && bool_arr_X[j] == false &&
                    (int.Parse(value) >= int.Parse(InvenSlot_Sec.Slot_Value)))
                {
                    Item_2.GetComponent<Image>().color = hexColor(255, 255, 255, 255);
                    bool_arr_X[j] = true;

                    j = allSlots_Secondary.Count + 1;
                }
            }
        }

        // Upgrade level check
        if (InvenSlot_Prim.Slot_Type == "Upgrade")
        {
            // For Upgrade, the three recorded values are written into the secondary labels;
            // unmatched indices show 0 from the reset above. This indexes three secondary slots.
            for (int i = 0; i < 3; i++)
            {
                InvenSlot_Sec = allSlots_Secondary[i].GetComponent<Inven_Slot>();
                InvenSlot_Sec.Slot_Value_Keyin(Upgrade_Value_Array[i].ToString());
            }
        }

        // Last Decission
        if (bool_arr_X[0] == true && bool_arr_X[1] == true && bool_arr_X[2] == true)
        {
            // All requirements met: smelt button and line switch on. The item's base percentage is
            // scaled by mode (×1.15 Reinforce, ×0.9 Combination, ×0.75 Upgrade, unscaled for
            // materials) and truncated to int.
            Smelting_Button.SetActive(true);
            Smelt_Line.SetActive(true);
            Smelt_Line.GetComponent<Image>().sprite = Smelt_On;

            // SucPercentage
            int Suc_Percent_Temp = 0;
            if (InvenSlot_Prim.CurrentItem.Type.ToString() != "Materials")
            {
                // Reinforce
                if (InvenSlot_Prim.Slot_Type == "Reinforce")
                {
                    Suc_Percent_Temp = (int)(InvenSlot_Prim.CurrentItem.Smelt_SuccessPercent() * 1.15f);
                }
                // Combination
                else if (InvenSlot_Prim.Slot_Type == "Combination")
                {
                    Suc_Percent_Temp = (int)(InvenSlot_Prim.CurrentItem.Smelt_SuccessPercent() * 0.9f);
                }
                // Upgrade
                else if (InvenSlot_Prim.Slot_Type == "Upgrade")
                {
                    Suc_Percent_Temp = (int)(InvenSlot_Prim.CurrentItem.Smelt_SuccessPercent() * 0.75f);
                }
            }
            else if (InvenSlot_Prim.CurrentItem.Type.ToString() == "Materials")
            {
                Suc_Percent_Temp = InvenSlot_Prim.CurrentItem.Smelt_SuccessPercent();
            }

            // Skill_8 , Relic , Lia
            Suc_Percent_Temp = (int)(Suc_Percent_Temp * (1f + (PlayerPrefs.GetInt("KillTheBoss_Smething_Value") * 0.01f * 0.01f))) + PlayerPrefs.GetInt("Craftsmanship Value");

            // Shown value is after the stored smelting bonus, counted in hundredths of a percent,
            // plus Craftsmanship Value in whole points. Example: base 60 with Reinforce gives 69;
            // a bonus of 500 makes 69 × 1.05 = 72.45 → 72; adding 3 gives 75.
            Smelt_SucPercent_Text.text = Suc_Percent_Temp.ToString("N0") + "%";
            Smelt_SucPercent_Text.color = hexColor(150, 203, 15, 255);
            Smelt_SucPercent_Outline.effectColor = hexColor(67, 91, 6, 255);
            Smelt_SucPercent_Shadow.effectColor = hexColor(32, 39, 18, 255);

            // Last Hope Check
            if (Suc_Percent_Temp < 65)
            {
                // Below 65%, a paid top-up is offered that brings the chance to exactly 65, at 5
                // Dia per point: 50% shows +15 and 75ea. Smelting_Action later reads the number
                // back from this label.
                SmeltPlus_Obj.SetActive(true);
                int Plus_SucPercent_Temp = 65 - Suc_Percent_Temp;
                Plus_SucPercent_Text.text = "+" + Plus_SucPercent_Temp.ToString();
                Plus_SucDia_Text.text = (Plus_SucPercent_Temp * 5).ToString() + "ea";
            }
            else if (Suc_Percent_Temp >= 65)
            {
                SmeltPlus_Obj.SetActive(false);
            }

            Item_1.GetComponent<Image>().color = hexColor(255, 255, 255, 255);
        }
        else if (bool_arr_X[0] == false || bool_arr_X[1] == false || bool_arr_X[2] == false)
        {
            // Font color set&Reset
            if (bool_arr_X[0] == false && allSlots_Secondary[0] != null)
            {
                // Each unmet requirement slot gets a red label on child 2. Missing indices were
                // preset to true, so the && stops before indexing past the list.
                allSlots_Secondary[0].transform.GetChild(2).GetComponent<Text>().color = hexColor(223, 62, 46, 255);
                allSlots_Secondary[0].transform.GetChild(2).GetComponent<Outline>().effectColor = hexColor(109, 14, 5, 255);
            }
            if (bool_arr_X[1] == false && allSlots_Secondary[1] != null)
            {
                allSlots_Secondary[1].transform.GetChild(2).GetComponent<Text>().color = hexColor(223, 62, 46, 255);
                allSlots_Secondary[1].transform.GetChild(2).GetComponent<Outline>().effectColor = hexColor(109, 14, 5, 255);
            }
            if (bool_arr_X[2] == false && allSlots_Secondary[2] != null)
            {
                allSlots_Secondary[2].transform.GetChild(2).GetComponent<Text>().color = hexColor(223, 62, 46, 255);
                allSlots_Secondary[2].transform.GetChild(2).GetComponent<Outline>().effectColor = hexColor(109, 14, 5, 255);
            }

            // Smelt Off
            Smelting_Button.SetActive(false);
            // Button and top-up offer hide; the line stays visible with the off sprite, and the
            // same percentage is computed and shown in red.
            SmeltPlus_Obj.SetActive(false);
            Smelt_Line.SetActive(true);
            Smelt_Line.GetComponent<Image>().sprite = Smelt_Off;

            // SucPercentage
            int Suc_Percent_Temp = 0;
            if (InvenSlot_Prim.CurrentItem.Type.ToString() != "Materials")
            {
                // Reinforce
                if (InvenSlot_Prim.Slot_Type == "Reinforce")
                {
                    Suc_Percent_Temp = (int)(InvenSlot_Prim.CurrentItem.Smelt_SuccessPercent() * 1.15f);
                }
                // Combination
                else if (InvenSlot_Prim.Slot_Type == "Combination")
                {
                    Suc_Percent_Temp = (int)(InvenSlot_Prim.CurrentItem.Smelt_SuccessPercent() * 0.9f);
                }
                // Upgrade
                else if (InvenSlot_Prim.Slot_Type == "Upgrade")
                {
                    Suc_Percent_Temp = (int)(InvenSlot_Prim.CurrentItem.Smelt_SuccessPercent() * 0.75f);
                }
            }
            else if (InvenSlot_Prim.CurrentItem.Type.ToString() == "Materials")
            {
                Suc_Percent_Temp = InvenSlot_Prim.CurrentItem.Smelt_SuccessPercent();
            }

            // Skill_8 , Relic , Lia
            Suc_Percent_Temp = (int)(Suc_Percent_Temp * (1f + (PlayerPrefs.GetInt("KillTheBoss_Smething_Value") * 0.01f * 0.01f))) + PlayerPrefs.GetInt("Craftsmanship Value");

            Smelt_SucPercent_Text.text = Suc_Percent_Temp.ToString("N0") + "%";
            Smelt_SucPercent_Text.color = hexColor(197, 28, 37, 255);
            Smelt_SucPercent_Outline.effectColor = hexColor(62, 18, 11, 255);
            Smelt_SucPercent_Shadow.effectColor = hexColor(56, 13, 7, 255);
        }
    }
    #endregion Smelt_Posible_Check

    #region Smelt_Start_Result
    // Func Upgrade
    public void Smelting_Check_Popup()
    {
        // Confirm step for a smelt, based on the flags from the last ItemOwn_Check. When both
        // pass, the Yes button (child 1 of the popup) has its runtime listeners cleared and is
        // rebound to Smelting_Action, so handlers from other popups do not fire too. Otherwise a
        // notice explains the block, and the equipped-item reason wins over the weight reason.
        AudioSound.PlayOneShot(Upgrade_Sound);

        if (Smelt_Sec_Equip_Bool && Smelt_Combi_Weight_Bool)
        {
            Popup_Obj.SetActive(true);
            YesNo_Popup.SetActive(true);
            YesNo_Text.font = Json_Translation_Script.Return_Font("Dimbo");
            YesNo_Text.text = Json_Translation_Script.Translation_Inven_Base(20);
            YesNo_Popup.transform.GetChild(1).gameObject.GetComponent<Button>().onClick.RemoveAllListeners();
            YesNo_Popup.transform.GetChild(1).gameObject.GetComponent<Button>().onClick.AddListener(() => { Smelting_Action(string.Empty); });
        }
        else if (!Smelt_Sec_Equip_Bool)
        {
            Popup_Obj.SetActive(true);
            Notice_Popup.SetActive(true);
            Notice_Text.font = Json_Translation_Script.Return_Font("Dimbo");
            Notice_Text.text = Json_Translation_Script.Translation_Inven_Base(28);
        }
        else if (!Smelt_Combi_Weight_Bool)
        {
            Popup_Obj.SetActive(true);
            Notice_Popup.SetActive(true);
            Notice_Text.font = Json_Translation_Script.Return_Font("Dimbo");
            Notice_Text.text = Json_Translation_Script.Translation_Inven_Base(36);
        }
    }

    // Func Plus
    public void Smelting_PlusCheck_Popup()
    {
        // Same confirm step for the top-up path. The rebound Yes handler passes Plus, so
        // Smelting_Action charges Dia for the extra percentage points.
        AudioSound.PlayOneShot(Upgrade_Sound);

        if (Smelt_Sec_Equip_Bool && Smelt_Combi_Weight_Bool)
        {
            Popup_Obj.SetActive(true);
            YesNo_Popup.SetActive(true);
            YesNo_Text.font = Json_Translation_Script.Return_Font("Dimbo");
            YesNo_Text.text = Json_Translation_Script.Translation_Inven_Base(20);
            YesNo_Popup.transform.GetChild(1).gameObject.GetComponent<Button>().onClick.RemoveAllListeners();
            YesNo_Popup.transform.GetChild(1).gameObject.GetComponent<Button>().onClick.AddListener(() => { Smelting_Action("Plus"); });
        }
        else if (!Smelt_Sec_Equip_Bool)
        {
            Popup_Obj.SetActive(true);
            Notice_Popup.SetActive(true);
            Notice_Text.font = Json_Translation_Script.Return_Font("Dimbo");
            Notice_Text.text = Json_Translation_Script.Translation_Inven_Base(28);
        }
        else if (!Smelt_Combi_Weight_Bool)
        {
            Popup_Obj.SetActive(true);
            Notice_Popup.SetActive(true);
            Notice_Text.font = Json_Translation_Script.Return_Font("Dimbo");
            Notice_Text.text = Json_Translation_Script.Translation_Inven_Base(36);
        }
    }

    // Smethting_Action
    private void Smelting_Action(string Temp_String = "")
    {
        // Starts a smelt after confirmation. It charges the optional Dia top-up, checks gold, runs
        // the item's calculation for the mode, and consumes matched base items and saved
        // materials. It then saves and reloads the category and keys in the timer, storing the job
        // under Smelt_<Type>_* keys for SmeltTime_OnLine. The matching mirrors ItemOwn_Check's
        // rules.
        Profile_Panel ProfilePanel = Profile_Obj.GetComponent<Profile_Panel>();
        int Temp_Plus_Dia = 0;

        // Reinforce , Compativle
        if (Temp_String == "Plus")
        {
            int Current_Dia = ProfilePanel.Entire_Dia_Return();
            // Reads the shortfall back from the label by dropping the leading +; +15 gives 15 and
            // costs 75 Dia. Too little Dia shows a notice and returns before anything is charged.
            int Plus_SucPercent_Temp = int.Parse(Plus_SucPercent_Text.text.Substring(1));

            // Enough Dia
            if (Current_Dia >= Plus_SucPercent_Temp * 5)
            {
                Temp_Plus_Dia = Plus_SucPercent_Temp;
            }
            // False Dia
            else if (Current_Dia < Plus_SucPercent_Temp * 5)
            {
                Popup_Obj.SetActive(true);
                Notice_Popup.SetActive(true);
                Notice_Text.font = Json_Translation_Script.Return_Font("Dimbo");
                Notice_Text.text = Json_Translation_Script.Translation_Main_Etc(32);
                return;
            }
        }

        // Gold
        int Current_Gold = ProfilePanel.Entire_Gold_Return();
        Inven_Slot InvenSlot_Prim = allSlots_Primary[0].GetComponent<Inven_Slot>();
        int InvenSlot_Cost = 0;
        // Gold cost depends on the mode, and the next step cuts it by the Blacksmith percent and
        // truncates: cost 1000 with 15 gives 850.
        if (InvenSlot_Prim.Slot_Type == "Reinforce")
        {
            InvenSlot_Cost = InvenSlot_Prim.CurrentItem.Reinforce_Cost_Return();
        }
        else if (InvenSlot_Prim.Slot_Type == "Combination")
        {
            InvenSlot_Cost = InvenSlot_Prim.CurrentItem.Combination_Cost_Return();
        }
        else if (InvenSlot_Prim.Slot_Type == "Upgrade")
        {
            InvenSlot_Cost = InvenSlot_Prim.CurrentItem.Upgrade_Cost_Return();
        }

        // Blacksmith
        InvenSlot_Cost = (int)(InvenSlot_Cost * (1f - (Blacksmith * 0.01f)));

        // Upgrade__Sound
        if (Current_Gold >= InvenSlot_Cost)
        {
            // Dia for the top-up is deducted only after gold has been confirmed as enough.
            if (Temp_String == "Plus") { ProfilePanel.Entire_Dia_Minus(Temp_Plus_Dia * 5); }

            AudioSound.PlayOneShot(Refinement_start_Sound);

            // Smelt_Stat_Step
            if (InvenSlot_Prim.Slot_Type == "Reinforce")
            {
                InvenSlot_Prim.CurrentItem.Reinforce_Caculation();
                PlayerPrefs.SetInt("KillTheBoss_ReinforceNum", PlayerPrefs.GetInt("KillTheBoss_ReinforceNum") + 1);
            }
            else if (InvenSlot_Prim.Slot_Type == "Combination")
            {
                InvenSlot_Prim.CurrentItem.Combination_Caculation();
                PlayerPrefs.SetInt("KillTheBoss_CombinationNum", PlayerPrefs.GetInt("KillTheBoss_CombinationNum") + 1);
            }
            else if (InvenSlot_Prim.Slot_Type == "Upgrade")
            {
                InvenSlot_Prim.CurrentItem.Upgrade_Caculation();
                PlayerPrefs.SetInt("KillTheBoss_UpgradeNum", PlayerPrefs.GetInt("KillTheBoss_UpgradeNum") + 1);
            }

            // Materials_Check
            bool[] bool_arr = new bool[allSlots_Secondary.Count];
            // bool_arr marks requirements consumed in this call. Index 0 becomes true only for a
            // non-material item, and the refund additions below require it.
            for (int j = 0; j < allSlots_Secondary.Count; j++) { bool_arr[j] = false; }
            int ToTal_Item_Num = 0;

            // SMelt_Slot_Save0
            if (!InvenSlot_Prim.IsEmpty)
            {
                Inven_Slot InvenSlot_Base2 = allSlots_Base[Current_SlotNum].GetComponent<Inven_Slot>();
                if (InvenSlot_Base2.CurrentItem.Type.ToString() == "Sword")
                {
                    // Records the smelting slot and starts the refund total at half the gold cost,
                    // e.g. 425 for a cost of 850. The failure text shows this total, and
                    // Smelt_Result_Off pays it out.
                    PlayerPrefs.SetInt("Smelt_Sword_Slot", Current_SlotNum);
                    PlayerPrefs.SetInt("Smelt_Sword_ToTalCost", InvenSlot_Cost / 2);
                }
                else if (InvenSlot_Base2.CurrentItem.Type.ToString() == "Shield")
                {
                    PlayerPrefs.SetInt("Smelt_Shield_Slot", Current_SlotNum);
                    PlayerPrefs.SetInt("Smelt_Shield_ToTalCost", InvenSlot_Cost / 2);
                }
                else if (InvenSlot_Base2.CurrentItem.Type.ToString() == "Armor")
                {
                    PlayerPrefs.SetInt("Smelt_Armor_Slot", Current_SlotNum);
                    PlayerPrefs.SetInt("Smelt_Armor_ToTalCost", InvenSlot_Cost / 2);
                }
                else if (InvenSlot_Base2.CurrentItem.Type.ToString() == "Materials")
                {
                    PlayerPrefs.SetInt("Smelt_Materials_Slot", Current_SlotNum);
                    PlayerPrefs.SetInt("Smelt_Materials_ToTalCost", InvenSlot_Cost / 2);
                }

                // A material primary leaves index 0 open, so its own requirement is taken from
                // content_Materials below.
                if (InvenSlot_Base2.CurrentItem.Type != WeaponType.Materials) { bool_arr[0] = true; }
            }

            // Smelt_Slot_S
            for (int i = 0; i < allSlots_Base.Count; i++)
            {
                // Pops one item from each base slot that meets a requirement and adds that
                // requirement's sell price to the refund total. Material primaries skip this loop.
                if (i == Current_SlotNum) { continue; }

                Inven_Slot InvenSlot_Base = allSlots_Base[i].GetComponent<Inven_Slot>();
                // Materials type sell func passed
                if (!InvenSlot_Base.IsEmpty && InvenSlot_Prim.CurrentItem.Type.ToString() != "Materials")
                {
                    string Sl_Check_Current_State = InvenSlot_Base.CurrentItem.Enum_State();
                    for (int j = 1; j < allSlots_Secondary.Count; j++)
                    {
                        Inven_Slot InvenSlot_Sec = allSlots_Secondary[j].GetComponent<Inven_Slot>();
                        string Sec_Check_Current_State = InvenSlot_Sec.CurrentItem.Enum_State();
                        if (Sl_Check_Current_State == Sec_Check_Current_State && bool_arr[j] == false && InvenSlot_Prim.Slot_Type != "Combination")
                        {
                            // Normal Item Sell Check
                            if (int.Parse(InvenSlot_Base.Slot_Value) >= int.Parse(InvenSlot_Sec.Slot_Value))
                            {
                                if (InvenSlot_Base.CurrentItem.Type.ToString() == "Sword" && bool_arr[0])
                                {
                                    PlayerPrefs.SetInt("Smelt_Sword_ToTalCost", (PlayerPrefs.GetInt("Smelt_Sword_ToTalCost") + InvenSlot_Sec.CurrentItem.Sell_Cost_Return()));
                                }
                                else if (InvenSlot_Base.CurrentItem.Type.ToString() == "Shield" && bool_arr[0])
                                {
                                    PlayerPrefs.SetInt("Smelt_Shield_ToTalCost", (PlayerPrefs.GetInt("Smelt_Shield_ToTalCost") + InvenSlot_Sec.CurrentItem.Sell_Cost_Return()));
                                }
                                else if (InvenSlot_Base.CurrentItem.Type.ToString() == "Armor" && bool_arr[0])
                                {
                                    PlayerPrefs.SetInt("Smelt_Armor_ToTalCost", (PlayerPrefs.GetInt("Smelt_Armor_ToTalCost") + InvenSlot_Sec.CurrentItem.Sell_Cost_Return()));
                                }
                                else if (InvenSlot_Base.CurrentItem.Type.ToString() == "Materials" && bool_arr[0])
                                {
                                    PlayerPrefs.SetInt("Smelt_Materials_ToTalCost", (PlayerPrefs.GetInt("Smelt_Materials_ToTalCost") + InvenSlot_Sec.CurrentItem.Sell_Cost_Return()));
                                }

                                bool_arr[j] = true;
                                ToTal_Item_Num++;

                                j = allSlots_Secondary.Count + 1;

                                // j is pushed past the end before the pop, so each base slot gives
                                // up one item for one requirement.
                                InvenSlot_Base.items.Pop();
                            }
                        }
                        // Combination Item Sell Check
                        else if (InvenSlot_Base.CurrentItem.Name == InvenSlot_Sec.CurrentItem.Name && InvenSlot_Base.CurrentItem.Type == InvenSlot_Sec.CurrentItem.Type
                            && (int)InvenSlot_Base.CurrentItem.Grade >= (int)InvenSlot_Sec.CurrentItem.Grade && bool_arr[j] == false && InvenSlot_Prim.Slot_Type == "Combination"
                            && int.Parse(InvenSlot_Base.Slot_Value) >= int.Parse(InvenSlot_Sec.Slot_Value))
                        {
                            if (InvenSlot_Base.CurrentItem.Type.ToString() == "Sword" && bool_arr[0])
                            {
                                PlayerPrefs.SetInt("Smelt_Sword_ToTalCost", (PlayerPrefs.GetInt("Smelt_Sword_ToTalCost") + InvenSlot_Sec.CurrentItem.Sell_Cost_Return()));
                            }
                            else if (InvenSlot_Base.CurrentItem.Type.ToString() == "Shield" && bool_arr[0])
                            {
                                PlayerPrefs.SetInt("Smelt_Shield_ToTalCost", (PlayerPrefs.GetInt("Smelt_Shield_ToTalCost") + InvenSlot_Sec.CurrentItem.Sell_Cost_Return()));
                            }
                            else if (InvenSlot_Base.CurrentItem.Type.ToString() == "Armor" && bool_arr[0])
                            {
                                PlayerPrefs.SetInt("Smelt_Armor_ToTalCost", (PlayerPrefs.GetInt("Smelt_Armor_ToTalCost") + InvenSlot_Sec.CurrentItem.Sell_Cost_Return()));
                            }
                            else if (InvenSlot_Base.CurrentItem.Type.ToString() == "Materials" && bool_arr[0])
                            {
                                PlayerPrefs.SetInt("Smelt_Materials_ToTalCost", (PlayerPrefs.GetInt("Smelt_Materials_ToTalCost") + InvenSlot_Sec.CurrentItem.Sell_Cost_Return()));
                            }

                            bool_arr[j] = true;
                            ToTal_Item_Num++;

                            j = allSlots_Secondary.Count + 1;

                            InvenSlot_Base.items.Pop();
                        }
                    }
                }
            }

            // Materials_Save
            string content = PlayerPrefs.GetString("content_Materials");
            // Rewrites content_Materials. A record matching an open requirement loses the required
            // count: 7 held and 3 needed saves 4. An exact match drops the record and frees a
            // materials slot. Smaller or unmatched records are copied unchanged. Index 0 is
            // included here.
            string[] ParseData = content.Split(';');
            content = string.Empty;
            for (int i = 0; i < ParseData.Length - 1; i++)
            {
                bool Content_Save_Check = false;

                string[] mData = ParseData[i].Split('-');
                int slot_num = int.Parse(mData[0]);
                WeaponName name = (WeaponName)Enum.Parse(typeof(WeaponName), mData[1]);
                WeaponType type = (WeaponType)Enum.Parse(typeof(WeaponType), mData[2]);
                WeaponGrade grade = (WeaponGrade)Enum.Parse(typeof(WeaponGrade), mData[3]);
                string value = mData[4];

                for (int j = 0; j < allSlots_Secondary.Count; j++)
                {
                    Inven_Slot InvenSlot_Sec = allSlots_Secondary[j].GetComponent<Inven_Slot>();

                    if (name.ToString() == InvenSlot_Sec.CurrentItem.Name.ToString() && type.ToString() == InvenSlot_Sec.CurrentItem.Type.ToString() && bool_arr[j] == false)
                    {
                        // Save
                        if (int.Parse(value) > int.Parse(InvenSlot_Sec.Slot_Value))
                        {
                            content += slot_num.ToString() + "-" + name.ToString() + "-" + type.ToString() + "-" + grade.ToString() + "-" + (int.Parse(value) - int.Parse(InvenSlot_Sec.Slot_Value)).ToString() + ";";
                            bool_arr[j] = true;
                            j = allSlots_Secondary.Count + 1;
                            Content_Save_Check = true;
                        }
                        // Empty
                        else if (int.Parse(value) == int.Parse(InvenSlot_Sec.Slot_Value))
                        {
                            PlayerPrefs.SetInt("emptySlots_Materials", PlayerPrefs.GetInt("emptySlots_Materials") + 1);
                            bool_arr[j] = true;
                            j = allSlots_Secondary.Count + 1;
                            Content_Save_Check = true;
                        }
                    }
                }

                if (!Content_Save_Check)
                {
                    content += slot_num.ToString() + "-" + name.ToString() + "-" + type.ToString() + "-" + grade.ToString() + "-" + value.ToString() + ";";
                }
            }

            PlayerPrefs.SetString("content_Materials", content);

            // Prim_Slot___Inven__Status_Duc
            emptySlots_Base += ToTal_Item_Num;
            // Popped base items free slots. The sword, shield or armor string is saved and
            // reloaded at the smelting slot; materials only reload, since their string was written
            // above.
            if (InvenSlot_Prim.CurrentItem.Type.ToString() == "Sword")
            {
                SaveInventory_Sword();
                Catagory_Sword(PlayerPrefs.GetInt("Smelt_Sword_Slot"));
            }
            else if (InvenSlot_Prim.CurrentItem.Type.ToString() == "Shield")
            {
                SaveInventory_Shield();
                Catagory_Shield(PlayerPrefs.GetInt("Smelt_Shield_Slot"));
            }
            else if (InvenSlot_Prim.CurrentItem.Type.ToString() == "Armor")
            {
                SaveInventory_Armor();
                Catagory_Armor(PlayerPrefs.GetInt("Smelt_Armor_Slot"));
            }
            else if (InvenSlot_Prim.CurrentItem.Type.ToString() == "Materials")
            {
                Catagory_Materials(PlayerPrefs.GetInt("Smelt_Materials_Slot"));
            }

            // Timer work
            if (!InvenSlot_Prim.IsEmpty)
            {
                // InvenSlot_Prim belongs to the primary row, which the reload does not rebuild, so
                // it still describes the staged item. The reload's SmeltTime_Check has just
                // refreshed Smelt_unbiasedTimer, which SmeltTime_Keyin uses as the current time.
                SmeltTime_Keyin(InvenSlot_Prim.CurrentItem.Type.ToString(), InvenSlot_Prim.CurrentItem.SmeltTime_Return(InvenSlot_Prim.Slot_Type));

                // Starting SucPercentage
                int Suc_Percent_Temp = 0;
                if (InvenSlot_Prim.CurrentItem.Type.ToString() != "Materials")
                {
                    // Reinforce
                    if (InvenSlot_Prim.Slot_Type == "Reinforce")
                    {
                        Suc_Percent_Temp = (int)(InvenSlot_Prim.CurrentItem.Smelt_SuccessPercent() * 1.15f);
                    }
                    // Combination
                    else if (InvenSlot_Prim.Slot_Type == "Combination")
                    {
                        Suc_Percent_Temp = (int)(InvenSlot_Prim.CurrentItem.Smelt_SuccessPercent() * 0.9f);
                    }
                    // Upgrade
                    else if (InvenSlot_Prim.Slot_Type == "Upgrade")
                    {
                        Suc_Percent_Temp = (int)(InvenSlot_Prim.CurrentItem.Smelt_SuccessPercent() * 0.75f);
                        // Upgrade's result value is the integer mean of the three recorded values.
                        InvenSlot_Prim.Slot_Value = ((Upgrade_Value_Array[0] + Upgrade_Value_Array[1] + Upgrade_Value_Array[2]) / 3).ToString();
                    }
                }
                else if (InvenSlot_Prim.CurrentItem.Type.ToString() == "Materials" && InvenSlot_Prim.Slot_Type == "Combination")
                {
                    // Material Combinations use ×1.5; any other material mode leaves the base at 0
                    // here.
                    Suc_Percent_Temp = (int)(InvenSlot_Prim.CurrentItem.Smelt_SuccessPercent() * 1.5f);
                }

                // Skill_8 , Relic , Lia
                Suc_Percent_Temp = (int)(Suc_Percent_Temp * (1f + (PlayerPrefs.GetInt("KillTheBoss_Smething_Value") * 0.01f * 0.01f))) + PlayerPrefs.GetInt("Craftsmanship Value") + Temp_Plus_Dia;

                // Slot_Content_Save
                if (InvenSlot_Prim.CurrentItem.Type.ToString() == "Sword")
                {
                    // Saved percentage is the displayed formula plus the Dia top-up points, so a
                    // +15 top-up adds exactly 15. These keys hold everything SmeltTime_OnLine
                    // needs to build the result after the slots have been rebuilt.
                    PlayerPrefs.SetString("Smelt_Sword_Name", InvenSlot_Prim.CurrentItem.Name.ToString());
                    PlayerPrefs.SetString("Smelt_Sword_Type", InvenSlot_Prim.CurrentItem.Type.ToString());
                    PlayerPrefs.SetString("Smelt_Sword_Grade", InvenSlot_Prim.CurrentItem.Grade.ToString());
                    PlayerPrefs.SetString("Smelt_Sword_Value", InvenSlot_Prim.Slot_Value);
                    PlayerPrefs.SetInt("Smelt_Sword_SemltSucPercent", Suc_Percent_Temp);
                }
                else if (InvenSlot_Prim.CurrentItem.Type.ToString() == "Shield")
                {
                    PlayerPrefs.SetString("Smelt_Shield_Name", InvenSlot_Prim.CurrentItem.Name.ToString());
                    PlayerPrefs.SetString("Smelt_Shield_Type", InvenSlot_Prim.CurrentItem.Type.ToString());
                    PlayerPrefs.SetString("Smelt_Shield_Grade", InvenSlot_Prim.CurrentItem.Grade.ToString());
                    PlayerPrefs.SetString("Smelt_Shield_Value", InvenSlot_Prim.Slot_Value);
                    PlayerPrefs.SetInt("Smelt_Shield_SemltSucPercent", Suc_Percent_Temp);
                }
                else if (InvenSlot_Prim.CurrentItem.Type.ToString() == "Armor")
                {
                    PlayerPrefs.SetString("Smelt_Armor_Name", InvenSlot_Prim.CurrentItem.Name.ToString());
                    PlayerPrefs.SetString("Smelt_Armor_Type", InvenSlot_Prim.CurrentItem.Type.ToString());
                    PlayerPrefs.SetString("Smelt_Armor_Grade", InvenSlot_Prim.CurrentItem.Grade.ToString());
                    PlayerPrefs.SetString("Smelt_Armor_Value", InvenSlot_Prim.Slot_Value);
                    PlayerPrefs.SetInt("Smelt_Armor_SemltSucPercent", Suc_Percent_Temp);
                }
                else if (InvenSlot_Prim.CurrentItem.Type.ToString() == "Materials")
                {
                    PlayerPrefs.SetString("Smelt_Materials_Name", InvenSlot_Prim.CurrentItem.Name.ToString());
                    PlayerPrefs.SetString("Smelt_Materials_Type", InvenSlot_Prim.CurrentItem.Type.ToString());
                    PlayerPrefs.SetString("Smelt_Materials_Grade", InvenSlot_Prim.CurrentItem.Grade.ToString());
                    PlayerPrefs.SetString("Smelt_Materials_Value", int.Parse(InvenSlot_Prim.Slot_Value).ToString());
                    // Material jobs save the item's own Smelt_SuccessPercent value, and the count
                    // is re-formatted through int.Parse.
                    PlayerPrefs.SetInt("Smelt_Materials_SemltSucPercent", InvenSlot_Prim.CurrentItem.Smelt_SuccessPercent());
                }
            }
        }
        // No Gold
        else if (Current_Gold < InvenSlot_Cost)
        {
            // Not enough gold: nothing has been charged or consumed at this point, so only a
            // notice appears.
            Popup_Obj.SetActive(true);
            Notice_Popup.SetActive(true);
            Notice_Text.font = Json_Translation_Script.Return_Font("Dimbo");
            Notice_Text.text = Json_Translation_Script.Translation_Inven_Base(21);
        }
    }
    #endregion Smelt_Start_Result

    #region Smelt_Timer
    // Register About Downing Time
    private void SmeltTime_Keyin(string Temp_Type, int Smelting_Time)
    {
        // Converts the current clock into whole seconds since a fixed epoch: days*86400 + h*3600 +
        // m*60 + s.
        int DD_Num = (Smelt_unbiasedTimer - new DateTime(2000, 1, 1)).Days;
        int HH_Num = int.Parse(Smelt_unbiasedTimer.ToString("HH"));
        int MM_Num = int.Parse(Smelt_unbiasedTimer.ToString("mm"));
        int SS_Num = int.Parse(Smelt_unbiasedTimer.ToString("ss"));

        // Blacksmith shortens the duration like the cost: a 600 s job with 10 becomes 540 s,
        // finishing 540 s after now. The finish second and the duration are stored per type.
        Smelting_Time = (int)(Smelting_Time * (1f - (Blacksmith * 0.01f)));
        int Temp_Time = DD_Num * 60 * 60 * 24 + HH_Num * 60 * 60 + MM_Num * 60 + SS_Num + Smelting_Time;

        if (Temp_Type == "Sword")
        {
            PlayerPrefs.SetInt("SmeltTime_Sword", Temp_Time);
            PlayerPrefs.SetFloat("SmeltTotalTime_Sword", Smelting_Time);
        }
        if (Temp_Type == "Shield")
        {
            PlayerPrefs.SetInt("SmeltTime_Shield", Temp_Time);
            PlayerPrefs.SetFloat("SmeltTotalTime_Shield", Smelting_Time);
        }
        if (Temp_Type == "Armor")
        {
            PlayerPrefs.SetInt("SmeltTime_Armor", Temp_Time);
            PlayerPrefs.SetFloat("SmeltTotalTime_Armor", Smelting_Time);
        }
        if (Temp_Type == "Materials")
        {
            PlayerPrefs.SetInt("SmeltTime_Materials", Temp_Time);
            PlayerPrefs.SetFloat("SmeltTotalTime_Materials", Smelting_Time);
        }

        // Closes the manufacture animation, then starts the countdown display for this type at
        // once.
        Manufacture_Ani.SetBool("Manufacture_Close", true);
        SmeltTime_Check(Temp_Type);
    }

    // Smelting Time Start
    private void SmeltTime_Check(string Temp_Type)
    {
        // Shows or restarts the countdown for one category. A stored finish second of 0 means no
        // job. For a running job it places the smelting icon under the stored slot and computes
        // remaining = finish - now. It then runs SmeltTime_OnLine once per second, starting at
        // once. Smelt_Type is set here, so the category checked last is the one a finishing tick
        // completes.
        Smelt_unbiasedTimer = Smelt_fixTimer.AddSeconds(Time.timeSinceLevelLoad);
        // Cancelling first keeps a single repeating tick alive when categories are switched.
        CancelInvoke("SmeltTime_OnLine");
        Smelt_Time_Text.text = string.Empty;

        // Smelt Time
        int Time_Check_Num = 0;
        Smelt_Type = Temp_Type;
        if (Temp_Type == "Sword")
        {
            Time_Check_Num = PlayerPrefs.GetInt("SmeltTime_Sword");
        }
        else if (Temp_Type == "Shield")
        {
            Time_Check_Num = PlayerPrefs.GetInt("SmeltTime_Shield");
        }
        else if (Temp_Type == "Armor")
        {
            Time_Check_Num = PlayerPrefs.GetInt("SmeltTime_Armor");
        }
        else if (Temp_Type == "Materials")
        {
            Time_Check_Num = PlayerPrefs.GetInt("SmeltTime_Materials");
        }

        // Zero is also PlayerPrefs' default for a key never set, so a type that never smelted
        // shows no countdown.
        if (Time_Check_Num != 0)
        {
            // Starts from the current slot and is replaced by the stored smelting slot of the
            // type.
            RectTransform MoveItemRect = allSlots_Base[Current_SlotNum].GetComponent<RectTransform>();

            if (Temp_Type == "Sword")
            {
                MoveItemRect = allSlots_Base[PlayerPrefs.GetInt("Smelt_Sword_Slot")].GetComponent<RectTransform>();
                // Reciprocal of the stored duration for the gauge.
                KTCTime_Max_Diff = 1f / PlayerPrefs.GetFloat("SmeltTotalTime_Sword");
            }
            else if (Temp_Type == "Shield")
            {
                MoveItemRect = allSlots_Base[PlayerPrefs.GetInt("Smelt_Shield_Slot")].GetComponent<RectTransform>();
                KTCTime_Max_Diff = 1f / PlayerPrefs.GetFloat("SmeltTotalTime_Shield");
            }
            else if (Temp_Type == "Armor")
            {
                MoveItemRect = allSlots_Base[PlayerPrefs.GetInt("Smelt_Armor_Slot")].GetComponent<RectTransform>();
                KTCTime_Max_Diff = 1f / PlayerPrefs.GetFloat("SmeltTotalTime_Armor");
            }
            else if (Temp_Type == "Materials")
            {
                MoveItemRect = allSlots_Base[PlayerPrefs.GetInt("Smelt_Materials_Slot")].GetComponent<RectTransform>();
                KTCTime_Max_Diff = 1f / PlayerPrefs.GetFloat("SmeltTotalTime_Materials");
            }

            Manufacture_Ani.SetBool("Manufacture_Ing", true);

            if (-slotSize * 4 + slotSize / 2 <= (int)MoveItemRect.localPosition.x && (int)MoveItemRect.localPosition.x <= slotSize * 4 - slotSize / 2)
            {
                Smelt_Icon.SetActive(true);
            }
            else if (-slotSize * 4 + slotSize / 2 > (int)MoveItemRect.localPosition.x || (int)MoveItemRect.localPosition.x > slotSize * 4 - slotSize / 2)
            {
                Smelt_Icon.SetActive(false);
            }

            Accelerate_Text.font = Json_Translation_Script.Return_Font("Dimbo");
            Accelerate_Text.text = Json_Translation_Script.Translation_Inven_Base(32);

            RectTransform ST_IconObject = Smelt_Icon.GetComponent<RectTransform>();
            ST_IconObject.localPosition = MoveItemRect.localPosition + new Vector3(0, -55, 0);

            int DD_Num = (Smelt_unbiasedTimer - new DateTime(2000, 1, 1)).Days;
            int HH_Num = int.Parse(Smelt_unbiasedTimer.ToString("HH"));
            int MM_Num = int.Parse(Smelt_unbiasedTimer.ToString("mm"));
            int SS_Num = int.Parse(Smelt_unbiasedTimer.ToString("ss"));
            // Remaining seconds. A job that finished while the scene was closed gives a negative
            // value, and the first tick then completes it.
            KTCTime_SS_Diff = Time_Check_Num - (DD_Num * 60 * 60 * 24 + HH_Num * 60 * 60 + MM_Num * 60 + SS_Num);

            int Temp_Original_Time = 0;
            if (Temp_Type == "Sword")
            {
                Temp_Original_Time = (int)PlayerPrefs.GetFloat("SmeltTotalTime_Sword");
            }
            else if (Temp_Type == "Shield")
            {
                Temp_Original_Time = (int)PlayerPrefs.GetFloat("SmeltTotalTime_Shield");
            }
            else if (Temp_Type == "Armor")
            {
                Temp_Original_Time = (int)PlayerPrefs.GetFloat("SmeltTotalTime_Armor");
            }
            else if (Temp_Type == "Materials")
            {
                Temp_Original_Time = (int)PlayerPrefs.GetFloat("SmeltTotalTime_Materials");
            }


            // While the remaining time is over a day and longer than the whole job, the stored
            // finish moves back 86401 s per pass and is saved. Example: a 600 s job with 90000 s
            // left takes one pass to 3599 s. The second condition compares the unchanged
            // KTCTime_SS_Diff, so only the day bound ends the loop.
            bool time_Error_bool = false;
            int KTCTime_SS_Diff_Temp = KTCTime_SS_Diff;
            while (KTCTime_SS_Diff_Temp > 86400 && Temp_Original_Time < KTCTime_SS_Diff)
            {
                Time_Check_Num -= 86401;
                KTCTime_SS_Diff_Temp -= 86401;

                if (!time_Error_bool) { time_Error_bool = true; }
            }

            if (time_Error_bool)
            {
                if (Temp_Type == "Sword")
                {
                    PlayerPrefs.SetInt("SmeltTime_Sword", Time_Check_Num);
                }
                else if (Temp_Type == "Shield")
                {
                    PlayerPrefs.SetInt("SmeltTime_Shield", Time_Check_Num);
                }
                else if (Temp_Type == "Armor")
                {
                    PlayerPrefs.SetInt("SmeltTime_Armor", Time_Check_Num);
                }
                else if (Temp_Type == "Materials")
                {
                    PlayerPrefs.SetInt("SmeltTime_Materials", Time_Check_Num);
                }

                KTCTime_SS_Diff = Time_Check_Num - (DD_Num * 60 * 60 * 24 + HH_Num * 60 * 60 + MM_Num * 60 + SS_Num);
            }

            // First tick runs immediately, then once per second.
            InvokeRepeating("SmeltTime_OnLine", 0f, 1.0f);
        }
        else if (Time_Check_Num == 0)
        {
            // No job: base animation and no smelting icon.
            Manufacture_Ani.SetBool("Manufacture_Base", true);
            Smelt_Icon.SetActive(false);
        }
    }

    // SmethtingTime
    private void SmeltTime_OnLine()
    {
        // One-second tick: formats the remaining time, fills the gauge, prices acceleration and
        // decrements. At 0 or below it completes the job named by Smelt_Type: rolls success,
        // creates the result through Item_Create or leaves the original, and shows the result
        // popup. It also updates counters and total weight, and cancels itself.
        if (KTCTime_SS_Diff >= 86400)
        {
            // Over a day shows days and hours (90061 s gives 01D 01H). Over an hour shows hours
            // and minutes; otherwise minutes and seconds.
            KTCTime_DD_Post = KTCTime_SS_Diff / 86400;
            KTCTime_HH_Post = (KTCTime_SS_Diff % 86400) / 3600;
            Smelt_Time_Text.text = KTCTime_DD_Post.ToString("00") + "D " + KTCTime_HH_Post.ToString("00") + "H";
        }
        else if (KTCTime_SS_Diff >= 3600)
        {
            KTCTime_HH_Post = KTCTime_SS_Diff / 3600;
            KTCTime_MM_Post = (KTCTime_SS_Diff % 3600) / 60;
            Smelt_Time_Text.text = KTCTime_HH_Post.ToString("00") + "H " + KTCTime_MM_Post.ToString("00") + "M";
        }
        else if (KTCTime_SS_Diff < 3600)
        {
            KTCTime_MM_Post = KTCTime_SS_Diff / 60;
            KTCTime_SS_Post = KTCTime_SS_Diff % 60;
            Smelt_Time_Text.text = KTCTime_MM_Post.ToString("00") + "M " + KTCTime_SS_Post.ToString("00") + "S";
        }

        // Fraction done: 135 s left of 540 gives 1 - 0.25 = 0.75.
        Smelt_Time_Gague.fillAmount = 1 - (KTCTime_SS_Diff * KTCTime_Max_Diff);

        // Acceleration costs one Dia per full 300 s left, at least 1: 1000 s costs 3.
        Accelerate_Value = (KTCTime_SS_Diff / 300);
        if (Accelerate_Value <= 0)
        {
            Accelerate_Value = 1;
        }
        Accelerate_Dia_Text.text = Accelerate_Value.ToString() + "EA";

        // Decrement comes after the display, so the label shows the value before this second
        // passes.
        KTCTime_SS_Diff--;

        // The stored finish for the type is reset to 0 below, so later SmeltTime_Check calls show
        // no countdown.
        if (KTCTime_SS_Diff <= 0)
        {
            AudioSound.PlayOneShot(Refinement_end_Sound);

            Manufacture_Ani.SetBool("Manufacture_Open", true);
            Smelt_Icon.SetActive(false);
            Popup_Obj.SetActive(false);

            Inven_Slot InvenSlot_Base = null;
            int SmethtingBaseWeaponNum = 1;
            int ItemSmelted_Num = 0;
            int ItemSmelted_Percrent_Num = 0;
            int SmelthtingSucPercrent = 0;

            if (Smelt_Type == "Sword")
            {
                PlayerPrefs.SetInt("SmeltTime_Sword", 0);
                SmelthtingSucPercrent = PlayerPrefs.GetInt("Smelt_Sword_SemltSucPercent");
            }
            else if (Smelt_Type == "Shield")
            {
                PlayerPrefs.SetInt("SmeltTime_Shield", 0);
                SmelthtingSucPercrent = PlayerPrefs.GetInt("Smelt_Shield_SemltSucPercent");
            }
            else if (Smelt_Type == "Armor")
            {
                PlayerPrefs.SetInt("SmeltTime_Armor", 0);
                SmelthtingSucPercrent = PlayerPrefs.GetInt("Smelt_Armor_SemltSucPercent");
            }
            else if (Smelt_Type == "Materials")
            {
                PlayerPrefs.SetInt("SmeltTime_Materials", 0);
                SmelthtingSucPercrent = PlayerPrefs.GetInt("Smelt_Materials_SemltSucPercent");
                SmethtingBaseWeaponNum = int.Parse(PlayerPrefs.GetString("Smelt_Materials_Value"));
            }
            // The percentage becomes a threshold on a roll from 0 to 9000, never below 100.
            // Example: 75 gives 7500, so 7501 of the 9001 outcomes succeed. Any value of 90 or
            // more always succeeds.
            SmelthtingSucPercrent *= 100;
            if (SmelthtingSucPercrent < 100) { SmelthtingSucPercrent = 100; }

            // Weapons roll once. Material jobs roll once per item in the stored count, and
            // ItemSmelted_Num counts the successes, e.g. 5 items may yield 3.
            for (int i = 0; i < SmethtingBaseWeaponNum; i++)
            {
                if (SmethtingBaseWeaponNum == 1)
                {
                    System.Random random = new System.Random();
                    ItemSmelted_Percrent_Num = random.Next(0, 9001);
                }
                // Materials
                else if (SmethtingBaseWeaponNum != 1)
                {
                    // UnityEngine.Random.Range with ints excludes the upper bound, giving the same
                    // 0–9000 range as System.Random.Next(0, 9001).
                    ItemSmelted_Percrent_Num = UnityEngine.Random.Range(0, 9001);
                }

                if (ItemSmelted_Percrent_Num <= SmelthtingSucPercrent)
                {
                    ItemSmelted_Num++;
                }
            }

            // For materials, a single successful roll is enough to take the success branch.
            if (ItemSmelted_Num > 0)
            {
                Smelt_Slot.transform.GetChild(10).transform.GetChild(1).GetComponent<Text>().text = string.Empty;

                if (Smelt_Type == "Sword")
                {
                    // Success zeroes the refund total, so Smelt_Result_Off pays nothing for this
                    // job.
                    PlayerPrefs.SetInt("Smelt_Sword_ToTalCost", 0);
                    int Blacksmith_SaveNum = PlayerPrefs.GetInt("Smelt_Sword_Slot");

                    // Smelted Item Back
                    InvenSlot_Base = allSlots_Base[Blacksmith_SaveNum].GetComponent<Inven_Slot>();
                    // The original item is popped and the row saved before Item_PlaceEmpty writes
                    // the result into the same content key.
                    InvenSlot_Base.items.Pop();

                    // Inventory Save
                    SaveInventory_Sword();

                    // -1 is the value Smelt_Point treats as no job; the stored free count rises by
                    // one for the popped item.
                    PlayerPrefs.SetInt("Smelt_Sword_Slot", -1);
                    PlayerPrefs.SetInt("emptySlots_Sword", PlayerPrefs.GetInt("emptySlots_Sword") + 1);

                    // Smelt Item Create
                    Item_Create.Item_PlaceEmpty("content_Sword", PlayerPrefs.GetString("Smelt_Sword_Name"), PlayerPrefs.GetString("Smelt_Sword_Type"), PlayerPrefs.GetString("Smelt_Sword_Grade"), PlayerPrefs.GetString("Smelt_Sword_Value"));

                    // Item_PlaceEmpty reports the slot it filled in Creat_SlotNum, and the reload
                    // selects it (0 falls back to the equipped slot).
                    Catagory_Sword(Item_Create.Creat_SlotNum);
                    InvenSlot_Base = allSlots_Base[Item_Create.Creat_SlotNum].GetComponent<Inven_Slot>();

                    // Equip Or UnEquip
                    if (Blacksmith_SaveNum == PlayerPrefs.GetInt("Sword_Equip"))
                    {
                        // If the smelted slot was equipped, the equip moves to the new slot and
                        // its stats are rewritten. Grade index 0–3 runs from Common to Legendary,
                        // and Etc writes no stats.
                        PlayerPrefs.SetInt("Sword_Equip", Item_Create.Creat_SlotNum);

                        PlayerPrefs.SetString("KillTheBoss_Sword_ItemName", InvenSlot_Base.CurrentItem.Name.ToString());
                        if (InvenSlot_Base.CurrentItem.Grade == WeaponGrade.Common)
                        {
                            PlayerPrefs.SetInt("KillTheBoss_Sword_AtkPower", InvenSlot_Base.CurrentItem.Grade_Stat_1[0]);
                            PlayerPrefs.SetInt("KillTheBoss_Sword_AtkSpeed", InvenSlot_Base.CurrentItem.Grade_Stat_2[0]);
                            PlayerPrefs.SetInt("KillTheBoss_Sword_Weight", InvenSlot_Base.CurrentItem.Grade_Weight[0]);
                        }
                        else if (InvenSlot_Base.CurrentItem.Grade == WeaponGrade.Rare)
                        {
                            PlayerPrefs.SetInt("KillTheBoss_Sword_AtkPower", InvenSlot_Base.CurrentItem.Grade_Stat_1[1]);
                            PlayerPrefs.SetInt("KillTheBoss_Sword_AtkSpeed", InvenSlot_Base.CurrentItem.Grade_Stat_2[1]);
                            PlayerPrefs.SetInt("KillTheBoss_Sword_Weight", InvenSlot_Base.CurrentItem.Grade_Weight[1]);
                        }
                        else if (InvenSlot_Base.CurrentItem.Grade == WeaponGrade.Unique)
                        {
                            PlayerPrefs.SetInt("KillTheBoss_Sword_AtkPower", InvenSlot_Base.CurrentItem.Grade_Stat_1[2]);
                            PlayerPrefs.SetInt("KillTheBoss_Sword_AtkSpeed", InvenSlot_Base.CurrentItem.Grade_Stat_2[2]);
                            PlayerPrefs.SetInt("KillTheBoss_Sword_Weight", InvenSlot_Base.CurrentItem.Grade_Weight[2]);
                        }
                        else if (InvenSlot_Base.CurrentItem.Grade == WeaponGrade.Legendary)
                        {
                            PlayerPrefs.SetInt("KillTheBoss_Sword_AtkPower", InvenSlot_Base.CurrentItem.Grade_Stat_1[3]);
                            PlayerPrefs.SetInt("KillTheBoss_Sword_AtkSpeed", InvenSlot_Base.CurrentItem.Grade_Stat_2[3]);
                            PlayerPrefs.SetInt("KillTheBoss_Sword_Weight", InvenSlot_Base.CurrentItem.Grade_Weight[3]);
                        }

                        Equip_Point();
                    }
                }
                else if (Smelt_Type == "Shield")
                {
                    // Shield success follows the sword steps with the Shield keys and stat names.
                    PlayerPrefs.SetInt("Smelt_Shield_ToTalCost", 0);
                    int Blacksmith_SaveNum = PlayerPrefs.GetInt("Smelt_Shield_Slot");

                    // Smelted Item Back
                    InvenSlot_Base = allSlots_Base[Blacksmith_SaveNum].GetComponent<Inven_Slot>();
                    InvenSlot_Base.items.Pop();

                    // Inventory Save
                    SaveInventory_Shield();

                    PlayerPrefs.SetInt("Smelt_Shield_Slot", -1);
                    PlayerPrefs.SetInt("emptySlots_Shield", PlayerPrefs.GetInt("emptySlots_Shield") + 1);

                    // Smelt Item Create
                    Item_Create.Item_PlaceEmpty("content_Shield", PlayerPrefs.GetString("Smelt_Shield_Name"), PlayerPrefs.GetString("Smelt_Shield_Type"), PlayerPrefs.GetString("Smelt_Shield_Grade"), PlayerPrefs.GetString("Smelt_Shield_Value"));

                    Catagory_Shield(Item_Create.Creat_SlotNum);
                    InvenSlot_Base = allSlots_Base[Item_Create.Creat_SlotNum].GetComponent<Inven_Slot>();

                    // Equip Or UnEquip
                    if (Blacksmith_SaveNum == PlayerPrefs.GetInt("Shield_Equip"))
                    {
                        // Equip transfer and grade-indexed stats as for the sword.
                        PlayerPrefs.SetInt("Shield_Equip", Item_Create.Creat_SlotNum);

                        PlayerPrefs.SetString("KillTheBoss_Shield_ItemName", InvenSlot_Base.CurrentItem.Name.ToString());
                        if (InvenSlot_Base.CurrentItem.Grade == WeaponGrade.Common)
                        {
                            PlayerPrefs.SetInt("KillTheBoss_Shield_Shield", InvenSlot_Base.CurrentItem.Grade_Stat_1[0]);
                            PlayerPrefs.SetInt("KillTheBoss_Shield_Repair", InvenSlot_Base.CurrentItem.Grade_Stat_2[0]);
                            PlayerPrefs.SetInt("KillTheBoss_Shield_Weight", InvenSlot_Base.CurrentItem.Grade_Weight[0]);
                        }
                        else if (InvenSlot_Base.CurrentItem.Grade == WeaponGrade.Rare)
                        {
                            PlayerPrefs.SetInt("KillTheBoss_Shield_Shield", InvenSlot_Base.CurrentItem.Grade_Stat_1[1]);
                            PlayerPrefs.SetInt("KillTheBoss_Shield_Repair", InvenSlot_Base.CurrentItem.Grade_Stat_2[1]);
                            PlayerPrefs.SetInt("KillTheBoss_Shield_Weight", InvenSlot_Base.CurrentItem.Grade_Weight[1]);
                        }
                        else if (InvenSlot_Base.CurrentItem.Grade == WeaponGrade.Unique)
                        {
                            PlayerPrefs.SetInt("KillTheBoss_Shield_Shield", InvenSlot_Base.CurrentItem.Grade_Stat_1[2]);
                            PlayerPrefs.SetInt("KillTheBoss_Shield_Repair", InvenSlot_Base.CurrentItem.Grade_Stat_2[2]);
                            PlayerPrefs.SetInt("KillTheBoss_Shield_Weight", InvenSlot_Base.CurrentItem.Grade_Weight[2]);
                        }
                        else if (InvenSlot_Base.CurrentItem.Grade == WeaponGrade.Legendary)
                        {
                            PlayerPrefs.SetInt("KillTheBoss_Shield_Shield", InvenSlot_Base.CurrentItem.Grade_Stat_1[3]);
                            PlayerPrefs.SetInt("KillTheBoss_Shield_Repair", InvenSlot_Base.CurrentItem.Grade_Stat_2[3]);
                            PlayerPrefs.SetInt("KillTheBoss_Shield_Weight", InvenSlot_Base.CurrentItem.Grade_Weight[3]);
                        }

                        Equip_Point();
                    }
                }
                else if (Smelt_Type == "Armor")
                {
                    // Armor success follows the same steps with the Armor keys.
                    PlayerPrefs.SetInt("Smelt_Armor_ToTalCost", 0);
                    int Blacksmith_SaveNum = PlayerPrefs.GetInt("Smelt_Armor_Slot");

                    // Smelted Item Back
                    InvenSlot_Base = allSlots_Base[Blacksmith_SaveNum].GetComponent<Inven_Slot>();
                    InvenSlot_Base.items.Pop();

                    // Inventory Save
                    SaveInventory_Armor();

                    PlayerPrefs.SetInt("Smelt_Armor_Slot", -1);
                    PlayerPrefs.SetInt("emptySlots_Armor", PlayerPrefs.GetInt("emptySlots_Armor") + 1);

                    // Smelt Item Create
                    Item_Create.Item_PlaceEmpty("content_Armor", PlayerPrefs.GetString("Smelt_Armor_Name"), PlayerPrefs.GetString("Smelt_Armor_Type"), PlayerPrefs.GetString("Smelt_Armor_Grade"), PlayerPrefs.GetString("Smelt_Armor_Value"));

                    Catagory_Armor(Item_Create.Creat_SlotNum);
                    InvenSlot_Base = allSlots_Base[Item_Create.Creat_SlotNum].GetComponent<Inven_Slot>();

                    // Equip Or UnEquip
                    if (Blacksmith_SaveNum == PlayerPrefs.GetInt("Armor_Equip"))
                    {
                        // Equip transfer and grade-indexed stats as for the sword.
                        PlayerPrefs.SetInt("Armor_Equip", Item_Create.Creat_SlotNum);

                        PlayerPrefs.SetString("KillTheBoss_Armor_ItemName", InvenSlot_Base.CurrentItem.Name.ToString());
                        if (InvenSlot_Base.CurrentItem.Grade == WeaponGrade.Common)
                        {
                            PlayerPrefs.SetInt("KillTheBoss_Armor_Fitness", InvenSlot_Base.CurrentItem.Grade_Stat_1[0]);
                            PlayerPrefs.SetInt("KillTheBoss_Armor_Defense", InvenSlot_Base.CurrentItem.Grade_Stat_2[0]);
                            PlayerPrefs.SetInt("KillTheBoss_Armor_Weight", InvenSlot_Base.CurrentItem.Grade_Weight[0]);
                        }
                        else if (InvenSlot_Base.CurrentItem.Grade == WeaponGrade.Rare)
                        {
                            PlayerPrefs.SetInt("KillTheBoss_Armor_Fitness", InvenSlot_Base.CurrentItem.Grade_Stat_1[1]);
                            PlayerPrefs.SetInt("KillTheBoss_Armor_Defense", InvenSlot_Base.CurrentItem.Grade_Stat_2[1]);
                            PlayerPrefs.SetInt("KillTheBoss_Armor_Weight", InvenSlot_Base.CurrentItem.Grade_Weight[1]);
                        }
                        else if (InvenSlot_Base.CurrentItem.Grade == WeaponGrade.Unique)
                        {
                            PlayerPrefs.SetInt("KillTheBoss_Armor_Fitness", InvenSlot_Base.CurrentItem.Grade_Stat_1[2]);
                            PlayerPrefs.SetInt("KillTheBoss_Armor_Defense", InvenSlot_Base.CurrentItem.Grade_Stat_2[2]);
                            PlayerPrefs.SetInt("KillTheBoss_Armor_Weight", InvenSlot_Base.CurrentItem.Grade_Weight[2]);
                        }
                        else if (InvenSlot_Base.CurrentItem.Grade == WeaponGrade.Legendary)
                        {
                            PlayerPrefs.SetInt("KillTheBoss_Armor_Fitness", InvenSlot_Base.CurrentItem.Grade_Stat_1[3]);
                            PlayerPrefs.SetInt("KillTheBoss_Armor_Defense", InvenSlot_Base.CurrentItem.Grade_Stat_2[3]);
                            PlayerPrefs.SetInt("KillTheBoss_Armor_Weight", InvenSlot_Base.CurrentItem.Grade_Weight[3]);
                        }

                        Equip_Point();
                    }
                }
                else if (Smelt_Type == "Materials")
                {
                    PlayerPrefs.SetInt("Smelt_Materials_ToTalCost", 0);
                    // Materials keep their slot item. The new record carries the number of
                    // successful rolls as its count.
                    int Blacksmith_SaveNum = PlayerPrefs.GetInt("Smelt_Materials_Slot");

                    // Smelted Item Back
                    InvenSlot_Base = allSlots_Base[Blacksmith_SaveNum].GetComponent<Inven_Slot>();

                    // Slot  Inventory Save
                    PlayerPrefs.SetInt("Smelt_Materials_Slot", -1);
                    // Free count is raised and the smelt slot cleared before the result record is
                    // placed.
                    PlayerPrefs.SetInt("emptySlots_Materials", PlayerPrefs.GetInt("emptySlots_Materials") + 1);

                    // Smelt Item Create
                    Item_Create.Item_PlaceEmpty("content_Materials", PlayerPrefs.GetString("Smelt_Materials_Name"), PlayerPrefs.GetString("Smelt_Materials_Type"), PlayerPrefs.GetString("Smelt_Materials_Grade"), ItemSmelted_Num.ToString());

                    Catagory_Materials(Item_Create.Creat_SlotNum);
                    InvenSlot_Base = allSlots_Base[Item_Create.Creat_SlotNum].GetComponent<Inven_Slot>();
                }

                // Result card shows the newly created item read from its slot after the reload.
                Smelt_Result_Popup.SetActive(true);
                Smelt_Slot.GetComponent<Smelt_Slot>().AddItem(InvenSlot_Base.GetComponent<Inven_Slot>().CurrentItem.GetComponent<Item>());

                if (Smelt_Type != "Materials")
                {
                    // Weapons show the slot value on the card; materials show the success count.
                    Smelt_Slot.GetComponent<Smelt_Slot>().CurrentItem.Item_Value_Keyin(int.Parse(InvenSlot_Base.GetComponent<Inven_Slot>().Slot_Value));
                    Smelt_Slot.GetComponent<Smelt_Slot>().Slot_Value_Keyin(InvenSlot_Base.GetComponent<Inven_Slot>().Slot_Value);
                }
                else if (Smelt_Type == "Materials")
                {
                    Smelt_Slot.GetComponent<Smelt_Slot>().CurrentItem.Item_Value_Keyin(ItemSmelted_Num);
                    Smelt_Slot.GetComponent<Smelt_Slot>().Slot_Value_Keyin(ItemSmelted_Num.ToString());
                }

                Smelt_Result_Text.font = Json_Translation_Script.Return_Font("Code");
                Smelt_Result_Text.text = Json_Translation_Script.Translation_Inven_Base(30);
                Smelt_Result_Text.color = hexColor(160, 211, 71, 255);
            }
            // Smelt_Faild
            else if (ItemSmelted_Num <= 0)
            {
                // Failure: the item was not popped. The refund total appears on the failure label
                // (child 1 of child 10), and the smelt slot is cleared to -1 before the category
                // reloads at that slot.
                Smelt_Slot.transform.GetChild(10).transform.GetChild(1).gameObject.SetActive(true);
                Smelt_Slot.transform.GetChild(10).transform.GetChild(1).GetComponent<Text>().font = Json_Translation_Script.Return_Font("Dimbo");

                if (Smelt_Type == "Sword")
                {
                    Smelt_Slot.transform.GetChild(10).transform.GetChild(1).GetComponent<Text>().text = Json_Translation_Script.Translation_Inven_Base(37) + " : " + PlayerPrefs.GetInt("Smelt_Sword_ToTalCost").ToString()
                        + " " + Json_Translation_Script.Translation_Inven_Base(6);
                    // Slot index is read before being cleared so the reload can still select it.
                    int Blacksmith_SaveNum = PlayerPrefs.GetInt("Smelt_Sword_Slot");
                    PlayerPrefs.SetInt("Smelt_Sword_Slot", -1);
                    Catagory_Sword(Blacksmith_SaveNum);
                    InvenSlot_Base = allSlots_Base[Blacksmith_SaveNum].GetComponent<Inven_Slot>();
                }
                else if (Smelt_Type == "Shield")
                {
                    Smelt_Slot.transform.GetChild(10).transform.GetChild(1).GetComponent<Text>().text = Json_Translation_Script.Translation_Inven_Base(37) + " : " + PlayerPrefs.GetInt("Smelt_Shield_ToTalCost").ToString()
                        + " " + Json_Translation_Script.Translation_Inven_Base(6);
                    int Blacksmith_SaveNum = PlayerPrefs.GetInt("Smelt_Shield_Slot");
                    PlayerPrefs.SetInt("Smelt_Shield_Slot", -1);
                    Catagory_Shield(Blacksmith_SaveNum);
                    InvenSlot_Base = allSlots_Base[Blacksmith_SaveNum].GetComponent<Inven_Slot>();
                }
                else if (Smelt_Type == "Armor")
                {
                    Smelt_Slot.transform.GetChild(10).transform.GetChild(1).GetComponent<Text>().text = Json_Translation_Script.Translation_Inven_Base(37) + " : " + PlayerPrefs.GetInt("Smelt_Armor_ToTalCost").ToString()
                        + " " + Json_Translation_Script.Translation_Inven_Base(6);
                    int Blacksmith_SaveNum = PlayerPrefs.GetInt("Smelt_Armor_Slot");
                    PlayerPrefs.SetInt("Smelt_Armor_Slot", -1);
                    Catagory_Armor(Blacksmith_SaveNum);
                    InvenSlot_Base = allSlots_Base[Blacksmith_SaveNum].GetComponent<Inven_Slot>();
                }
                else if (Smelt_Type == "Materials")
                {
                    Smelt_Slot.transform.GetChild(10).transform.GetChild(1).GetComponent<Text>().text = Json_Translation_Script.Translation_Inven_Base(37) + " : " + PlayerPrefs.GetInt("Smelt_Materials_ToTalCost").ToString()
                        + " " + Json_Translation_Script.Translation_Inven_Base(6);
                    int Blacksmith_SaveNum = PlayerPrefs.GetInt("Smelt_Materials_Slot");
                    PlayerPrefs.SetInt("Smelt_Materials_Slot", -1);
                    Catagory_Materials(Blacksmith_SaveNum);

                    if (!allSlots_Base[Blacksmith_SaveNum].GetComponent<Inven_Slot>().IsEmpty)
                    {
                        // The material slot may have been emptied by consumption. In that case the
                        // code builds a temporary prefab instance from the stored name and grade
                        // just to show the card, then destroys it.
                        InvenSlot_Base = allSlots_Base[Blacksmith_SaveNum].GetComponent<Inven_Slot>();

                        Smelt_Result_Popup.SetActive(true);
                        Smelt_Slot.GetComponent<Smelt_Slot>().AddItem(InvenSlot_Base.GetComponent<Inven_Slot>().CurrentItem.GetComponent<Item>());
                    }
                    else if (allSlots_Base[Blacksmith_SaveNum].GetComponent<Inven_Slot>().IsEmpty)
                    {
                        GameObject WeaponItemIcon = null;
                        WeaponItemIcon = Instantiate(Resources.Load<GameObject>("Play_Resources/Item_Prefab/4_Materials_Item/Materials-" + PlayerPrefs.GetString("Smelt_Materials_Name")));
                        switch (PlayerPrefs.GetString("Smelt_Materials_Grade"))
                        {
                            case "Common": WeaponItemIcon.GetComponent<Item>().Grade = WeaponGrade.Common; break;
                            case "Rare": WeaponItemIcon.GetComponent<Item>().Grade = WeaponGrade.Rare; break;
                            case "Unique": WeaponItemIcon.GetComponent<Item>().Grade = WeaponGrade.Unique; break;
                            case "Legendary": WeaponItemIcon.GetComponent<Item>().Grade = WeaponGrade.Legendary; break;
                            case "Etc": WeaponItemIcon.GetComponent<Item>().Grade = WeaponGrade.Etc; break;
                        }

                        Smelt_Result_Popup.SetActive(true);
                        Smelt_Slot.GetComponent<Smelt_Slot>().AddItem(WeaponItemIcon.GetComponent<Item>());

                        Destroy(WeaponItemIcon);
                    }
                }

                if (Smelt_Type != "Materials")
                {
                    // Failed weapon jobs show the unchanged item and its slot value; failed
                    // material jobs show a count of 0.
                    Smelt_Result_Popup.SetActive(true);
                    Smelt_Slot.GetComponent<Smelt_Slot>().AddItem(InvenSlot_Base.GetComponent<Inven_Slot>().CurrentItem.GetComponent<Item>());
                    Smelt_Slot.GetComponent<Smelt_Slot>().CurrentItem.Item_Value_Keyin(int.Parse(InvenSlot_Base.GetComponent<Inven_Slot>().Slot_Value));
                    Smelt_Slot.GetComponent<Smelt_Slot>().Slot_Value_Keyin(InvenSlot_Base.GetComponent<Inven_Slot>().Slot_Value);
                }
                else if (Smelt_Type == "Materials")
                {
                    Smelt_Slot.GetComponent<Smelt_Slot>().CurrentItem.Item_Value_Keyin(0);
                    Smelt_Slot.GetComponent<Smelt_Slot>().Slot_Value_Keyin("0");
                }

                Smelt_Result_Text.font = Json_Translation_Script.Return_Font("Code");
                Smelt_Result_Text.text = Json_Translation_Script.Translation_Inven_Base(31);
                Smelt_Result_Text.color = hexColor(202, 56, 41, 255);
            }

            // Living_8
            PlayerPrefs.SetInt("KillTheBoss_Living_0", PlayerPrefs.GetInt("KillTheBoss_Living_0") + 1);
            // Completion counters rise on both success and failure.
            PlayerPrefs.SetInt("KillTheBoss_Living_3", PlayerPrefs.GetInt("KillTheBoss_Living_3") + 1);

            // Current_Weight_Total_Upgrade
            PlayerPrefs.SetInt("KillTheBoss_Current_Weight",
                PlayerPrefs.GetInt("KillTheBoss_Sword_Weight") + PlayerPrefs.GetInt("KillTheBoss_Shield_Weight") +
                PlayerPrefs.GetInt("KillTheBoss_Armor_Weight"));

            // Stat_Check
            Profile_Panel ProfilePanel = Profile_Obj.GetComponent<Profile_Panel>();
            // The profile refreshes after the total weight has been recomputed from the three
            // equipped weights, in case the equip moved. The repeating tick is cancelled right
            // after.
            ProfilePanel.Profile_Stat_Post();

            // Timer Cancel
            CancelInvoke("SmeltTime_OnLine");
        }
    }
    #endregion Smelt_Timer

    #region Smelt_Result
    /// <summary>
    /// Closes the result card. It refreshes the profile and pays out the refund total of the card's
    /// item type when non-zero; after a success that total has already been set to 0.
    /// </summary>
    public void Smelt_Result_Off()
    {
        AudioSound.PlayOneShot(Card_Get_Sound);

        Profile_Panel ProfilePanel = Profile_Obj.GetComponent<Profile_Panel>();
        ProfilePanel.Profile_Stat_Post();

        if (Smelt_Slot.GetComponent<Smelt_Slot>().CurrentItem.Type.ToString() == "Sword")
        {
            if (PlayerPrefs.GetInt("Smelt_Sword_ToTalCost") != 0) { ProfilePanel.Entire_Gold_Plus(PlayerPrefs.GetInt("Smelt_Sword_ToTalCost")); }
        }
        else if (Smelt_Slot.GetComponent<Smelt_Slot>().CurrentItem.Type.ToString() == "Shield")
        {
            if (PlayerPrefs.GetInt("Smelt_Shield_ToTalCost") != 0) { ProfilePanel.Entire_Gold_Plus(PlayerPrefs.GetInt("Smelt_Shield_ToTalCost")); }
        }
        else if (Smelt_Slot.GetComponent<Smelt_Slot>().CurrentItem.Type.ToString() == "Armor")
        {
            if (PlayerPrefs.GetInt("Smelt_Armor_ToTalCost") != 0) { ProfilePanel.Entire_Gold_Plus(PlayerPrefs.GetInt("Smelt_Armor_ToTalCost")); }
        }
        else if (Smelt_Slot.GetComponent<Smelt_Slot>().CurrentItem.Type.ToString() == "Materials")
        {
            if (PlayerPrefs.GetInt("Smelt_Materials_ToTalCost") != 0) { ProfilePanel.Entire_Gold_Plus(PlayerPrefs.GetInt("Smelt_Materials_ToTalCost")); }
        }

        // Reset
        Smelt_Slot.transform.GetChild(10).transform.GetChild(1).gameObject.SetActive(false);
        // Failure label and popup are hidden so the next result starts clean.
        Smelt_Result_Popup.SetActive(false);
    }

    // Accelerate Smethting
    public void Accelerate_Smelt_Popup()
    {
        // Yes button is cleared and rebound to the purchase, dropping handlers left by other
        // popups.
        Popup_Obj.SetActive(true);
        YesNo_Popup.SetActive(true);
        YesNo_Text.font = Json_Translation_Script.Return_Font("Dimbo");
        YesNo_Text.text = Json_Translation_Script.Translation_Inven_Base(29);
        YesNo_Popup.transform.GetChild(1).gameObject.GetComponent<Button>().onClick.RemoveAllListeners();
        YesNo_Popup.transform.GetChild(1).gameObject.GetComponent<Button>().onClick.AddListener(Accelerate_Smelt_Purchase);
    }

    /// <summary>
    /// Charges Accelerate_Value, the price set by the most recent tick.
    /// </summary>
    private void Accelerate_Smelt_Purchase()
    {
        Profile_Panel ProfilePanel = Profile_Obj.GetComponent<Profile_Panel>();
        int Current_Dia = ProfilePanel.Entire_Dia_Return();

        // Enough Dia: the repeating tick is stopped so the manual call below is the only one.
        if (Current_Dia >= Accelerate_Value)
        {
            ProfilePanel.Entire_Dia_Minus(Accelerate_Value);

            CancelInvoke("SmeltTime_OnLine");

            // Remaining time is zeroed and one tick is run by hand; its decrement takes the value
            // below zero, so the job completes immediately.
            KTCTime_SS_Diff = 0;
            SmeltTime_OnLine();

            PlayerPrefs.SetInt("KillTheBoss_SPEND_CumulativeDIA", PlayerPrefs.GetInt("KillTheBoss_SPEND_CumulativeDIA") + Accelerate_Value);
        }
        else if (Current_Dia < Accelerate_Value)
        {
            Popup_Obj.SetActive(true);
            Notice_Popup.SetActive(true);
            Notice_Text.font = Json_Translation_Script.Return_Font("Dimbo");
            Notice_Text.text = Json_Translation_Script.Translation_Inven_Base(24);
        }
    }
    #endregion Smelt_Result

    #region InventorySave
    // Inven Save
    public void SaveInventory_Sword()
    {
        SaveInventory("Inven_Sword");
    }

    public void SaveInventory_Shield()
    {
        SaveInventory("Inven_Shield");
    }

    public void SaveInventory_Armor()
    {
        SaveInventory("Inven_Armor");
    }

    public void SaveInventory_Materials()
    {
        SaveInventory("Inven_Materials");
    }

    /// <summary>
    /// Serialises whatever row is loaded in allSlots_Base as index-Name-Type-Grade-Value; records,
    /// the format LoadInventory_Entire parses. It stores the string with slots_Base and the static
    /// free count under the keys of Inven_Type. Callers must pass the type of the loaded row; any
    /// other type gets this row's string.
    /// </summary>
    public void SaveInventory(string Inven_Type)
    {
        string content = string.Empty;

        // Empty slots produce no record, so gaps in the row are kept through the stored index.
        for (int i = 0; i < allSlots_Base.Count; i++)
        {
            Inven_Slot slotScript = allSlots_Base[i].GetComponent<Inven_Slot>();
            if (!slotScript.IsEmpty)
            {
                content += i.ToString() + "-" + slotScript.CurrentItem.Name.ToString() + "-" + slotScript.CurrentItem.Type.ToString() + "-" + slotScript.CurrentItem.Grade.ToString() + "-" + slotScript.Slot_Value + ";";
            }
        }

        // An unrecognised type builds the string but stores nothing.
        if (Inven_Type == "Inven_Sword")
        {
            PlayerPrefs.SetString("content_Sword", content);
            PlayerPrefs.SetInt("slots_Sword", slots_Base);
            PlayerPrefs.SetInt("emptySlots_Sword", emptySlots_Base);
        }
        else if (Inven_Type == "Inven_Shield")
        {
            PlayerPrefs.SetString("content_Shield", content);
            PlayerPrefs.SetInt("slots_Shield", slots_Base);
            PlayerPrefs.SetInt("emptySlots_Shield", emptySlots_Base);
        }
        else if (Inven_Type == "Inven_Armor")
        {
            PlayerPrefs.SetString("content_Armor", content);
            PlayerPrefs.SetInt("slots_Armor", slots_Base);
            PlayerPrefs.SetInt("emptySlots_Armor", emptySlots_Base);
        }
        else if (Inven_Type == "Inven_Materials")
        {
            PlayerPrefs.SetString("content_Materials", content);
            PlayerPrefs.SetInt("slots_Materials", slots_Base);
            PlayerPrefs.SetInt("emptySlots_Materials", emptySlots_Base);
        }
    }
    #endregion InventorySave

    #region Button
    // Swap
    public void MoveItem(GameObject clicked)
    {
        // Two-click swap of base slots. While from is null, a call on a non-empty slot takes it as
        // source and dims it; the next call takes the target. The target then receives the
        // source's items and value, and the source receives the target's old items or is cleared.
        // The target becomes the current slot, and the category of the moved item is saved.
        if (from == null)
        {
            // A click on an empty slot while no source is chosen does nothing.
            if (!clicked.GetComponent<Inven_Slot>().IsEmpty)
            {
                from = clicked.GetComponent<Inven_Slot>();
                from_val = from.Slot_Value;
                from.Item_Image.GetComponent<Image>().color = hexColor(100, 100, 100, 255);
            }
        }
        else if (to == null)
        {
            to = clicked.GetComponent<Inven_Slot>();
            to_val = to.Slot_Value;
        }

        // Runs on the call that supplies the second slot.
        if (to != null && from != null)
        {
            // A new stack holding the target's items is built before AddItems replaces them.
            Stack<Item> tempamt1 = new Stack<Item>(to.Items);
            to.AddItems(from.Items);
            to.GetComponent<Inven_Slot>().Slot_Value_Keyin(from_val);

            // Grade_Set
            if (to.CurrentItem.Grade == WeaponGrade.Common)
            {
                // Slot_Num text is 1-based, so subtracting 1 gives the index in allSlots_Base.
                allSlots_Base[int.Parse(to.Slot_Num.text) - 1].GetComponent<Image>().sprite = slotSprite_Common;
            }
            else if (to.CurrentItem.Grade == WeaponGrade.Rare)
            {
                allSlots_Base[int.Parse(to.Slot_Num.text) - 1].GetComponent<Image>().sprite = slotSprite_Rare;
            }
            else if (to.CurrentItem.Grade == WeaponGrade.Unique)
            {
                allSlots_Base[int.Parse(to.Slot_Num.text) - 1].GetComponent<Image>().sprite = slotSprite_Unique;
            }
            else if (to.CurrentItem.Grade == WeaponGrade.Legendary)
            {
                allSlots_Base[int.Parse(to.Slot_Num.text) - 1].GetComponent<Image>().sprite = slotSprite_Legendary;
            }

            to.Item_Image.GetComponent<Image>().color = hexColor(255, 255, 255, 255);

            // Type_Check
            if (to.CurrentItem.Type == WeaponType.Sword)
            {
                allSlots_Base[int.Parse(to.Slot_Num.text) - 1].transform.FindChild("ItemImage").GetComponent<RectTransform>().localPosition = new Vector3(-19.6f, 8.3f, 0);
                allSlots_Base[int.Parse(to.Slot_Num.text) - 1].transform.FindChild("ItemImage").GetComponent<RectTransform>().localScale = new Vector3(0.48f, 0.48f, 1f);
                allSlots_Base[int.Parse(to.Slot_Num.text) - 1].transform.FindChild("ItemImage").GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 256);
                allSlots_Base[int.Parse(to.Slot_Num.text) - 1].transform.FindChild("ItemImage").GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 312);
            }
            else if (to.CurrentItem.Type == WeaponType.Shield)
            {
                allSlots_Base[int.Parse(to.Slot_Num.text) - 1].transform.FindChild("ItemImage").GetComponent<RectTransform>().localPosition = new Vector3(-3f, -3f, 0);
                allSlots_Base[int.Parse(to.Slot_Num.text) - 1].transform.FindChild("ItemImage").GetComponent<RectTransform>().localScale = new Vector3(0.5f, 0.5f, 1f);
                allSlots_Base[int.Parse(to.Slot_Num.text) - 1].transform.FindChild("ItemImage").GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 256);
                allSlots_Base[int.Parse(to.Slot_Num.text) - 1].transform.FindChild("ItemImage").GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 312);
            }
            else if (to.CurrentItem.Type == WeaponType.Armor)
            {
                allSlots_Base[int.Parse(to.Slot_Num.text) - 1].transform.FindChild("ItemImage").GetComponent<RectTransform>().localPosition = new Vector3(0f, 0f, 0);
                allSlots_Base[int.Parse(to.Slot_Num.text) - 1].transform.FindChild("ItemImage").GetComponent<RectTransform>().localScale = new Vector3(0.48f, 0.48f, 1f);
                allSlots_Base[int.Parse(to.Slot_Num.text) - 1].transform.FindChild("ItemImage").GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 256);
                allSlots_Base[int.Parse(to.Slot_Num.text) - 1].transform.FindChild("ItemImage").GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 312);
            }
            else if (to.CurrentItem.Type == WeaponType.Materials)
            {
                allSlots_Base[int.Parse(to.Slot_Num.text) - 1].transform.FindChild("ItemImage").GetComponent<RectTransform>().localPosition = new Vector3(0.8f, 0f, 0);
                allSlots_Base[int.Parse(to.Slot_Num.text) - 1].transform.FindChild("ItemImage").localScale = new Vector3(0.45f, 0.45f, 1f);
                allSlots_Base[int.Parse(to.Slot_Num.text) - 1].transform.FindChild("ItemImage").GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 240);
                allSlots_Base[int.Parse(to.Slot_Num.text) - 1].transform.FindChild("ItemImage").GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 240);
            }

            // Empty target: the source becomes an empty slot with value 0, a transparent image and
            // the common frame.
            if (tempamt1.Count == 0)
            {
                from.ClearSlot();
                from.GetComponent<Inven_Slot>().Slot_Value_Keyin("0");

                // Icon ref
                from.Item_Image.GetComponent<Image>().color = hexColor(0, 0, 0, 0);
                allSlots_Base[int.Parse(from.Slot_Num.text) - 1].GetComponent<Image>().sprite = slotSprite_Common;
            }
            else
            {
                // Occupied target: its old items and value go back into the source, which is
                // redrawn at full colour.
                from.AddItems(tempamt1);
                from.GetComponent<Inven_Slot>().Slot_Value_Keyin(to_val);
                from.Item_Image.GetComponent<Image>().color = hexColor(255, 255, 255, 255);

                //Grade_Set
                if (from.CurrentItem.Grade == WeaponGrade.Common)
                {
                    allSlots_Base[int.Parse(from.Slot_Num.text) - 1].GetComponent<Image>().sprite = slotSprite_Common;
                }
                else if (from.CurrentItem.Grade == WeaponGrade.Rare)
                {
                    allSlots_Base[int.Parse(from.Slot_Num.text) - 1].GetComponent<Image>().sprite = slotSprite_Rare;
                }
                else if (from.CurrentItem.Grade == WeaponGrade.Unique)
                {
                    allSlots_Base[int.Parse(from.Slot_Num.text) - 1].GetComponent<Image>().sprite = slotSprite_Unique;
                }
                else if (from.CurrentItem.Grade == WeaponGrade.Legendary)
                {
                    allSlots_Base[int.Parse(from.Slot_Num.text) - 1].GetComponent<Image>().sprite = slotSprite_Legendary;
                }
            }

            // Set to inven index
            Current_SlotNum = int.Parse(to.Slot_Num.text) - 1;

            // Icons follow the target, which is now Current_SlotNum.
            Select_Point();

            // Inven_Save
            if (to.items.Peek().Type == WeaponType.Sword)
            {
                SaveInventory_Sword();
            }
            else if (to.items.Peek().Type == WeaponType.Shield)
            {
                SaveInventory_Shield();
            }
            else if (to.items.Peek().Type == WeaponType.Armor)
            {
                SaveInventory_Armor();
            }
            else if (to.items.Peek().Type == WeaponType.Materials)
            {
                SaveInventory_Materials();
            }

            // No more Swap
            to = null;
            // Clearing both ends means the next click starts a new swap.
            from = null;
        }
    }

    // Inventory Menu
    public void Move_Equipped()
    {
        // Shows a notice popup only; no slot is changed.
        Popup_Obj.SetActive(true);
        Notice_Popup.SetActive(true);
        Notice_Text.font = Json_Translation_Script.Return_Font("Dimbo");
        Notice_Text.text = Json_Translation_Script.Translation_Inven_Base(22);
    }

    /// <summary>
    /// Shows the scroll arrows and the lock button that sells three more slots. The lock appears
    /// only when the last slot sits at x = 455, i.e. the row is scrolled fully right; a row of
    /// exactly eight shows it from the start. Its click opens the purchase popup for weapon
    /// categories and does nothing for materials.
    /// </summary>
    public void MoveRock_Check()
    {
        Move_Left_Obj.SetActive(true);
        Move_Right_Obj.SetActive(true);
        // The last slot is the rightmost, so its position decides whether the row can scroll
        // further.
        int MoveItemIndex = allSlots_Base.Count - 1;
        GameObject MoveObject = allSlots_Base[MoveItemIndex];
        RectTransform MoveRectTransform = MoveObject.GetComponent<RectTransform>();
        if ((int)MoveRectTransform.localPosition.x != (int)slotSize * 4 - slotSize / 2)
        {
            MoveRight_Rock.SetActive(false);
        }
        if ((int)MoveRectTransform.localPosition.x == (int)slotSize * 4 - slotSize / 2)
        {
            MoveRight_Rock.SetActive(true);

            // Reads the current slot's item, so the current slot must be filled here.
            if (allSlots_Base[Current_SlotNum].GetComponent<Inven_Slot>().CurrentItem.Type != WeaponType.Materials)
            {
                MoveRight_Rock.GetComponent<Button>().onClick.RemoveAllListeners();
                MoveRight_Rock.GetComponent<Button>().onClick.AddListener(MoveRock_Buy_Popup);
            }
            else if (allSlots_Base[Current_SlotNum].GetComponent<Inven_Slot>().CurrentItem.Type == WeaponType.Materials)
            {
                MoveRight_Rock.GetComponent<Button>().onClick.RemoveAllListeners();
            }
        }
    }

    /// <summary>
    /// Yes button is cleared and rebound to the slot purchase.
    /// </summary>
    public void MoveRock_Buy_Popup()
    {
        Popup_Obj.SetActive(true);
        YesNo_Popup.SetActive(true);
        YesNo_Text.font = Json_Translation_Script.Return_Font("Dimbo");
        YesNo_Text.text = Json_Translation_Script.Translation_Inven_Base(23);
        YesNo_Popup.transform.GetChild(1).gameObject.GetComponent<Button>().onClick.RemoveAllListeners();
        YesNo_Popup.transform.GetChild(1).gameObject.GetComponent<Button>().onClick.AddListener(MoveRock_Plus);
    }

    /// <summary>
    /// Costs 50 Dia and adds three slots and three free slots to the keys of the current item's
    /// category, then reloads. The argument allSlots_Base.Count - 1 is evaluated before the reload,
    /// so it selects the old last slot: 11 slots become 14 and slot 10 is selected.
    /// </summary>
    private void MoveRock_Plus()
    {
        Profile_Panel ProfilePanel = Profile_Obj.GetComponent<Profile_Panel>();
        int Current_Dia = ProfilePanel.Entire_Dia_Return();
        // Not enough Dia shows a notice, and nothing changes.
        if (Current_Dia >= 50)
        {
            ProfilePanel.Entire_Dia_Minus(50);

            if (allSlots_Base[Current_SlotNum].GetComponent<Inven_Slot>().items.Peek().Type == WeaponType.Sword)
            {
                // Only the slot keys change; LoadInventory_Entire picks up the larger count on the
                // reload that follows.
                PlayerPrefs.SetInt("slots_Sword", PlayerPrefs.GetInt("slots_Sword") + 3);
                PlayerPrefs.SetInt("emptySlots_Sword", PlayerPrefs.GetInt("emptySlots_Sword") + 3);

                Catagory_Sword(allSlots_Base.Count - 1);
            }
            else if (allSlots_Base[Current_SlotNum].GetComponent<Inven_Slot>().items.Peek().Type == WeaponType.Shield)
            {
                PlayerPrefs.SetInt("slots_Shield", PlayerPrefs.GetInt("slots_Shield") + 3);
                PlayerPrefs.SetInt("emptySlots_Shield", PlayerPrefs.GetInt("emptySlots_Shield") + 3);

                Catagory_Shield(allSlots_Base.Count - 1);
            }
            else if (allSlots_Base[Current_SlotNum].GetComponent<Inven_Slot>().items.Peek().Type == WeaponType.Armor)
            {
                PlayerPrefs.SetInt("slots_Armor", PlayerPrefs.GetInt("slots_Armor") + 3);
                PlayerPrefs.SetInt("emptySlots_Armor", PlayerPrefs.GetInt("emptySlots_Armor") + 3);

                Catagory_Armor(allSlots_Base.Count - 1);
            }
            else if (allSlots_Base[Current_SlotNum].GetComponent<Inven_Slot>().items.Peek().Type == WeaponType.Materials)
            {
                PlayerPrefs.SetInt("slots_Materials", PlayerPrefs.GetInt("slots_Materials") + 3);
                PlayerPrefs.SetInt("emptySlots_Materials", PlayerPrefs.GetInt("emptySlots_Materials") + 3);

                Catagory_Materials(allSlots_Base.Count - 1);
            }

            // Living_9
            PlayerPrefs.SetInt("KillTheBoss_Living_7", PlayerPrefs.GetInt("KillTheBoss_Living_7") + 1);
            PlayerPrefs.SetInt("KillTheBoss_SPEND_CumulativeDIA", PlayerPrefs.GetInt("KillTheBoss_SPEND_CumulativeDIA") + 10);
        }
        else if (Current_Dia < 50)
        {
            Popup_Obj.SetActive(true);
            Notice_Popup.SetActive(true);
            Notice_Text.font = Json_Translation_Script.Return_Font("Dimbo");
            Notice_Text.text = Json_Translation_Script.Translation_Inven_Base(24);
        }
    }

    // Sorting Func
    public void MoveRight()
    {
        // Moves the row one slot to the left, bringing later slots into view, unless the last slot
        // is already at 455. Afterwards the floating icons are repositioned and the lock
        // re-checked.
        AudioSound.PlayOneShot(Entire_Button_Sound);

        int MoveItemIndex = allSlots_Base.Count - 1;
        GameObject MoveObject = allSlots_Base[MoveItemIndex];
        RectTransform MoveRectTransform = MoveObject.GetComponent<RectTransform>();
        // At the right edge nothing moves, and only MoveRock_Check runs.
        if ((int)MoveRectTransform.localPosition.x != (int)slotSize * 4 - slotSize / 2)
        {
            // All IDX Slots : local 
            for (int i = 0; i + 1 <= allSlots_Base.Count; i++)
            {
                GameObject TempObject = allSlots_Base[i];
                RectTransform TempRectTransform = TempObject.GetComponent<RectTransform>();
                // Slots entering at the right are activated and those passing -455 deactivated.
                // Example: slot 8 moves from 585 to 455 and appears, while slot 0 moves to -585
                // and hides.
                TempRectTransform.localPosition -= new Vector3(slotSize, 0);

                if ((int)TempRectTransform.localPosition.x <= slotSize * 4 - slotSize / 2)
                {
                    TempObject.SetActive(true);
                }
                if ((int)TempRectTransform.localPosition.x < -slotSize * 4 + slotSize / 2)
                {
                    TempObject.SetActive(false);
                }
            }

            // Select IconPoint on Move
            Select_Point();
            // Equip_Point also completes a pending swap into the current slot.
            Equip_Point();
            Smelt_Point();
        }

        MoveRock_Check();
    }

    /// <summary>
    /// Mirror of MoveRight: shifts every slot right by slotSize unless slot 0 is already at -455,
    /// then sets each slot's active state from the strip bounds.
    /// </summary>
    public void MoveLeft()
    {
        AudioSound.PlayOneShot(Entire_Button_Sound);

        int MoveItemIndex = 0;
        GameObject MoveObject = allSlots_Base[MoveItemIndex];
        RectTransform MoveRectTransform = MoveObject.GetComponent<RectTransform>();
        // Slot 0 at -455 means the row is at its left end.
        if ((int)MoveRectTransform.localPosition.x != (int)-slotSize * 4 + slotSize / 2)
        {
            // All IDX Slots : local 
            for (int i = 0; i + 1 <= allSlots_Base.Count; i++)
            {
                GameObject TempObject = allSlots_Base[i];
                RectTransform TempRectTransform = TempObject.GetComponent<RectTransform>();
                TempRectTransform.localPosition += new Vector3(slotSize, 0);

                if (-slotSize * 4 + slotSize / 2 <= (int)TempRectTransform.localPosition.x && (int)TempRectTransform.localPosition.x <= slotSize * 4 - slotSize / 2)
                {
                    TempObject.SetActive(true);
                }
                else if (-slotSize * 4 + slotSize / 2 > (int)TempRectTransform.localPosition.x || (int)TempRectTransform.localPosition.x > slotSize * 4 - slotSize / 2)
                {
                    TempObject.SetActive(false);
                }
            }

            // Select IconPoint on Move
            Select_Point();
            Equip_Point();
            Smelt_Point();
        }

        MoveRock_Check();
    }

    // Move Activity
    public void Move_Activity()
    {
        // Move button toggle. The first press passes the current slot to MoveItem as the source
        // and shows the pressed sprite; MoveItem ignores an empty slot. The second press passes
        // the slot current at that time as the target and completes the swap.
        AudioSound.PlayOneShot(Entire_Button_Sound);

        if (Move_Bool == false)
        {
            // First press: source.
            MoveItem(allSlots_Base[Current_SlotNum].gameObject);
            Move_Icon.GetComponent<Image>().sprite = Move_Press;
            Move_Bool = true;
        }
        else if (Move_Bool == true)
        {
            // Second press: target, then the button returns to its normal sprite.
            MoveItem(allSlots_Base[Current_SlotNum].gameObject);
            Move_Bool = false;
            Move_Icon.GetComponent<Image>().sprite = Move_Natural;
        }
    }

    // Icon Set
    public void Select_Point()
    {
        // Places the select icon 55 units above and the move icon 55 below the current slot, and
        // hides both while that slot is outside the strip.
        RectTransform Sel_RT_Og = allSlots_Base[Current_SlotNum].GetComponent<RectTransform>();
        RectTransform Sel_IcOg = Select_Icon.GetComponent<RectTransform>();
        RectTransform Mov_IcOg = Move_Icon.GetComponent<RectTransform>();
        Sel_IcOg.localPosition = Sel_RT_Og.localPosition + new Vector3(0, 55, 0);
        Mov_IcOg.localPosition = Sel_RT_Og.localPosition + new Vector3(0, -55, 0);

        if (-slotSize * 4 + slotSize / 2 <= (int)Sel_RT_Og.localPosition.x && (int)Sel_RT_Og.localPosition.x <= slotSize * 4 - slotSize / 2)
        {
            Select_Icon.SetActive(true);
            Move_Icon.SetActive(true);
        }
        else if (-slotSize * 4 + slotSize / 2 > (int)Sel_RT_Og.localPosition.x || (int)Sel_RT_Og.localPosition.x > slotSize * 4 - slotSize / 2)
        {
            Select_Icon.SetActive(false);
            Move_Icon.SetActive(false);
        }
    }

    /// <summary>
    /// Moves the smelting icon under the stored smelting slot of the current item's type and shows
    /// it only inside the strip.
    /// </summary>
    private void Smelt_Point()
    {
        Inven_Slot InvenSlot_Base = allSlots_Base[Current_SlotNum].GetComponent<Inven_Slot>();

        RectTransform Sel_RT_Og;
        int Temp_Pls = 0;
        if (InvenSlot_Base.CurrentItem.Type.ToString() == "Sword")
        {
            Temp_Pls = PlayerPrefs.GetInt("Smelt_Sword_Slot");
        }
        else if (InvenSlot_Base.CurrentItem.Type.ToString() == "Shield")
        {
            Temp_Pls = PlayerPrefs.GetInt("Smelt_Shield_Slot");
        }
        else if (InvenSlot_Base.CurrentItem.Type.ToString() == "Armor")
        {
            Temp_Pls = PlayerPrefs.GetInt("Smelt_Armor_Slot");
        }
        else if (InvenSlot_Base.CurrentItem.Type.ToString() == "Materials")
        {
            Temp_Pls = PlayerPrefs.GetInt("Smelt_Materials_Slot");
        }

        // -1, written when a job ends, skips the update and leaves the icon as it was.
        if (Temp_Pls != -1)
        {
            Sel_RT_Og = allSlots_Base[Temp_Pls].GetComponent<RectTransform>();
            RectTransform Sel_IcOg = Smelt_Icon.GetComponent<RectTransform>();
            Sel_IcOg.localPosition = Sel_RT_Og.localPosition + new Vector3(0, -55, 0);

            // Smelt_Sloting_Point
            if (-slotSize * 4 + slotSize / 2 <= (int)Sel_RT_Og.localPosition.x && (int)Sel_RT_Og.localPosition.x <= slotSize * 4 - slotSize / 2)
            {
                Smelt_Icon.SetActive(true);
            }
            else if (-slotSize * 4 + slotSize / 2 > (int)Sel_RT_Og.localPosition.x || (int)Sel_RT_Og.localPosition.x > slotSize * 4 - slotSize / 2)
            {
                Smelt_Icon.SetActive(false);
            }
        }
    }

    /// <summary>
    /// First completes a pending swap into the current slot. It then reads the equipped slot of the
    /// current item's type into Equip_SlotNum and places the equipped icon 55 below it, visible
    /// only inside the strip. Catagory_* methods clear Move_Bool before calling this, so only
    /// scrolling and equipping can complete a swap here.
    /// </summary>
    private void Equip_Point()
    {
        // Move No
        if (Move_Bool == true)
        {
            // The pending source from Move_Activity receives the current slot as its target.
            MoveItem(allSlots_Base[Current_SlotNum].gameObject);
            Move_Bool = false;
            Move_Icon.GetComponent<Image>().sprite = Move_Natural;
        }

        // Equip_Point
        Inven_Slot InvenSlot_Base = allSlots_Base[Current_SlotNum].GetComponent<Inven_Slot>();
        if (InvenSlot_Base.CurrentItem.Type.ToString() == "Sword")
        {
            Equip_SlotNum = PlayerPrefs.GetInt("Sword_Equip");
        }
        else if (InvenSlot_Base.CurrentItem.Type.ToString() == "Shield")
        {
            Equip_SlotNum = PlayerPrefs.GetInt("Shield_Equip");
        }
        else if (InvenSlot_Base.CurrentItem.Type.ToString() == "Armor")
        {
            Equip_SlotNum = PlayerPrefs.GetInt("Armor_Equip");
        }
        else if (InvenSlot_Base.CurrentItem.Type.ToString() == "Materials")
        {
            Equip_SlotNum = PlayerPrefs.GetInt("Materials_Equip");
        }

        // Materials read Materials_Equip into Equip_SlotNum but always hide the equipped icon.
        if (InvenSlot_Base.CurrentItem.Type.ToString() != "Materials")
        {
            // The stored equip index must exist in the rebuilt row.
            RectTransform Equip_RT_Og = allSlots_Base[Equip_SlotNum].GetComponent<RectTransform>();
            RectTransform Equip_IcOg = Equipped_Icon.GetComponent<RectTransform>();
            Equip_IcOg.localPosition = Equip_RT_Og.localPosition + new Vector3(0, -55, 0);

            // Smelt_Sloting_Point
            if (-slotSize * 4 + slotSize / 2 <= (int)Equip_RT_Og.localPosition.x && (int)Equip_RT_Og.localPosition.x <= slotSize * 4 - slotSize / 2)
            {
                Equipped_Icon.SetActive(true);
            }
            else if (-slotSize * 4 + slotSize / 2 > (int)Equip_RT_Og.localPosition.x || (int)Equip_RT_Og.localPosition.x > slotSize * 4 - slotSize / 2)
            {
                Equipped_Icon.SetActive(false);
            }
        }
        else if (InvenSlot_Base.CurrentItem.Type.ToString() == "Materials")
        {
            Equipped_Icon.SetActive(false);
        }
    }

    /// <summary>
    /// Equips the current slot when the combined weight fits: the new item's weight plus the other
    /// two equipped weights must not exceed the stored limit. Example: 12 + 8 + 15 = 35 against 40
    /// passes. On success it stores the equip slot, name, the two grade stats and weight,
    /// recomputes total weight and refreshes the profile.
    /// </summary>
    public void Equip_Atction_Button()
    {
        AudioSound.PlayOneShot(Entire_Button_Sound);

        Inven_Slot InvenSlot_Base = allSlots_Base[Current_SlotNum].GetComponent<Inven_Slot>();

        int Weight_Check = 0;
        int Weight_OneClick = 0;

        if (InvenSlot_Base.CurrentItem.Type == WeaponType.Sword)
        {
            Weight_Check += InvenSlot_Base.CurrentItem.Weight_Grade_Return();
            Weight_Check += PlayerPrefs.GetInt("KillTheBoss_Shield_Weight");
            Weight_Check += PlayerPrefs.GetInt("KillTheBoss_Armor_Weight");
        }
        else if (InvenSlot_Base.CurrentItem.Type == WeaponType.Shield)
        {
            Weight_Check += InvenSlot_Base.CurrentItem.Weight_Grade_Return();
            Weight_Check += PlayerPrefs.GetInt("KillTheBoss_Sword_Weight");
            Weight_Check += PlayerPrefs.GetInt("KillTheBoss_Armor_Weight");
        }
        else if (InvenSlot_Base.CurrentItem.Type == WeaponType.Armor)
        {
            Weight_Check += InvenSlot_Base.CurrentItem.Weight_Grade_Return();
            Weight_Check += PlayerPrefs.GetInt("KillTheBoss_Sword_Weight");
            Weight_Check += PlayerPrefs.GetInt("KillTheBoss_Shield_Weight");
        }
        // Materials add nothing to Weight_Check, so they pass, but no equip branch matches them.
        Weight_OneClick = PlayerPrefs.GetInt("KillTheBoss_Value_Weight");

        // Over the limit shows a notice, and no equip key is written.
        if (Weight_Check <= Weight_OneClick)
        {
            if (InvenSlot_Base.CurrentItem.Type.ToString() == "Sword")
            {
                // Grade index 0–3 selects the Common to Legendary entries of the item's stat and
                // weight arrays; Etc writes no stats.
                PlayerPrefs.SetInt("Sword_Equip", Current_SlotNum);

                // Stat_Save
                PlayerPrefs.SetString("KillTheBoss_Sword_ItemName", InvenSlot_Base.CurrentItem.Name.ToString());
                if (InvenSlot_Base.CurrentItem.Grade == WeaponGrade.Common)
                {
                    PlayerPrefs.SetInt("KillTheBoss_Sword_AtkPower", InvenSlot_Base.CurrentItem.Grade_Stat_1[0]);
                    PlayerPrefs.SetInt("KillTheBoss_Sword_AtkSpeed", InvenSlot_Base.CurrentItem.Grade_Stat_2[0]);
                    PlayerPrefs.SetInt("KillTheBoss_Sword_Weight", InvenSlot_Base.CurrentItem.Grade_Weight[0]);
                }
                else if (InvenSlot_Base.CurrentItem.Grade == WeaponGrade.Rare)
                {
                    PlayerPrefs.SetInt("KillTheBoss_Sword_AtkPower", InvenSlot_Base.CurrentItem.Grade_Stat_1[1]);
                    PlayerPrefs.SetInt("KillTheBoss_Sword_AtkSpeed", InvenSlot_Base.CurrentItem.Grade_Stat_2[1]);
                    PlayerPrefs.SetInt("KillTheBoss_Sword_Weight", InvenSlot_Base.CurrentItem.Grade_Weight[1]);
                }
                else if (InvenSlot_Base.CurrentItem.Grade == WeaponGrade.Unique)
                {
                    PlayerPrefs.SetInt("KillTheBoss_Sword_AtkPower", InvenSlot_Base.CurrentItem.Grade_Stat_1[2]);
                    PlayerPrefs.SetInt("KillTheBoss_Sword_AtkSpeed", InvenSlot_Base.CurrentItem.Grade_Stat_2[2]);
                    PlayerPrefs.SetInt("KillTheBoss_Sword_Weight", InvenSlot_Base.CurrentItem.Grade_Weight[2]);
                }
                else if (InvenSlot_Base.CurrentItem.Grade == WeaponGrade.Legendary)
                {
                    PlayerPrefs.SetInt("KillTheBoss_Sword_AtkPower", InvenSlot_Base.CurrentItem.Grade_Stat_1[3]);
                    PlayerPrefs.SetInt("KillTheBoss_Sword_AtkSpeed", InvenSlot_Base.CurrentItem.Grade_Stat_2[3]);
                    PlayerPrefs.SetInt("KillTheBoss_Sword_Weight", InvenSlot_Base.CurrentItem.Grade_Weight[3]);
                }

                // Moves the equipped icon onto the newly equipped slot.
                Equip_Point();
            }
            else if (InvenSlot_Base.CurrentItem.Type.ToString() == "Shield")
            {
                PlayerPrefs.SetInt("Shield_Equip", Current_SlotNum);

                // Stat_Save
                PlayerPrefs.SetString("KillTheBoss_Shield_ItemName", InvenSlot_Base.CurrentItem.Name.ToString());
                if (InvenSlot_Base.CurrentItem.Grade == WeaponGrade.Common)
                {
                    PlayerPrefs.SetInt("KillTheBoss_Shield_Shield", InvenSlot_Base.CurrentItem.Grade_Stat_1[0]);
                    PlayerPrefs.SetInt("KillTheBoss_Shield_Repair", InvenSlot_Base.CurrentItem.Grade_Stat_2[0]);
                    PlayerPrefs.SetInt("KillTheBoss_Shield_Weight", InvenSlot_Base.CurrentItem.Grade_Weight[0]);
                }
                else if (InvenSlot_Base.CurrentItem.Grade == WeaponGrade.Rare)
                {
                    PlayerPrefs.SetInt("KillTheBoss_Shield_Shield", InvenSlot_Base.CurrentItem.Grade_Stat_1[1]);
                    PlayerPrefs.SetInt("KillTheBoss_Shield_Repair", InvenSlot_Base.CurrentItem.Grade_Stat_2[1]);
                    PlayerPrefs.SetInt("KillTheBoss_Shield_Weight", InvenSlot_Base.CurrentItem.Grade_Weight[1]);
                }
                else if (InvenSlot_Base.CurrentItem.Grade == WeaponGrade.Unique)
                {
                    PlayerPrefs.SetInt("KillTheBoss_Shield_Shield", InvenSlot_Base.CurrentItem.Grade_Stat_1[2]);
                    PlayerPrefs.SetInt("KillTheBoss_Shield_Repair", InvenSlot_Base.CurrentItem.Grade_Stat_2[2]);
                    PlayerPrefs.SetInt("KillTheBoss_Shield_Weight", InvenSlot_Base.CurrentItem.Grade_Weight[2]);
                }
                else if (InvenSlot_Base.CurrentItem.Grade == WeaponGrade.Legendary)
                {
                    PlayerPrefs.SetInt("KillTheBoss_Shield_Shield", InvenSlot_Base.CurrentItem.Grade_Stat_1[3]);
                    PlayerPrefs.SetInt("KillTheBoss_Shield_Repair", InvenSlot_Base.CurrentItem.Grade_Stat_2[3]);
                    PlayerPrefs.SetInt("KillTheBoss_Shield_Weight", InvenSlot_Base.CurrentItem.Grade_Weight[3]);
                }

                Equip_Point();
            }
            else if (InvenSlot_Base.CurrentItem.Type.ToString() == "Armor")
            {
                PlayerPrefs.SetInt("Armor_Equip", Current_SlotNum);

                // Stat_Save
                PlayerPrefs.SetString("KillTheBoss_Armor_ItemName", InvenSlot_Base.CurrentItem.Name.ToString());
                if (InvenSlot_Base.CurrentItem.Grade == WeaponGrade.Common)
                {
                    PlayerPrefs.SetInt("KillTheBoss_Armor_Fitness", InvenSlot_Base.CurrentItem.Grade_Stat_1[0]);
                    PlayerPrefs.SetInt("KillTheBoss_Armor_Defense", InvenSlot_Base.CurrentItem.Grade_Stat_2[0]);
                    PlayerPrefs.SetInt("KillTheBoss_Armor_Weight", InvenSlot_Base.CurrentItem.Grade_Weight[0]);
                }
                else if (InvenSlot_Base.CurrentItem.Grade == WeaponGrade.Rare)
                {
                    PlayerPrefs.SetInt("KillTheBoss_Armor_Fitness", InvenSlot_Base.CurrentItem.Grade_Stat_1[1]);
                    PlayerPrefs.SetInt("KillTheBoss_Armor_Defense", InvenSlot_Base.CurrentItem.Grade_Stat_2[1]);
                    PlayerPrefs.SetInt("KillTheBoss_Armor_Weight", InvenSlot_Base.CurrentItem.Grade_Weight[1]);
                }
                else if (InvenSlot_Base.CurrentItem.Grade == WeaponGrade.Unique)
                {
                    PlayerPrefs.SetInt("KillTheBoss_Armor_Fitness", InvenSlot_Base.CurrentItem.Grade_Stat_1[2]);
                    PlayerPrefs.SetInt("KillTheBoss_Armor_Defense", InvenSlot_Base.CurrentItem.Grade_Stat_2[2]);
                    PlayerPrefs.SetInt("KillTheBoss_Armor_Weight", InvenSlot_Base.CurrentItem.Grade_Weight[2]);
                }
                else if (InvenSlot_Base.CurrentItem.Grade == WeaponGrade.Legendary)
                {
                    PlayerPrefs.SetInt("KillTheBoss_Armor_Fitness", InvenSlot_Base.CurrentItem.Grade_Stat_1[3]);
                    PlayerPrefs.SetInt("KillTheBoss_Armor_Defense", InvenSlot_Base.CurrentItem.Grade_Stat_2[3]);
                    PlayerPrefs.SetInt("KillTheBoss_Armor_Weight", InvenSlot_Base.CurrentItem.Grade_Weight[3]);
                }

                Equip_Point();
            }

            // Current_Weight_Total_Upgrade
            PlayerPrefs.SetInt("KillTheBoss_Current_Weight",
                PlayerPrefs.GetInt("KillTheBoss_Sword_Weight") + PlayerPrefs.GetInt("KillTheBoss_Shield_Weight") +
                PlayerPrefs.GetInt("KillTheBoss_Armor_Weight"));

            // Stat_Check
            Profile_Panel ProfilePanel = Profile_Obj.GetComponent<Profile_Panel>();
            ProfilePanel.Profile_Stat_Post();
        }
        else if (Weight_Check > Weight_OneClick)
        {
            Popup_Obj.SetActive(true);
            Notice_Popup.SetActive(true);
            Notice_Text.font = Json_Translation_Script.Return_Font("Dimbo");
            Notice_Text.text = Json_Translation_Script.Translation_Inven_Base(25);
        }
    }

    public void Sell_Button_Popup()
    {
        AudioSound.PlayOneShot(Entire_Button_Sound);

        Popup_Obj.SetActive(true);
        YesNo_Popup.SetActive(true);
        YesNo_Text.font = Json_Translation_Script.Return_Font("Dimbo");
        YesNo_Text.text = Json_Translation_Script.Translation_Inven_Base(26);
        YesNo_Popup.transform.GetChild(1).gameObject.GetComponent<Button>().onClick.RemoveAllListeners();
        // Yes button is cleared and rebound to the sale.
        YesNo_Popup.transform.GetChild(1).gameObject.GetComponent<Button>().onClick.AddListener(Sell_Button_Action);
    }

    /// <summary>
    /// Drops a pending swap, then sells the current slot unless it is the equipped one.
    /// </summary>
    private void Sell_Button_Action()
    {
        // Selling Item No Equip
        if (Move_Bool == true)
        {
            // The source is forgotten so the sale cannot be followed by a swap from that slot.
            from = null;
            Move_Bool = false;
            Move_Icon.GetComponent<Image>().sprite = Move_Natural;
        }

        Inven_Slot InvenSlot_Base = allSlots_Base[Current_SlotNum].GetComponent<Inven_Slot>();
        // Equip_SlotNum comes from the last Equip_Point, which read the current category's equip
        // key.
        if (Equip_SlotNum != Current_SlotNum)
        {
            string type = InvenSlot_Base.CurrentItem.Type.ToString();
            // The type is read before SellItem, which changes the slot.
            InvenSlot_Base.SellItem();
            if (type == "Sword")
            {
                SaveInventory_Sword();
                // Weapon categories are saved and reloaded at the same index. If the sold slot is
                // now empty, SelectSlot_PosCheck falls back to the nearest lower filled slot.
                Catagory_Sword(Current_SlotNum);
            }
            else if (type == "Shield")
            {
                SaveInventory_Shield();
                Catagory_Shield(Current_SlotNum);
            }
            else if (type == "Armor")
            {
                SaveInventory_Armor();
                Catagory_Armor(Current_SlotNum);
            }

            // Living_3, Living_5_1
            PlayerPrefs.SetInt("KillTheBoss_Living_2", PlayerPrefs.GetInt("KillTheBoss_Living_2") + 1);
            PlayerPrefs.SetInt("KillTheBoss_SellNum", PlayerPrefs.GetInt("KillTheBoss_SellNum") + 1);
        }
        else if (Equip_SlotNum == Current_SlotNum)
        {
            Popup_Obj.SetActive(true);
            Notice_Popup.SetActive(true);
            Notice_Text.font = Json_Translation_Script.Return_Font("Dimbo");
            Notice_Text.text = Json_Translation_Script.Translation_Inven_Base(27);
        }
    }

    /// <summary>
    /// Hands the current item's type to Item_Create.Item_Replace and reloads that category with the
    /// default selection.
    /// </summary>
    public void Item_Replace_Button()
    {
        AudioSound.PlayOneShot(Entire_Button_Sound);

        if (!allSlots_Base[Current_SlotNum].GetComponent<Inven_Slot>().IsEmpty)
        {
            // The type is read first because the reload rebuilds every slot.
            WeaponType SaveWeapon_Type = allSlots_Base[Current_SlotNum].GetComponent<Inven_Slot>().CurrentItem.Type;
            Item_Create.Item_Replace(SaveWeapon_Type);

            // Refresh
            if (SaveWeapon_Type == WeaponType.Sword)
            {
                Catagory_Sword();
            }
            else if (SaveWeapon_Type == WeaponType.Shield)
            {
                Catagory_Shield();
            }
            else if (SaveWeapon_Type == WeaponType.Armor)
            {
                Catagory_Armor();
            }
            else if (SaveWeapon_Type == WeaponType.Materials)
            {
                Catagory_Materials();
            }
        }
    }
    #endregion Button
    #region Etc
    // Hex Conversion
    Vector4 hexColor(int r, int g, int b, int a)
    {
        // Maps 0–255 channels to the 0–1 range Unity colours use, e.g. 150 becomes about 0.588.
        // The Vector4 converts implicitly to Color wherever it is assigned.
        Vector4 hexColor = new Vector4((float)r / 255, (float)g / 255, (float)b / 255, (float)a / 255);
        return hexColor;
    }

    private void OnApplicationPause()
    {
    }
    #endregion Etc
}
