/*
 * Shows the player's profile screen, with every value read from and written back to PlayerPrefs.
 * Stats, currencies, activity points, level and experience are all stored there, and the UI is
 * rebuilt from those keys. Start reads one unbiased clock time and builds the stats and counters
 * from it. It then credits activity points earned offline, applies a pending level-up and computes
 * the smelting rate. Finally it either shows "Max" or starts a once-per-second countdown to the
 * next point. Public plus/minus methods change a stored value, refresh the counters and spawn a
 * floating popup text under a matching anchor.
 */
using System.Text;
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Profile_Panel : MonoBehaviour
{
    /// <summary>
    /// Each stat has a total text and a buff text. Profile_Stat_Post leaves the buff text empty
    /// when no bonus applies.
    /// </summary>
    public Text AtkPower_Text;
    public Text AtkPower_Buff_Text;
    public Text AtkSpeed_Text;
    public Text AtkSpeed_Buff_Text;
    public Text Shield_Text;
    public Text Shield_Buff_Text;
    public Text Repair_Text;
    public Text Repair_Buff_Text;
    public Text Fitness_Text;
    public Text Fitness_Buff_Text;
    public Text Defense_Text;
    public Text Defense_Buff_Text;
    public Text MoveSpeed_Text;
    public Text Weight_Text;
    public Text Gold_Text;
    public Text Dia_Text;
    public Text Activity_Text;
    public Text Activity_CashText;
    /// <summary>
    /// Shows either "Max" or an "mm:ss" countdown to the next activity point, written by Start,
    /// FlagTime_OnLine and Entire_Activity_Plus.
    /// </summary>
    public Text Activity_Time_Text;    

    public Image Player_Icon;

    /// <summary>
    /// Popup anchors. Each plus/minus method parents a fresh popup clone under one of these at
    /// local origin.
    /// </summary>
    public GameObject Gold_Point;
    public GameObject Dia_Point;
    public GameObject Activity_Point;
    public GameObject Cash_Activity_Point;
    public GameObject Level_Point;

    /// <summary>
    /// Template for popups. Methods change its color, outline and text before cloning it, so the
    /// template keeps whatever was set last.
    /// </summary>
    public GameObject Text_Prefab;

    public GameObject Profile_Detailbox;
    /// <summary>
    /// Inverted flag: true means the detail box is currently hidden, so the next toggle shows it.
    /// </summary>
    public bool Profile_DetailBool;

    public Main_Manager Main_Manager;  
    /// <summary>
    /// Static and shared by all instances. ItemSet_Check sets it, and the buff branches in
    /// Profile_Stat_Post read it right after.
    /// </summary>
    public static bool ItemSet_Bool;
    public Image Profile_Circle_Image;
    public Sprite[] Profile_Circle_Sprite;

    //Command Flag
    private DateTime Flag_unbiasedTimer;
    /// <summary>
    /// Seconds left until the next activity point. FlagTime_Keyin seeds it and FlagTime_OnLine
    /// lowers it by one each second.
    /// </summary>
    private int Flag_CoolTime_20;
    /// <summary>
    /// Minute and second parts of Flag_CoolTime_20, kept only to build the countdown text.
    /// </summary>
    private int KTCTime_MM_Post;
    private int KTCTime_SS_Post;

    //Profile Level
    public Text Profile_Level_Text;
    public Text Profile_Exp_Text;
    public Image Profile_Exp_Image;
    public Text Profile_Smething_Text;
    public Image Profile_Smething_Image;

    public GameObject Review_Tutorials_Obj;
    public GameObject YesNo_Review;
    public GameObject Ok_Tutorials;    
    public Text Review_Text;
    public Text Tutorials_Text;
    /// <summary>
    /// Indexed by the same 0..4 roll that picks translation entries 41..45 in Tutorials_Popup, so
    /// it needs at least five entries.
    /// </summary>
    public Sprite[] Tutorials_Sprite = new Sprite[5];
    /// <summary>
    /// Static flag. When it is true, regaining application focus reloads the active scene.
    /// </summary>
    public static bool HomeKey_Controll;

    //Sound Setting
    AudioSource AudioSound;
    public AudioClip Entire_Button_Sound;
    public AudioClip Gold_Sound;
    public AudioClip Dia_Sound;
    public AudioClip Level_Sound;
    public AudioClip Flag_Sound;

    //******************************************************************************************************************

    private void Awake()
    {

    }
    void Start()
    {
        // The AudioSource must sit on this GameObject, because the sound-playing methods use it
        // without a null check.
        AudioSound = GetComponent<AudioSource>();

        // Captured once. FlagTime_Check and the first FlagTime_Keyin both measure elapsed time
        // from this moment, so it must be set before they run.
        Flag_unbiasedTimer = UnbiasedTime.Instance.Now();        

        // Profile_Stat_Post runs first because it calls ItemSet_Check and Goblin_Check, which set
        // the buff flags its text depends on. FlagTime_Check must come before the Max test below,
        // since it may raise Activity to the maximum.
        Profile_Stat_Post();
        Entire_Value_Post();
        FlagTime_Check();
        Level_Check();
        Smelting_Late();

        // At or above the maximum no countdown is started; otherwise FlagTime_Keyin starts the
        // per-second update.
        if (PlayerPrefs.GetInt("KillTheBoss_Activity_Max") <= PlayerPrefs.GetInt("KillTheBoss_Activity")) {
            Activity_Time_Text.text = "Max";
        }
        else if (PlayerPrefs.GetInt("KillTheBoss_Activity_Max") > PlayerPrefs.GetInt("KillTheBoss_Activity")) {
            FlagTime_Keyin();
        }

        // Shown after an unsuccessful run below stage 11. Tutorials_Popup sets the result back to
        // true, so later Starts skip it until a new such result is recorded.
        if (PlayReward.RecentPlay_Result == false && PlayReward.RecentPlay_StageNum < 11)
        {
            Tutorials_Popup();
        }               
    }
    /// <summary>
    /// Blanks the four content strings and the Init flag, so every branch of Init_Game runs again
    /// and resets all defaults.
    /// </summary>
    void Temp_Init() {
        PlayerPrefs.SetInt("KillTheBoss_Init", 0);
        PlayerPrefs.SetString("content_Sword", string.Empty);
        PlayerPrefs.SetString("content_Shield", string.Empty);
        PlayerPrefs.SetString("content_Armor", string.Empty);
        PlayerPrefs.SetString("content_Materials", string.Empty);

        Init_Game();
    }
    /// <summary>
    /// Static seeding of default save data. Each block runs only when its own guard key is empty or
    /// zero, so calling it on an existing save leaves that data untouched.
    /// </summary>
    public static void Init_Game()
    {
        if (PlayerPrefs.GetString("content_Sword") == string.Empty) {
            PlayerPrefs.SetString("KillTheBoss_Sword_ItemName", "No_1");
            // The starting inventory holds one entry, which matches 8 slots with 7 still empty.
            PlayerPrefs.SetString("content_Sword", ("0-No_1-Sword" + "-" + "Common" + "-0;"));
            PlayerPrefs.SetInt("slots_Sword", 8);
            PlayerPrefs.SetInt("emptySlots_Sword", 7);
            PlayerPrefs.SetInt("Sword_Equip", 0);        
            PlayerPrefs.SetInt("KillTheBoss_Sword_AtkPower", 10);
            PlayerPrefs.SetInt("KillTheBoss_Sword_AtkSpeed", 10);        
        }

        if (PlayerPrefs.GetString("content_Shield") == string.Empty) {
            PlayerPrefs.SetString("KillTheBoss_Shield_ItemName", "No_1");
            PlayerPrefs.SetString("content_Shield", ("0-No_1-Shield" + "-" + "Common" + "-" + "0;"));
            PlayerPrefs.SetInt("slots_Shield", 8);
            PlayerPrefs.SetInt("emptySlots_Shield", 7);
            PlayerPrefs.SetInt("Shield_Equip", 0);
            PlayerPrefs.SetInt("KillTheBoss_Shield_Shield", 160);
            PlayerPrefs.SetInt("KillTheBoss_Shield_Repair", 1);
        }

        if (PlayerPrefs.GetString("content_Armor") == string.Empty) {
            PlayerPrefs.SetString("KillTheBoss_Armor_ItemName", "No_1");
            PlayerPrefs.SetString("content_Armor", ("0-No_1-Armor" + "-" + "Common" + "-" + "0;"));
            PlayerPrefs.SetInt("slots_Armor", 8);
            PlayerPrefs.SetInt("emptySlots_Armor", 7);
            PlayerPrefs.SetInt("Armor_Equip", 0);
            PlayerPrefs.SetInt("KillTheBoss_Armor_Fitness", 250);
            PlayerPrefs.SetInt("KillTheBoss_Armor_Defense", 3);
        }

        if (PlayerPrefs.GetString("content_Materials") == string.Empty) {
            PlayerPrefs.SetString("content_Materials", ("0"));
            PlayerPrefs.SetInt("slots_Materials", 30);
            PlayerPrefs.SetInt("emptySlots_Materials", 30);
            PlayerPrefs.SetInt("Materials_Equip", -1);
        }

        // Runs once per save. The Init flag is set to 1 only at the end of this block.
        if (PlayerPrefs.GetInt("KillTheBoss_Init") == 0) {
            PlayerPrefs.SetFloat("Main_Coordinate_X", 3200f);
            PlayerPrefs.SetInt("KillTheBoss_Player_Level", 1);
            PlayerPrefs.SetInt("KillTheBoss_CurrentExp_Max", 5);
            PlayerPrefs.SetInt("KillTheBoss_CurrentExp_Value", 0);
            PlayerPrefs.SetInt("KillTheBoss_UnityAds", 0);
            PlayerPrefs.SetInt("KillTheBoss_TotalLevel", 0);
            PlayerPrefs.SetInt("KillTheBoss_RemainLevel", 0);
            PlayerPrefs.SetInt("KillTheBoss_Gold", 0);
            PlayerPrefs.SetInt("KillTheBoss_Dia", 0);

            PlayerPrefs.SetInt("KillTheBoss_Activity_Max", 10);        
            PlayerPrefs.SetInt("KillTheBoss_Activity", 10);
            PlayerPrefs.SetInt("KillTheBoss_Activity_Cash", 0);
            PlayerPrefs.SetInt("Daily_OffLine", int.Parse(UnbiasedTime.Instance.Now().ToString("MMdd")));
            // Time stamps are whole seconds since 2000-01-01, the same scale FlagTime_Check
            // rebuilds from Days, HH, mm and ss.
            PlayerPrefs.SetInt("ResetItem_Time", (int)(UnbiasedTime.Instance.Now() - new DateTime(2000, 1, 1)).TotalSeconds);
            PlayerPrefs.SetInt("Time_Spend_Flag", (int)(UnbiasedTime.Instance.Now() - new DateTime(2000, 1, 1)).TotalSeconds);
            // Stored 1800 seconds in the past.
            PlayerPrefs.SetInt("Ad_bufftime", (int)(UnbiasedTime.Instance.Now() - new DateTime(2000, 1, 1)).TotalSeconds - 1800);

            PlayerPrefs.SetInt("KillTheBoss_Potion_Number", 0);
            PlayerPrefs.SetInt("KillTheBoss_ClearStage", 0);

            PlayerPrefs.SetInt("KillTheBoss_Sword_Weight", 1);
            PlayerPrefs.SetInt("KillTheBoss_Shield_Weight", 1);
            PlayerPrefs.SetInt("KillTheBoss_Armor_Weight", 2);

            // Starting carried weight is 1 + 1 + 2 = 4, and Force Value 8 gives the capacity
            // below.
            PlayerPrefs.SetInt("KillTheBoss_Current_Weight", PlayerPrefs.GetInt("KillTheBoss_Sword_Weight") + PlayerPrefs.GetInt("KillTheBoss_Shield_Weight") + PlayerPrefs.GetInt("KillTheBoss_Armor_Weight"));

            PlayerPrefs.SetInt("Force Value", 8);
            PlayerPrefs.SetInt("Catalysis Value", 30);
            PlayerPrefs.SetInt("Smelt_Sword_Slot", -1);
            PlayerPrefs.SetInt("Smelt_Shield_Slot", -1);
            PlayerPrefs.SetInt("Smelt_Armor_Slot", -1);
            PlayerPrefs.SetInt("Smelt_Materials_Slot", -1);
            PlayerPrefs.SetInt("SmeltTime_Sword", 0);
            PlayerPrefs.SetInt("SmeltTime_Shield", 0);
            PlayerPrefs.SetInt("SmeltTime_Armor", 0);
            PlayerPrefs.SetInt("SmeltTime_Materials", 0);
            PlayerPrefs.SetInt("SmeltTotalTime_Sword", 0);
            PlayerPrefs.SetInt("SmeltTotalTime_Shield", 0);
            PlayerPrefs.SetInt("SmeltTotalTime_Armor", 0);
            PlayerPrefs.SetInt("SmeltTotalTime_Materials", 0);
            PlayerPrefs.SetInt("KillTheBoss_Value_Movement", 160);

            PlayerPrefs.SetInt("KillTheBoss_Init", 1);
        }
    }

    //******************************************************************************************************************

    void Character_Value_Memo()
    {
        // Example of the attack value: with Basic training 0, sword AtkPower 100 and Custom made
        // 10, the result is 0 + (int)(100*10*0.0101) = (int)10.1 = 10. The cast truncates, so
        // small products add nothing.
        PlayerPrefs.SetInt("KillTheBoss_Value_AtkPower", (PlayerPrefs.GetInt("Basic training Value") + (int) (PlayerPrefs.GetInt("KillTheBoss_Sword_AtkPower") * (PlayerPrefs.GetInt("Custom made Value")*0.0101f))));
        PlayerPrefs.SetInt("KillTheBoss_Value_AtkSpeed", PlayerPrefs.GetInt("Rapid sword Value"));
        PlayerPrefs.SetInt("KillTheBoss_Value_Shield", PlayerPrefs.GetInt("Shield Value"));
        PlayerPrefs.SetInt("KillTheBoss_Value_Repair", PlayerPrefs.GetInt("Repair Value"));        
        PlayerPrefs.SetInt("KillTheBoss_Value_Fitness", (PlayerPrefs.GetInt("Robust stamina Value") + (int)(PlayerPrefs.GetInt("KillTheBoss_Armor_Fitness") * (PlayerPrefs.GetInt("Evolving armor Value") * 0.0101f))));
        // Defense and weight capacity scale with player level. Example: Skin Craftsman 10 at level
        // 5 gives (int)(10*0.0101*5) = (int)0.505 = 0 extra; at level 20 it gives (int)2.02 = 2.
        PlayerPrefs.SetInt("KillTheBoss_Value_Defense", (PlayerPrefs.GetInt("Iron jail Value") + (int)(PlayerPrefs.GetInt("Skin Craftsman Value") * 0.0101f * PlayerPrefs.GetInt("KillTheBoss_Player_Level"))));
        PlayerPrefs.SetInt("KillTheBoss_Value_Weight", (PlayerPrefs.GetInt("Force Value") + PlayerPrefs.GetInt("Super strength Value") + (int)(PlayerPrefs.GetInt("Annual ring Value") * 0.0101f * PlayerPrefs.GetInt("KillTheBoss_Player_Level"))));
        
    }

    public void Profile_Stat_Post()
    {
        // Item names have the form "No_" followed by digits, so Substring(3) turns "No_1" into 1.
        // Any other form makes int.Parse throw.
        int Temp_ItemNo = int.Parse(PlayerPrefs.GetString("KillTheBoss_Sword_ItemName").Substring(3));
        int TempPower = 0;
        // Maps the sword number to one of three divisors (720, 1400, 350) for the attack speed
        // formula. Numbers not listed leave TempPower at 0.
        if (Temp_ItemNo == 1 ||
            Temp_ItemNo == 2 ||
            Temp_ItemNo == 3 ||
            Temp_ItemNo == 4 ||
            Temp_ItemNo == 9 ||
            Temp_ItemNo == 10 ||
            Temp_ItemNo == 13 ||
            Temp_ItemNo == 15 ||
            Temp_ItemNo == 18 ||
            Temp_ItemNo == 19 ||
            Temp_ItemNo == 23 ||
            Temp_ItemNo == 26 ||
            Temp_ItemNo == 27 ||
            Temp_ItemNo == 28 ||
            Temp_ItemNo == 34 ||
            Temp_ItemNo == 37 ||
            Temp_ItemNo == 38 ||
            Temp_ItemNo == 39 ||
            Temp_ItemNo == 45 ||
            Temp_ItemNo == 46 ||
            Temp_ItemNo == 47 ||
            Temp_ItemNo == 52 ||
            Temp_ItemNo == 53 ||
            Temp_ItemNo == 54 ||
            Temp_ItemNo == 57 ||
            Temp_ItemNo == 58 ||
            Temp_ItemNo == 59 ||
            Temp_ItemNo == 65 ||
            Temp_ItemNo == 66 ||
            Temp_ItemNo == 69 ||
            Temp_ItemNo == 70 ||
            Temp_ItemNo == 76 ||
            Temp_ItemNo == 77 ||
            Temp_ItemNo == 80 ||
            Temp_ItemNo == 81 ||
            Temp_ItemNo == 86 ||
            Temp_ItemNo == 87 ||
            Temp_ItemNo == 88 ||
            Temp_ItemNo == 91 ||
            Temp_ItemNo == 92 ||
            Temp_ItemNo == 98 ||
            Temp_ItemNo == 99 ||
            Temp_ItemNo == 102 ||
            Temp_ItemNo == 103 ||
            Temp_ItemNo == 109 ||
            Temp_ItemNo == 110) {
            TempPower = 720;
        }        
        else if (Temp_ItemNo == 6 ||
                Temp_ItemNo == 7 ||
                Temp_ItemNo == 8 ||
                Temp_ItemNo == 12 || 
                Temp_ItemNo == 17 || 
                Temp_ItemNo == 21 || 
                Temp_ItemNo == 25 || 
                Temp_ItemNo == 31 || 
                Temp_ItemNo == 32 || 
                Temp_ItemNo == 33 || 
                Temp_ItemNo == 35 || 
                Temp_ItemNo == 42 || 
                Temp_ItemNo == 43 || 
                Temp_ItemNo == 50 || 
                Temp_ItemNo == 51 || 
                Temp_ItemNo == 55 || 
                Temp_ItemNo == 62 ||
                Temp_ItemNo == 63 ||
                Temp_ItemNo == 64 ||
                Temp_ItemNo == 68 ||
                Temp_ItemNo == 73 ||
                Temp_ItemNo == 74 ||
                Temp_ItemNo == 78 ||
                Temp_ItemNo == 84 ||
                Temp_ItemNo == 85 ||
                Temp_ItemNo == 89 ||
                Temp_ItemNo == 95 ||
                Temp_ItemNo == 96 ||
                Temp_ItemNo == 100 ||
                Temp_ItemNo == 106 ||
                Temp_ItemNo == 107 ||
                Temp_ItemNo == 108 ||
                Temp_ItemNo == 112) {
            TempPower = 1400;
        }
        else if (Temp_ItemNo == 5 ||
                Temp_ItemNo == 11 ||
                Temp_ItemNo == 14 ||
                Temp_ItemNo == 16 ||
                Temp_ItemNo == 20 ||
                Temp_ItemNo == 22 ||
                Temp_ItemNo == 24 ||
                Temp_ItemNo == 29 ||
                Temp_ItemNo == 30 ||
                Temp_ItemNo == 36 ||
                Temp_ItemNo == 40 ||
                Temp_ItemNo == 41 ||
                Temp_ItemNo == 44 ||
                Temp_ItemNo == 48 ||
                Temp_ItemNo == 49 ||
                Temp_ItemNo == 56 ||
                Temp_ItemNo == 60 ||
                Temp_ItemNo == 61 ||
                Temp_ItemNo == 67 ||
                Temp_ItemNo == 71 ||
                Temp_ItemNo == 72 ||
                Temp_ItemNo == 75 ||
                Temp_ItemNo == 79 ||
                Temp_ItemNo == 82 ||
                Temp_ItemNo == 83 ||
                Temp_ItemNo == 90 ||
                Temp_ItemNo == 93 ||
                Temp_ItemNo == 94 ||
                Temp_ItemNo == 97 ||
                Temp_ItemNo == 101 ||
                Temp_ItemNo == 104 ||
                Temp_ItemNo == 105 ||
                Temp_ItemNo == 111) {
            TempPower = 350;
        }

        // ItemSet_Check and Goblin_Check must run before the buff branches below, and
        // Character_Value_Memo must refresh the Value_ keys before they are read.
        ItemSet_Check();
        Player_Icon_Change();

        Goblin_Check();
        Character_Value_Memo();

        int Temp1 = 0; int Temp2 = 0; int Temp3 = 0;

        Temp1 = PlayerPrefs.GetInt("KillTheBoss_Sword_AtkPower");
        Temp2 = PlayerPrefs.GetInt("KillTheBoss_Value_AtkPower");
        AtkPower_Text.text = (Temp1 + Temp2).ToString();
        // Each displayed total is also stored under a Growth_ key (1 attack, 4 shield, 5 repair, 3
        // fitness, 2 defense, 6 weight capacity).
        PlayerPrefs.SetInt("KillTheBoss_Growth_1", (Temp1 + Temp2));
        // Attack buff example with a total of 100: item set only gives (int)15 = 15, goblin only
        // gives 20, and both give (int)(100*1.2*1.15) - 100 = 38, because the two bonuses
        // multiply.
        if (ItemSet_Bool == true && Main_UnityAds.Goblin_Buff == false)
        {
            Temp3 = (int)(int.Parse(AtkPower_Text.text) * 0.15f);
        }
        else if (ItemSet_Bool == false && Main_UnityAds.Goblin_Buff == true)
        {
            Temp3 = (int)(int.Parse(AtkPower_Text.text) * 0.2f);
        }
        else if (ItemSet_Bool == true && Main_UnityAds.Goblin_Buff == true)
        {
            Temp3 = (int)(int.Parse(AtkPower_Text.text) * 1.2f * 1.15f) - int.Parse(AtkPower_Text.text);
        }
        // With neither buff active the buff text is cleared; otherwise it shows "+" and the Temp3
        // computed above.
        if (ItemSet_Bool == false && Main_UnityAds.Goblin_Buff == false)  {
            AtkPower_Buff_Text.text = string.Empty;
        }
        else if (ItemSet_Bool == true || Main_UnityAds.Goblin_Buff == true) {
            AtkPower_Buff_Text.text = "+" + Temp3.ToString();
        }

        Temp1 = PlayerPrefs.GetInt("KillTheBoss_Sword_AtkSpeed");
        Temp2 = PlayerPrefs.GetInt("KillTheBoss_Value_AtkSpeed");        
        // Lower is faster. Example: sword AtkSpeed 10, divisor 720, Rapid sword 0 gives (550 -
        // 6)/720*1 = 0.7556, shown as "0.756". Each Rapid sword point takes 1% off.
        AtkSpeed_Text.text = ((550 - PlayerPrefs.GetInt("KillTheBoss_Sword_AtkSpeed") * 0.6f) / TempPower * (1 - PlayerPrefs.GetInt("KillTheBoss_Value_AtkSpeed") * 0.01f)).ToString("N3");
        if (ItemSet_Bool == false)
        {
            AtkSpeed_Buff_Text.text = string.Empty;
        }
        else if (ItemSet_Bool == true)
        {
            // The set bonus is 15% of the same value, prefixed with "-" because it reduces the
            // interval.
            AtkSpeed_Buff_Text.text = "-" + ((550 - PlayerPrefs.GetInt("KillTheBoss_Sword_AtkSpeed") * 0.6f) / TempPower * (1 - (PlayerPrefs.GetInt("KillTheBoss_Value_AtkSpeed") * 0.01f)) * 0.15f).ToString("N3");
        }

        Temp1 = PlayerPrefs.GetInt("KillTheBoss_Shield_Shield");
        Temp2 = PlayerPrefs.GetInt("KillTheBoss_Value_Shield");                
        Shield_Text.text = (Temp1 + Temp2).ToString();
        PlayerPrefs.SetInt("KillTheBoss_Growth_4", (Temp1 + Temp2));
        if (ItemSet_Bool == false) {
            Shield_Buff_Text.text = string.Empty;
        }
        else if (ItemSet_Bool == true) {
            // The value is parsed back from the text just written, so it is the same integer
            // total.
            Temp3 = (int)(int.Parse(Shield_Text.text) * 0.15f);
            Shield_Buff_Text.text = "+" + Temp3.ToString();
        }

        Temp1 = PlayerPrefs.GetInt("KillTheBoss_Shield_Repair");
        Temp2 = PlayerPrefs.GetInt("KillTheBoss_Value_Repair");
        Repair_Text.text = (Temp1 + Temp2).ToString();
        PlayerPrefs.SetInt("KillTheBoss_Growth_5", (Temp1 + Temp2));
        if (ItemSet_Bool == false) {
            Repair_Buff_Text.text = string.Empty;
        }
        else if (ItemSet_Bool == true) {
            Temp3 = (int)(int.Parse(Repair_Text.text) * 0.15f);
            Repair_Buff_Text.text = "+" + Temp3.ToString();
        }        

        Temp1 = PlayerPrefs.GetInt("KillTheBoss_Armor_Fitness");
        Temp2 = PlayerPrefs.GetInt("KillTheBoss_Value_Fitness");
        Fitness_Text.text = (Temp1 + Temp2).ToString();
        PlayerPrefs.SetInt("KillTheBoss_Growth_3", (Temp1 + Temp2));
        if (ItemSet_Bool == true && Main_UnityAds.Goblin_Buff == false) {
            Temp3 = (int)(int.Parse(Fitness_Text.text) * 0.15f);
        }
        else if (ItemSet_Bool == false && Main_UnityAds.Goblin_Buff == true) {
            Temp3 = (int)(int.Parse(Fitness_Text.text) * 0.2f);
        }
        else if (ItemSet_Bool == true && Main_UnityAds.Goblin_Buff == true) {
            Temp3 = (int)(int.Parse(Fitness_Text.text) * 1.2f * 1.15f) - int.Parse(Fitness_Text.text);
        }
        if (ItemSet_Bool == false && Main_UnityAds.Goblin_Buff == false) {
            Fitness_Buff_Text.text = string.Empty;
        }
        else if (ItemSet_Bool == true || Main_UnityAds.Goblin_Buff == true) {
            Fitness_Buff_Text.text = "+" + Temp3.ToString();
        }

        Temp1 = PlayerPrefs.GetInt("KillTheBoss_Armor_Defense");
        Temp2 = PlayerPrefs.GetInt("KillTheBoss_Value_Defense");        
        Defense_Text.text = (Temp1 + Temp2).ToString();
        PlayerPrefs.SetInt("KillTheBoss_Growth_2", (Temp1 + Temp2));
        if (ItemSet_Bool == false)  {
            Defense_Buff_Text.text = string.Empty;
        }
        else if (ItemSet_Bool == true)  {
            Temp3 = (int)(int.Parse(Defense_Text.text) * 0.15f);
            Defense_Buff_Text.text = "+" + Temp3.ToString();
        }

        Temp1 = PlayerPrefs.GetInt("KillTheBoss_Current_Weight");
        Temp2 = PlayerPrefs.GetInt("KillTheBoss_Value_Weight");
        PlayerPrefs.SetInt("KillTheBoss_Growth_6", (Temp2));
        // Movement starts at 160 and gains 30% of spare capacity, truncated. Example: capacity 8,
        // carried 4 gives 160 + (int)1.2 = 161. Over capacity by 5 gives (int)(-1.5) = -1, so 159.
        PlayerPrefs.SetInt("KillTheBoss_Value_Movement", 160 + (int)((PlayerPrefs.GetInt("KillTheBoss_Value_Weight") - PlayerPrefs.GetInt("KillTheBoss_Current_Weight"))*0.3f) + PlayerPrefs.GetInt("Double pace Value"));
        MoveSpeed_Text.text = PlayerPrefs.GetInt("KillTheBoss_Value_Movement").ToString();

        // Shown as "carried/capacity", for example "4/8".
        Weight_Text.text = Temp1.ToString() + "/" + Temp2.ToString();
    }

    public void Entire_Value_Post()
    {
        // A balance above the cumulative amount ever gained is treated as invalid and reset to 0.
        // That is why every gold gain also raises the cumulative key.
        if (PlayerPrefs.GetInt("KillTheBoss_GAIN_CumulativeGOLD") < PlayerPrefs.GetInt("KillTheBoss_Gold")) {
            PlayerPrefs.SetInt("KillTheBoss_Gold", 0);
        }
        int tempvar1 = PlayerPrefs.GetInt("KillTheBoss_Gold");
        Gold_Text.text = tempvar1.ToString();
        // The Living_ keys mirror the cumulative totals each time the counters are refreshed.
        PlayerPrefs.SetInt("KillTheBoss_Living_5", PlayerPrefs.GetInt("KillTheBoss_GAIN_CumulativeGOLD"));

        if (PlayerPrefs.GetInt("KillTheBoss_GAIN_CumulativeDIA") < PlayerPrefs.GetInt("KillTheBoss_Dia")) {
            PlayerPrefs.SetInt("KillTheBoss_Dia", 0);
        }
        int tempvar2 = PlayerPrefs.GetInt("KillTheBoss_Dia");
        Dia_Text.text = tempvar2.ToString();
        PlayerPrefs.SetInt("KillTheBoss_Living_6", PlayerPrefs.GetInt("KillTheBoss_GAIN_CumulativeDIA"));

        int tempvar3 = PlayerPrefs.GetInt("KillTheBoss_Activity");
        int tempvar4 = PlayerPrefs.GetInt("KillTheBoss_Activity_Cash");
        Activity_Text.text = tempvar3.ToString();
        Activity_CashText.text = "+" + tempvar4.ToString();                
    }

    //******************************************************************************************************************

    public void Profile_Stat_Onoff()
    {
        AudioSound.PlayOneShot(Entire_Button_Sound);

        // Shows the detail box when the flag is true and hides it when false, flipping the flag
        // each call.
        if (Profile_DetailBool == true)
        {
            Profile_Detailbox.SetActive(true);
            Profile_DetailBool = false;
        }
        else if (Profile_DetailBool == false)
        {
            Profile_Detailbox.SetActive(false);
            Profile_DetailBool = true;
        }
    }

    public int Entire_Gold_Return()
    {
        int tempvalue = PlayerPrefs.GetInt("KillTheBoss_Gold");
        return tempvalue;
    }

    public void Entire_Gold_Plus(int Plus_Gold)
    {
        AudioSound.PlayOneShot(Gold_Sound);

        // The cumulative gain is raised together with the balance. Without it, Entire_Value_Post
        // would see balance > cumulative and reset the balance to 0.
        PlayerPrefs.SetInt("KillTheBoss_GAIN_CumulativeGOLD", PlayerPrefs.GetInt("KillTheBoss_GAIN_CumulativeGOLD") + Plus_Gold);
        PlayerPrefs.SetInt("KillTheBoss_Gold", PlayerPrefs.GetInt("KillTheBoss_Gold") + Plus_Gold);
        Entire_Value_Post();

        // Green text and outline for gains. They are set on the template before Instantiate so the
        // clone copies them.
        Text_Prefab.GetComponent<Text>().color = hexColor(153, 203, 69, 255); // #99cb45
        Text_Prefab.GetComponent<Outline>().effectColor = hexColor(27, 58, 9, 255);  // #1B3A09

        Text_Prefab.GetComponent<Text>().text = ("+" + Plus_Gold.ToString());
        GameObject Current_Image = Instantiate(Text_Prefab);
        // SetParent keeps world position by default, so local position and scale are reset to put
        // the popup at the anchor's origin.
        Current_Image.transform.SetParent(Gold_Point.transform);
        RectTransform Current_RectTransform = Current_Image.GetComponent<RectTransform>();
        Current_RectTransform.localPosition = new Vector3(0, 0, 0);
        Current_RectTransform.localScale = new Vector3(1, 1, 1);
    }

    public void Entire_Gold_Minus(int Minus_Gold)
    {
        AudioSound.PlayOneShot(Gold_Sound);

        // Spending only raises the spend total. Cumulative gain is unchanged, so the balance stays
        // at or below it.
        PlayerPrefs.SetInt("KillTheBoss_SPEND_CumulativeGOLD", PlayerPrefs.GetInt("KillTheBoss_SPEND_CumulativeGOLD") + Minus_Gold);
        PlayerPrefs.SetInt("KillTheBoss_Gold", PlayerPrefs.GetInt("KillTheBoss_Gold") - Minus_Gold);
        Entire_Value_Post();

        // Red text and outline for losses.
        Text_Prefab.GetComponent<Text>().color = hexColor(200, 53, 53, 255); //#C83535
        Text_Prefab.GetComponent<Outline>().effectColor = hexColor(45, 6, 6, 255);  // #2D0606

        Text_Prefab.GetComponent<Text>().text = ("-" + Minus_Gold.ToString());
        GameObject Current_Image = Instantiate(Text_Prefab);
        Current_Image.transform.SetParent(Gold_Point.transform);
        RectTransform Current_RectTransform = Current_Image.GetComponent<RectTransform>();
        Current_RectTransform.localPosition = new Vector3(0, 0, 0);
        Current_RectTransform.localScale = new Vector3(1, 1, 1);
    }

    public int Entire_Dia_Return()
    {
        int tempvalue = PlayerPrefs.GetInt("KillTheBoss_Dia");
        return tempvalue;
    }

    public void Entire_Dia_Plus(int Plus_Dia)
    {
        AudioSound.PlayOneShot(Dia_Sound);

        PlayerPrefs.SetInt("KillTheBoss_GAIN_CumulativeDIA", PlayerPrefs.GetInt("KillTheBoss_GAIN_CumulativeDIA") + Plus_Dia);
        PlayerPrefs.SetInt("KillTheBoss_Dia", PlayerPrefs.GetInt("KillTheBoss_Dia") + Plus_Dia);
        Entire_Value_Post();

        Text_Prefab.GetComponent<Text>().color = hexColor(153, 203, 69, 255); // #99cb45
        Text_Prefab.GetComponent<Outline>().effectColor = hexColor(27, 58, 9, 255);  // #1B3A09

        Text_Prefab.GetComponent<Text>().text = ("+" + Plus_Dia.ToString());
        GameObject Current_Image = Instantiate(Text_Prefab);
        Current_Image.transform.SetParent(Dia_Point.transform);
        RectTransform Current_RectTransform = Current_Image.GetComponent<RectTransform>();
        Current_RectTransform.localPosition = new Vector3(0, 0, 0);
        Current_RectTransform.localScale = new Vector3(1, 1, 1);
    }

    public void Entire_Dia_Minus(int Minus_Dia)
    {
        AudioSound.PlayOneShot(Dia_Sound);

        PlayerPrefs.SetInt("KillTheBoss_SPEND_CumulativeDIA", PlayerPrefs.GetInt("KillTheBoss_SPEND_CumulativeDIA") + Minus_Dia);
        PlayerPrefs.SetInt("KillTheBoss_Dia", PlayerPrefs.GetInt("KillTheBoss_Dia") - Minus_Dia);
        Entire_Value_Post();

        Text_Prefab.GetComponent<Text>().color = hexColor(200, 53, 53, 255); //#C83535
        Text_Prefab.GetComponent<Outline>().effectColor = hexColor(45, 6, 6, 255);  // #2D0606

        Text_Prefab.GetComponent<Text>().text = ("-" + Minus_Dia.ToString());
        GameObject Current_Image = Instantiate(Text_Prefab);
        Current_Image.transform.SetParent(Dia_Point.transform);
        RectTransform Current_RectTransform = Current_Image.GetComponent<RectTransform>();
        Current_RectTransform.localPosition = new Vector3(0, 0, 0);
        Current_RectTransform.localScale = new Vector3(1, 1, 1);
    }

    /// <summary>
    /// Cacul_ updates both level totals silently. Post_EntireLevel_Plus does the same with a sound
    /// and a popup.
    /// </summary>
    public void Cacul_EntireLevel_Plus(int Temp_Level)
    {
        PlayerPrefs.SetInt("KillTheBoss_TotalLevel", PlayerPrefs.GetInt("KillTheBoss_TotalLevel") + Temp_Level);
        PlayerPrefs.SetInt("KillTheBoss_RemainLevel", PlayerPrefs.GetInt("KillTheBoss_RemainLevel") + Temp_Level);
    }

    public void Post_EntireLevel_Plus(int Temp_Level)
    {
        AudioSound.PlayOneShot(Level_Sound);

        PlayerPrefs.SetInt("KillTheBoss_TotalLevel", PlayerPrefs.GetInt("KillTheBoss_TotalLevel") + Temp_Level);
        PlayerPrefs.SetInt("KillTheBoss_RemainLevel", PlayerPrefs.GetInt("KillTheBoss_RemainLevel") + Temp_Level);


        Text_Prefab.GetComponent<Text>().color = hexColor(153, 203, 69, 255); // #99cb45
        Text_Prefab.GetComponent<Outline>().effectColor = hexColor(27, 58, 9, 255);  // #1B3A09

        Text_Prefab.GetComponent<Text>().text = ("+" + Temp_Level.ToString());
        GameObject Current_Image = Instantiate(Text_Prefab);
        Current_Image.transform.SetParent(Level_Point.transform);
        RectTransform Current_RectTransform = Current_Image.GetComponent<RectTransform>();
        Current_RectTransform.localPosition = new Vector3(0, 0, 0);
        Current_RectTransform.localScale = new Vector3(1, 1, 1);
    }

    /// <summary>
    /// Changes only the remaining total. A negative argument spends levels.
    /// </summary>
    public void Cacul_RemainLevel(int Temp_Level)
    {
        PlayerPrefs.SetInt("KillTheBoss_RemainLevel", PlayerPrefs.GetInt("KillTheBoss_RemainLevel") + Temp_Level);
    }

    public int Entire_Level_Return()
    {
        int tempvalue = PlayerPrefs.GetInt("KillTheBoss_TotalLevel");
        return tempvalue;
    }

    public int RemainLevel_Return()
    {
        int tempvalue = PlayerPrefs.GetInt("KillTheBoss_RemainLevel");
        return tempvalue;
    }

    /// <summary>
    /// The key is built from the type string, for example "X Entire Point" for type "X". A missing
    /// key reads as 0.
    /// </summary>
    public int BoxLevel_Return(string Temp_Type)
    {
        int tempvalue = PlayerPrefs.GetInt(Temp_Type + " Entire Point");
        return tempvalue;
    }

    public void Cacul_BoxLevel(string Temp_Type, int Temp_Level)
    {
        PlayerPrefs.SetInt(Temp_Type + " Entire Point", PlayerPrefs.GetInt(Temp_Type + " Entire Point") + Temp_Level);
    }

    public void Cacul_BoxGold(string Temp_Type, int Temp_Level)
    {
        PlayerPrefs.SetInt(Temp_Type + " Entire Gold", PlayerPrefs.GetInt(Temp_Type + " Entire Gold") + Temp_Level);

    }

    /// <summary>
    /// Spends one base activity point. This does not start FlagTime_Keyin; only Start and
    /// FlagTime_OnLine start the countdown.
    /// </summary>
    public void Entire_BaseActivity_Minus()
    {
        AudioSound.PlayOneShot(Flag_Sound);

        PlayerPrefs.SetInt("KillTheBoss_Activity", PlayerPrefs.GetInt("KillTheBoss_Activity") - 1);
        Entire_Value_Post();
        
        Text_Prefab.GetComponent<Text>().color = hexColor(200, 53, 53, 255); //#C83535
        Text_Prefab.GetComponent<Outline>().effectColor = hexColor(45, 6, 6, 255);  // #2D0606
        Text_Prefab.GetComponent<Text>().text = ("-1");
        GameObject Current_Image = Instantiate(Text_Prefab);
        Current_Image.transform.SetParent(Activity_Point.transform);
        RectTransform Current_RectTransform = Current_Image.GetComponent<RectTransform>();
        Current_RectTransform.localPosition = new Vector3(0, 0, 0);
        Current_RectTransform.localScale = new Vector3(1, 1, 1);
    }

    /// <summary>
    /// Spends from the separate cash activity key, which has no maximum or regeneration here.
    /// </summary>
    public void Entire_CashActivity_Minus()
    {
        AudioSound.PlayOneShot(Flag_Sound);

        PlayerPrefs.SetInt("KillTheBoss_Activity_Cash", PlayerPrefs.GetInt("KillTheBoss_Activity_Cash") - 1);
        Entire_Value_Post();
        
        Text_Prefab.GetComponent<Text>().color = hexColor(200, 53, 53, 255); //#C83535
        Text_Prefab.GetComponent<Outline>().effectColor = hexColor(45, 6, 6, 255);  // #2D0606
        Text_Prefab.GetComponent<Text>().text = ("-1");
        GameObject Current_Image = Instantiate(Text_Prefab);
        Current_Image.transform.SetParent(Cash_Activity_Point.transform);
        RectTransform Current_RectTransform = Current_Image.GetComponent<RectTransform>();
        Current_RectTransform.localPosition = new Vector3(0, 0, 0);
        Current_RectTransform.localScale = new Vector3(1, 1, 1);
    }

    public void Entire_Activity_Plus(int Plus_Activity)
    {
        AudioSound.PlayOneShot(Flag_Sound);

        PlayerPrefs.SetInt("KillTheBoss_Activity", PlayerPrefs.GetInt("KillTheBoss_Activity") + Plus_Activity);
        // Reaching the maximum stops the per-second countdown and shows "Max". The value itself is
        // not clamped, so it can exceed the maximum.
        if (PlayerPrefs.GetInt("KillTheBoss_Activity_Max") <= PlayerPrefs.GetInt("KillTheBoss_Activity")) {
            CancelInvoke("FlagTime_OnLine");
            Activity_Time_Text.text = "Max";
        }
        Entire_Value_Post();
        
        Text_Prefab.GetComponent<Text>().color = hexColor(153, 203, 69, 255); // #99cb45
        Text_Prefab.GetComponent<Outline>().effectColor = hexColor(27, 58, 9, 255);  // #1B3A09

        Text_Prefab.GetComponent<Text>().text = ("+" + Plus_Activity.ToString());
        GameObject Current_Image = Instantiate(Text_Prefab);
        Current_Image.transform.SetParent(Activity_Point.transform);
        RectTransform Current_RectTransform = Current_Image.GetComponent<RectTransform>();
        Current_RectTransform.localPosition = new Vector3(0, 0, 0);
        Current_RectTransform.localScale = new Vector3(1, 1, 1);
    }

    public void Entire_Activity_Minus(int Minus_Activity)
    {
        // Unlike the other activity methods, this plays no sound.
        PlayerPrefs.SetInt("KillTheBoss_Activity", PlayerPrefs.GetInt("KillTheBoss_Activity") - Minus_Activity);
        Entire_Value_Post();
        
        Text_Prefab.GetComponent<Text>().color = hexColor(200, 53, 53, 255); //#C83535
        Text_Prefab.GetComponent<Outline>().effectColor = hexColor(45, 6, 6, 255);  // #2D0606

        Text_Prefab.GetComponent<Text>().text = ("-" + Minus_Activity.ToString());
        GameObject Current_Image = Instantiate(Text_Prefab);
        Current_Image.transform.SetParent(Activity_Point.transform);
        RectTransform Current_RectTransform = Current_Image.GetComponent<RectTransform>();
        Current_RectTransform.localPosition = new Vector3(0, 0, 0);
        Current_RectTransform.localScale = new Vector3(1, 1, 1);
    }

    void Player_Icon_Change()
    {
        // The armor number picks the portrait, for example "No_7" loads "Armor-No_7" from
        // Resources.
        int Temp_Check = int.Parse(PlayerPrefs.GetString("KillTheBoss_Armor_ItemName").Substring(3));
        Player_Icon.sprite = Resources.Load<Sprite>("Play_Resources/Item_Sprite/3_Armor_Item/Armor-No_" + Temp_Check);
    }

    
    void FlagTime_Check()
    {        
        // Offline regeneration applies only while below the maximum.
        if (PlayerPrefs.GetInt("KillTheBoss_Activity_Max") > PlayerPrefs.GetInt("KillTheBoss_Activity"))
        {            
            int savedTime = PlayerPrefs.GetInt("Time_Spend_Flag");
            // Rebuilds seconds since 2000-01-01 from whole days plus hours, minutes and seconds,
            // matching the scale of Time_Spend_Flag.
            int Temp_dd = (Flag_unbiasedTimer - new DateTime(2000, 1, 1)).Days;
            int Temp_HH = int.Parse(Flag_unbiasedTimer.ToString("HH"));
            int Temp_mm = int.Parse(Flag_unbiasedTimer.ToString("mm"));
            int Temp_ss = int.Parse(Flag_unbiasedTimer.ToString("ss"));

            int TotalTime = ((Temp_dd* 24 * 60 * 60)+(Temp_HH* 60 * 60)+(Temp_mm* 60)+Temp_ss) - savedTime;

            // One point per 1200 seconds. Example: 3000 seconds elapsed gives _temp = 2 and __temp
            // = 600.
            int _temp = TotalTime / 1200;
            int __temp = TotalTime % 1200;

            if (_temp > 0)  {
                PlayerPrefs.SetInt("KillTheBoss_Activity", PlayerPrefs.GetInt("KillTheBoss_Activity") + _temp);
                // The stamp is moved to now minus the remainder, so the 600 unspent seconds in the
                // example still count toward the next point.
                PlayerPrefs.SetInt("Time_Spend_Flag", (((Flag_unbiasedTimer - new DateTime(2000, 1, 1)).Days * 24 * 60 * 60) + (int.Parse(Flag_unbiasedTimer.ToString("HH")) * 60 * 60) + (int.Parse(Flag_unbiasedTimer.ToString("mm")) * 60) + int.Parse(Flag_unbiasedTimer.ToString("ss")) - __temp));
            }
            // Integer division truncates toward zero, so this applies only when the stored stamp
            // is at least 1200 seconds ahead of now. In that case activity is filled to the
            // maximum and the stamp is reset to now.
            if (_temp < 0) {
                PlayerPrefs.SetInt("KillTheBoss_Activity", PlayerPrefs.GetInt("KillTheBoss_Activity_Max"));
                PlayerPrefs.SetInt("Time_Spend_Flag", (((Flag_unbiasedTimer - new DateTime(2000, 1, 1)).Days * 24 * 60 * 60) + (int.Parse(Flag_unbiasedTimer.ToString("HH")) * 60 * 60) + (int.Parse(Flag_unbiasedTimer.ToString("mm")) * 60) + int.Parse(Flag_unbiasedTimer.ToString("ss"))));
            }
            // Credited points are clamped to the maximum.
            if (PlayerPrefs.GetInt("KillTheBoss_Activity") > PlayerPrefs.GetInt("KillTheBoss_Activity_Max")) {
                PlayerPrefs.SetInt("KillTheBoss_Activity", PlayerPrefs.GetInt("KillTheBoss_Activity_Max"));
            }
            Entire_Value_Post();

            // The review prompt appears only when activity is 0 and the review key has never been
            // set.
            if (PlayerPrefs.GetInt("KillTheBoss_Activity") == 0 && PlayerPrefs.GetString("KillTheBoss_Review") == string.Empty)
            {
                Review_Tutorials_Obj.SetActive(true);
                YesNo_Review.SetActive(true);
                Ok_Tutorials.SetActive(false);
                Review_Text.font = Json_Translation_Script.Return_Font("Dimbo");
                Review_Text.text = Json_Translation_Script.Translation_Main_Etc(40);
                // Old listeners are removed first so repeated prompts do not stack several
                // handlers on the button.
                YesNo_Review.transform.GetChild(1).gameObject.GetComponent<Button>().onClick.RemoveAllListeners();
                YesNo_Review.transform.GetChild(1).gameObject.GetComponent<Button>().onClick.AddListener(delegate { Review_Request(); });
            }
        }
    }

    void FlagTime_Keyin()
    {
        int savedTime = PlayerPrefs.GetInt("Time_Spend_Flag");
        int Temp_dd = (Flag_unbiasedTimer - new DateTime(2000, 1, 1)).Days;
        int Temp_HH = int.Parse(Flag_unbiasedTimer.ToString("HH"));
        int Temp_mm = int.Parse(Flag_unbiasedTimer.ToString("mm"));
        int Temp_ss = int.Parse(Flag_unbiasedTimer.ToString("ss"));

        int TotalTime = ((Temp_dd * 24 * 60 * 60) + (Temp_HH * 60 * 60) + (Temp_mm * 60) + Temp_ss) - savedTime;

        // Only the remainder matters here. With 600 seconds past the last point, the countdown
        // starts at 1200 - 600 = 600, shown as "10:00".
        int __temp = TotalTime % 1200;

        Flag_CoolTime_20 = 1200 - __temp;

        //Post
        InvokeRepeating("FlagTime_OnLine", 0, 1f);
    }
        
    void FlagTime_OnLine()
    {
        // The value is shown before being lowered, so 600 displays "10:00" and the next tick
        // displays "09:59".
        KTCTime_MM_Post = Flag_CoolTime_20 / 60;
        KTCTime_SS_Post = Flag_CoolTime_20 % 60;
        Flag_CoolTime_20 = Flag_CoolTime_20 - 1;
        Activity_Time_Text.text = KTCTime_MM_Post.ToString("00") + ":" + KTCTime_SS_Post.ToString("00");

        // When the count reaches 0, one point is added. Entire_Activity_Plus already cancels the
        // repeat if that fills activity to the maximum.
        if (Flag_CoolTime_20 <= 0)  {

            Entire_Activity_Plus(1);
            if (PlayerPrefs.GetInt("KillTheBoss_Activity_Max") > PlayerPrefs.GetInt("KillTheBoss_Activity")) {
                Flag_unbiasedTimer = UnbiasedTime.Instance.Now();
                // Still below the maximum: the stamp is set to now and the countdown restarts at a
                // full 1200 seconds through FlagTime_Keyin.
                PlayerPrefs.SetInt("Time_Spend_Flag", (((Flag_unbiasedTimer - new DateTime(2000, 1, 1)).Days * 24 * 60 * 60) + (int.Parse(Flag_unbiasedTimer.ToString("HH")) * 60 * 60) + (int.Parse(Flag_unbiasedTimer.ToString("mm")) * 60) + int.Parse(Flag_unbiasedTimer.ToString("ss"))));
                CancelInvoke("FlagTime_OnLine");
                FlagTime_Keyin();
            }
            if (PlayerPrefs.GetInt("KillTheBoss_Activity_Max") <= PlayerPrefs.GetInt("KillTheBoss_Activity")) {
                CancelInvoke("FlagTime_OnLine");
                Activity_Time_Text.text = "Max";
            }

        }
    }

    void Review_Request()
    {
        // The review key is set first so the prompt condition in FlagTime_Check stays false
        // afterwards.
        PlayerPrefs.SetString("KillTheBoss_Review", "Complete");
        // Adds the full maximum. Since the prompt appears only at 0, the usual result is exactly
        // the maximum, for example 0 + 10 = 10.
        Entire_Activity_Plus(PlayerPrefs.GetInt("KillTheBoss_Activity_Max"));
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.renvelix.KillTheBoss");
    }

    void Level_Check()
    {
        // Required experience is (int)(L*(L+2))^1.55. Level 1 gives (int)3^1.55 = 5, matching
        // Init_Game, and level 2 gives (int)8^1.55 = 25.
        PlayerPrefs.SetInt("KillTheBoss_CurrentExp_Max", (int)Mathf.Pow(PlayerPrefs.GetInt("KillTheBoss_Player_Level") * (2 + PlayerPrefs.GetInt("KillTheBoss_Player_Level")), 1.55f));
        if (PlayerPrefs.GetInt("KillTheBoss_Player_Level") < 33) {
            // At most one level is gained per call. Surplus experience carries over, for example
            // 30 at level 1 becomes level 2 with 25.
            if (PlayerPrefs.GetInt("KillTheBoss_CurrentExp_Value") >= PlayerPrefs.GetInt("KillTheBoss_CurrentExp_Max")) {
                PlayerPrefs.SetInt("KillTheBoss_Player_Level", PlayerPrefs.GetInt("KillTheBoss_Player_Level") + 1);
                PlayerPrefs.SetInt("KillTheBoss_CurrentExp_Value", PlayerPrefs.GetInt("KillTheBoss_CurrentExp_Value") - PlayerPrefs.GetInt("KillTheBoss_CurrentExp_Max"));
                PlayerPrefs.SetInt("KillTheBoss_CurrentExp_Max", (int)Mathf.Pow(PlayerPrefs.GetInt("KillTheBoss_Player_Level") * (2 + PlayerPrefs.GetInt("KillTheBoss_Player_Level")), 1.55f));
                PlayerPrefs.SetInt("KillTheBoss_Etc_9", PlayerPrefs.GetInt("KillTheBoss_Player_Level"));
                Post_EntireLevel_Plus(1);                

                if (Main_Manager != null) {
                    Main_Manager.LevelUp_BoxOn();
                }
            }
            Profile_Level_Text.text = PlayerPrefs.GetInt("KillTheBoss_Player_Level").ToString();
            // Fill is current/required, for example 10/25 = 0.4.
            var Temp_Iamge = 1 / (float)(PlayerPrefs.GetInt("KillTheBoss_CurrentExp_Max"));
            Profile_Exp_Image.fillAmount = (PlayerPrefs.GetInt("KillTheBoss_CurrentExp_Value") * Temp_Iamge);
            Profile_Exp_Text.text = ("EXP " + PlayerPrefs.GetInt("KillTheBoss_CurrentExp_Value").ToString() + "/"
                                   + PlayerPrefs.GetInt("KillTheBoss_CurrentExp_Max").ToString());
        }
        // Level is capped at 33. Experience is zeroed there and the bar is shown full with "-" in
        // place of the numbers.
        if (PlayerPrefs.GetInt("KillTheBoss_Player_Level") >= 33) {
            PlayerPrefs.SetInt("KillTheBoss_Player_Level", 33);
            PlayerPrefs.SetInt("KillTheBoss_CurrentExp_Value", 0);
            PlayerPrefs.SetInt("KillTheBoss_CurrentExp_Max", (int)Mathf.Pow(PlayerPrefs.GetInt("KillTheBoss_Player_Level") * (2 + PlayerPrefs.GetInt("KillTheBoss_Player_Level")), 1.55f));
            Profile_Level_Text.text = PlayerPrefs.GetInt("KillTheBoss_Player_Level").ToString();
            Profile_Exp_Image.fillAmount = 1;
            Profile_Exp_Text.text = "-";
        }        
    }

    void Smelting_Late()
    {
        float temppower = 0;
        // For every cleared stage, each difficulty whose stored clear value is at least 3 adds 10.
        for (int i = 1; i <= PlayerPrefs.GetInt("KillTheBoss_ClearStage"); i++)
        {
            if (PlayerPrefs.GetInt(i + "EasyClear") >= 3)
            {
                temppower = temppower + 10;
            }
            if (PlayerPrefs.GetInt(i + "NormalClear") >= 3)
            {
                temppower = temppower + 10;
            }
            if (PlayerPrefs.GetInt(i + "HardClear") >= 3)
            {
                temppower = temppower + 10;
            }
        }

        PlayerPrefs.SetInt("KillTheBoss_Smething_Value", (int)(temppower));

        float Temp_Finn = 1 / 27f;
        // The bar fills at 27 after scaling by 0.01, so a raw value of 2700 fills it. Example: 30
        // shows "smelting rate +0.3" with fill 0.3/27.
        Profile_Smething_Image.fillAmount = (temppower * 0.01f * Temp_Finn);
        Profile_Smething_Text.text = ("smelting rate +" + (temppower * 0.01f).ToString("N1"));
    }

    void ItemSet_Check()
    {
        int Temp_Armor = int.Parse(PlayerPrefs.GetString("KillTheBoss_Armor_ItemName").Substring(3));
        int Temp_Shield = int.Parse(PlayerPrefs.GetString("KillTheBoss_Shield_ItemName").Substring(3));
        int Temp_Sword = int.Parse(PlayerPrefs.GetString("KillTheBoss_Sword_ItemName").Substring(3));

        // The set bonus applies only when all three equipped numbers match and are 3 or more. All
        // "No_5" gives true; all "No_1" or a mix gives false.
        if (Temp_Sword != Temp_Shield || Temp_Shield != Temp_Armor || Temp_Armor != Temp_Sword || Temp_Sword < 3) {
            ItemSet_Bool = false;
            Profile_Circle_Image.sprite = Profile_Circle_Sprite[0];
        } 
        else if (Temp_Sword == Temp_Shield && Temp_Shield == Temp_Armor && Temp_Armor == Temp_Sword && Temp_Sword >= 3) {
            ItemSet_Bool = true;
            Profile_Circle_Image.sprite = Profile_Circle_Sprite[1];
        }                
    }

    void Goblin_Check()
    {
        // Either stored string turns the flag on. Any other value leaves the flag as it already
        // was.
        if (PlayerPrefs.GetString("KillTheBoss_UnityAds") == "Goblin_buff") {
            Main_UnityAds.Goblin_Buff = true;
        }
        else if (PlayerPrefs.GetString("KillTheBoss_UnityAds") == "Ad_buff") {
            Main_UnityAds.Goblin_Buff = true;
        }
    }

    void Tutorials_Popup()
    {
        PlayReward.RecentPlay_Result = true;

        Review_Tutorials_Obj.SetActive(true);
        YesNo_Review.SetActive(false);
        Ok_Tutorials.SetActive(true);
        // The integer overload of Random.Range excludes the upper bound, so the index is 0..4.
        int Temp_Deal = UnityEngine.Random.Range(0, 5);

        Tutorials_Text.font = Json_Translation_Script.Return_Font("Dimbo");
        Tutorials_Text.text = Json_Translation_Script.Translation_Main_Etc(41 + Temp_Deal);
        Ok_Tutorials.GetComponent<Image>().sprite = Tutorials_Sprite[Temp_Deal];                
        // Existing listeners on the button are removed, and none is added here.
        Ok_Tutorials.transform.GetChild(1).gameObject.GetComponent<Button>().onClick.RemoveAllListeners();
    }
    
    //******************************************************************************************************************

    void OnApplicationPause() {
    }

    void OnApplicationFocus(bool Temp_Bool) {
        // True means focus was gained. The scene reloads only if HomeKey_Controll is set.
        if (Temp_Bool == true)  {
            if (HomeKey_Controll == true) {
                SceneManager.LoadScene(SceneManager.GetActiveScene().name);
            }
        }
    }

    Vector4 hexColor(float r, float g, float b, float a){
        // Float division maps 0..255 to 0..1. Unity converts the Vector4 implicitly where a Color
        // is assigned, for example (200,53,53,255) becomes (0.78,0.21,0.21,1).
        Vector4 vector = new Vector4(r / 255, g / 255, b / 255, a / 255);
        return vector;
    }
}
