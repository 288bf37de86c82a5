/*
 * Builds and updates the achievement list: 44 slots, 11 titles in each of four categories, whose
 * progress, tier and claim state are kept in PlayerPrefs under keys of the form
 * "KillTheBoss_{category}_{title}". Start runs the daily reset check and then
 * Achevment_Line_Table, which creates every slot through CreateAchievment and SetAchievmentInfo in
 * "Apply" mode, sorts the slots by a computed key and parents them in that order. Claiming a
 * reward goes through Receive_Button, which updates PlayerPrefs and starts a coroutine that
 * destroys and rebuilds the whole table. Achevment_Line_Table_ReadMain runs the same per-slot
 * logic in "Check" mode only to find claimable entries, and a once-per-second countdown shows the
 * time left until midnight.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Needs an AudioSource on the same GameObject and a first child that contains a child named
/// "General", which receives the slots.
/// </summary>
public class Achievment_Manager : MonoBehaviour
{
    #region Variable

    //Achievment Gameobject and Array Define 
    public Profile_Panel Profile_Panel;
    /// <summary>
    /// The prefab must carry an Achievment_Slot component, which every step in SetAchievmentInfo
    /// reads; for Etc entries the first child of its child 2 is also resized.
    /// </summary>
    public GameObject AchievmentPrefab;
    /// <summary>
    /// Indexed by category: 0 Fight, 1 Growth, 2 Living, 3 Etc; Reward_Image uses the same
    /// indexing, including index 3 for Etc.
    /// </summary>
    public Sprite[] Achiev_Mark = new Sprite[4];
    /// <summary>
    /// Index 0 is drawn for tiers not yet reached and for an unclaimed daily, index 1 for reached
    /// tiers and a claimed daily.
    /// </summary>
    public Sprite[] Achiev_Trophy = new Sprite[2];
    /// <summary>
    /// Index 0 is the in-progress gauge, 1 the claimable gauge and 2 the finished gauge.
    /// </summary>
    public Sprite[] Gauge_Image = new Sprite[3];
    public Sprite[] Reward_Image = new Sprite[3];

    /// <summary>
    /// Filled only by Achevment_Line_Table_ReadMain, which replaces it with a new list on each
    /// call.
    /// </summary>
    [HideInInspector]
    public List<GameObject> Earn_Achievment_Slot;
    /// <summary>
    /// Sort keys kept parallel to Achievment_GameOjb: the key at index i belongs to the slot at
    /// index i, and the sort swaps both arrays together.
    /// </summary>
    public int[] Achievment_Array = new int[44];
    /// <summary>
    /// Next write index into Achievment_GameOjb; CreateAchievment wraps it to 0 once it passes 43,
    /// so each pass of 44 calls starts at index 0.
    /// </summary>
    int Achievment_int = 0;
    GameObject[] Achievment_GameOjb = new GameObject[44];

    //Achievment grand_Trophy
    public Text Total_Trophy_Text;
    /// <summary>
    /// Copy of "KillTheBoss_Total_Receive", the number of rewards claimed so far.
    /// </summary>
    int Total_Trophy_int = 0;
    /// <summary>
    /// Reset to false at the start of each pass and set true by any slot whose Clear key reads
    /// "NotReceive".
    /// </summary>
    [HideInInspector]
    public bool NotReceive_bool;

    //Automatic Flag KeyIn
    int KTCTime_HH_Post = 0;
    /// <summary>
    /// KTCTime_HM_Diff holds the seconds left until midnight; the two Post fields hold the hours
    /// and minutes shown.
    /// </summary>
    int KTCTime_MM_Post = 0;
    int KTCTime_HM_Diff = 0;
    public Text Achiev_Time_Text;

    public Door_Script Door_Script;

    //Daily Mission Reset Check
    System.DateTime Daily_unbiasedTimer;

    //Sound Array
    AudioSource AudioSound;
    public AudioClip Achive_Receive_Sound;

    #endregion

    #region Awake Start Update

    /// <summary>
    /// Applies the stored volume in Awake so it is in place before Start or any later sound plays.
    /// </summary>
    private void Awake()
    {
        AudioListener.volume = (float)Intro_Script.Static_Volume_Int;
    }

    void Start ()
    {
        // Enum_Achevment_Line plays the claim sound through this source.
        AudioSound = GetComponent<AudioSource>();
        // The snapshot must be taken before Time_OffLine_ResetCheck, which compares its month and
        // day with the stored day and starts the countdown from it.
        Daily_unbiasedTimer = UnbiasedTime.Instance.Now();
        Door_Script.Door_Open_Method();
        // The reset runs before the table is built so that on a new day the daily titles are drawn
        // with cleared progress.
        Time_OffLine_ResetCheck();
        Achevment_Line_Table();
    }

	void Update ()
    {
        // Escape closes the screen through Door_Script, passing "KillTheBoss_Main".
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Door_Script.Door_Close_Method("KillTheBoss_Main");
        }
	}

    #endregion

    #region Achievement Table Foundation

    /// <summary>
    /// Can be called again at any time: it first destroys the slots from the previous pass, then
    /// recreates all 44, sorts and parents them, and refreshes the trophy total.
    /// </summary>
    private void Achevment_Line_Table()
    {
        // Cleared here so that it ends true only if some slot in this pass is claimable.
        NotReceive_bool = false;

        //Slot Destroy
        for (int i = 0; i < Achievment_GameOjb.Length; i++)
        {
            // Entries are null on the first pass and skipped.
            if (Achievment_GameOjb[i] != null)
            {
                Destroy(Achievment_GameOjb[i]);
            }
        }

        //Slot Create
        int Temp_Title_Cnt = 0;

        // Categories are created in the order Fight, Growth, Living, Etc; with 11 titles each,
        // Temp_Title_Cnt runs 0..43 in step with Achievment_int, so key i and slot i describe the
        // same entry.
        for (int i=0; i<4; i++)
        {
            string Temp_Type=string.Empty;
            
            if(i==0)
            {
                Temp_Type = "Fight";
            }
            else if (i == 1)
            {
                Temp_Type = "Growth";
            }
            else if (i == 2)
            {
                Temp_Type = "Living";
            }
            else if (i == 3)
            {
                Temp_Type = "Etc";
            }

            // Title 0 is the daily entry of the category; titles 1 to 10 are tiered entries.
            for (int j = 0; j < 11; j++)
            {
                Achievment_Array[Temp_Title_Cnt] = CreateAchievment("Apply", Temp_Type, j);
                Temp_Title_Cnt++;
            }

        }

        //Array Sort (0~43)
        int tempInt;
        GameObject TempObj = null;

        // Exchange sort in descending order: after outer step i, position i holds the largest
        // remaining key. Because it swaps on ">=", equal keys are also swapped, so ties do not
        // keep creation order.
        for (int i = 0; i < 43; i++)
        {
            for (int j = (i + 1); j < 44; j++)
            {
                if (Achievment_Array[j] >= Achievment_Array[i])
                {
                    tempInt = Achievment_Array[j];
                    Achievment_Array[j] = Achievment_Array[i];
                    Achievment_Array[i] = tempInt;
                    TempObj = Achievment_GameOjb[j];
                    Achievment_GameOjb[j] = Achievment_GameOjb[i];
                    Achievment_GameOjb[i] = TempObj;
                }
            }
        }

        // SetParent places each transform as the last child, so the order of this loop becomes the
        // displayed order under "General".
        for (int i = 0; i < 44; i++)
        {
            Achievment_GameOjb[i].transform.SetParent(base.gameObject.transform.GetChild(0).transform.FindChild("General").transform);
            // Scale is reset because SetParent keeps the world transform by default, which can
            // change the local scale.
            Achievment_GameOjb[i].transform.localScale = new Vector3(1, 1, 1);
        }

        //Grand Total Count Trophy & Achievment
        Total_Trophy_int = PlayerPrefs.GetInt("KillTheBoss_Total_Receive");
        // The number of claims is written into the progress counter of Etc title 10, so that
        // achievement tracks the total number of rewards claimed; it is also stored as
        // "KillTheBoss_TotalTrophy".
        PlayerPrefs.SetInt("KillTheBoss_Etc_10", Total_Trophy_int);
        Total_Trophy_Text.text = Total_Trophy_int.ToString();
        PlayerPrefs.SetInt("KillTheBoss_TotalTrophy", Total_Trophy_int);

    }

    /// <summary>
    /// Instantiates one slot at Achievment_int, fills it through SetAchievmentInfo and returns its
    /// sort key. In "Check" mode the instance is destroyed right after it is inspected, so the
    /// result is carried by the PlayerPrefs writes, NotReceive_bool and Earn_Achievment_Slot.
    /// </summary>
    private int CreateAchievment(string Temp_Type,string Temp_Achiev_Mark,int Temp_Achiev_Title)
    {
        // Example: after Start's pass Achievment_int is 44, so the first call of the next pass
        // writes to index 0 again.
        if (Achievment_int > 43)
        {
            Achievment_int = 0;
        }

        Achievment_GameOjb[Achievment_int] = Instantiate(AchievmentPrefab) as GameObject;
        int Temp_Count = SetAchievmentInfo(Temp_Type, Achievment_GameOjb[Achievment_int], Temp_Achiev_Mark, Temp_Achiev_Title);

        if(Temp_Type=="Check")
        {
            Destroy(Achievment_GameOjb[Achievment_int]);
        }

        Achievment_int++;
        // In "Check" mode this is 0, because the key is computed only in "Apply" mode.
        return Temp_Count;
    }

    /// <summary>
    /// Reads the progress counter (Temp_Cnt) and the number of tiers reached (Temp_Trophy_Cnt, 0 to
    /// 5) for one category and title. It takes the target and reward from Json_Mechanism_Script,
    /// using row = category offset (0, 11, 22, 33) + title, and sets the Clear key to "NotReceive"
    /// when the target is met. In "Apply" mode it also draws the slot and returns its sort key.
    /// </summary>
    private int SetAchievmentInfo(string Temp_Type,GameObject achievment, string Temp_Achiev_Mark, int Temp_Achiev_Title)
    {
        int Temp_Count = 0;
        int Temp_Trophy_Cnt = 0;
        int Temp_Cnt = 0;
        int Temp_Target_Cnt = 0;
        int Reward_Value = 0;
        // Fill fraction per counter unit, 1/target; it stays 0 unless the tier is 0 to 4, so the
        // progress term of the sort key is 0 otherwise.
        float Gauge_Value = 0;

        //Get Information
        Temp_Trophy_Cnt = PlayerPrefs.GetInt("KillTheBoss_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Trophy_Value");
        // Example key: Growth title 3 reads "KillTheBoss_Growth_3"; keys that were never written
        // read as 0.
        Temp_Cnt = PlayerPrefs.GetInt("KillTheBoss_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title);

        if (Temp_Type == "Apply")
        {
            //Trophy Slot Init
            if (Temp_Achiev_Title == 0)
            {
                // A daily entry has a single trophy: all five images are hidden, then only the
                // middle one (index 2) is shown.
                for (int j = 0; j < 5; j++)
                {
                    achievment.GetComponent<Achievment_Slot>().Achiev_Trophy[j].color = Color.clear;
                }
                achievment.GetComponent<Achievment_Slot>().Achiev_Trophy[2].color = Color.white;
            }
            else if (Temp_Achiev_Title != 0)
            {
                for (int j = 0; j < 5; j++)
                {
                    achievment.GetComponent<Achievment_Slot>().Achiev_Trophy[j].color = Color.white;
                }
            }
            //Achievment & Gauge Text Font
            achievment.GetComponent<Achievment_Slot>().Achiev_Title.font = Json_Translation_Script.Return_Font("Fonth");
            achievment.GetComponent<Achievment_Slot>().Gauge_Title.font = Json_Translation_Script.Return_Font("Dimbo");
        }

        //Achievment Init & Calulate
        if (Temp_Achiev_Mark == "Fight")
        {
            // Fight uses mark and reward sprites at index 0.
            achievment.GetComponent<Achievment_Slot>().Achiev_Mark.sprite = Achiev_Mark[0];
            achievment.GetComponent<Achievment_Slot>().Reward_Image.sprite = Reward_Image[0];

            if (Temp_Achiev_Title == 0)
            {
                achievment.GetComponent<Achievment_Slot>().Achiev_Title.text = Json_Translation_Script.Translation_Achive(2);
                // The daily target and reward come from tier "_0" of row 0; once the entry is
                // "Complete" both are 0, so the reward text reads "+0".
                if (PlayerPrefs.GetString("KillTheBoss_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear") != "Complete")
                {
                    Temp_Target_Cnt = Json_Mechanism_Script.Achiev_Mechanism("Target_0", 0);
                    Reward_Value = Json_Mechanism_Script.Achiev_Mechanism("Reward_0", 0);
                }
                else if (PlayerPrefs.GetString("KillTheBoss_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear") == "Complete")
                {
                    Temp_Target_Cnt = 0;
                    Reward_Value = 0;
                }
                // Reaching the target marks the entry claimable unless it was already claimed
                // today; "Complete" is never overwritten here.
                if (Temp_Cnt >= Temp_Target_Cnt && PlayerPrefs.GetString("KillTheBoss_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear") != "Complete")
                {
                    PlayerPrefs.SetString("KillTheBoss_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
                }
                achievment.GetComponent<Achievment_Slot>().Gauge_Title.text = Json_Translation_Script.Translation_Achive(6);
            }
            else if (Temp_Achiev_Title != 0 && Temp_Trophy_Cnt < 5)
            {
                // The tier count picks the column: with 2 tiers reached the next target is
                // "Target_2"; the row equals the title, e.g. title 4 uses row 4.
                Temp_Target_Cnt = Json_Mechanism_Script.Achiev_Mechanism("Target_" + Temp_Trophy_Cnt, Temp_Achiev_Title);
                Reward_Value = Json_Mechanism_Script.Achiev_Mechanism("Reward_" + Temp_Trophy_Cnt, Temp_Achiev_Title);
                // Receive_Button later empties this flag and raises the tier, so the next build
                // tests against the next tier's target.
                if (Temp_Cnt >= Temp_Target_Cnt)
                {
                    PlayerPrefs.SetString("KillTheBoss_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
                }
                // Fight titles 1 to 10 use names 10 to 19 and gauge labels 20 to 29, with the
                // target count appended to the label.
                achievment.GetComponent<Achievment_Slot>().Achiev_Title.text = Json_Translation_Script.Translation_Achive(Temp_Achiev_Title + 9);
                achievment.GetComponent<Achievment_Slot>().Gauge_Title.text = Json_Translation_Script.Translation_Achive(Temp_Achiev_Title + 19) + Temp_Target_Cnt;
            }
            else if (Temp_Achiev_Title != 0 && Temp_Trophy_Cnt == 5)
            {
                // With all five tiers reached, the tier 4 target and reward are shown as the last
                // ones and no claim flag is set.
                Temp_Target_Cnt = Json_Mechanism_Script.Achiev_Mechanism("Target_" + 4, Temp_Achiev_Title);
                Reward_Value = Json_Mechanism_Script.Achiev_Mechanism("Reward_" + 4, Temp_Achiev_Title);
                achievment.GetComponent<Achievment_Slot>().Achiev_Title.text = Json_Translation_Script.Translation_Achive(Temp_Achiev_Title + 9);
                achievment.GetComponent<Achievment_Slot>().Gauge_Title.text = Json_Translation_Script.Translation_Achive(Temp_Achiev_Title + 19) + Temp_Target_Cnt;
            }

        }
        else if (Temp_Achiev_Mark == "Growth")
        {
            achievment.GetComponent<Achievment_Slot>().Achiev_Mark.sprite = Achiev_Mark[1];
            achievment.GetComponent<Achievment_Slot>().Reward_Image.sprite = Reward_Image[1];

            if (Temp_Achiev_Title == 0)
            {
                achievment.GetComponent<Achievment_Slot>().Achiev_Title.text = Json_Translation_Script.Translation_Achive(3);
                if (PlayerPrefs.GetString("KillTheBoss_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear") != "Complete")
                {
                    // Growth uses row offset 11, so its daily entry reads row 11.
                    Temp_Target_Cnt = Json_Mechanism_Script.Achiev_Mechanism("Target_0", 11);
                    Reward_Value = Json_Mechanism_Script.Achiev_Mechanism("Reward_0", 11);
                }
                else if (PlayerPrefs.GetString("KillTheBoss_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear") == "Complete")
                {
                    Temp_Target_Cnt = 0;
                    Reward_Value = 0;
                }
                if (Temp_Cnt >= Temp_Target_Cnt && PlayerPrefs.GetString("KillTheBoss_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear") != "Complete")
                {
                    PlayerPrefs.SetString("KillTheBoss_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
                }
                achievment.GetComponent<Achievment_Slot>().Gauge_Title.text = Json_Translation_Script.Translation_Achive(7);
            }
            else if (Temp_Achiev_Title != 0 && Temp_Trophy_Cnt < 5)
            {
                // Growth titles 1 to 10 read rows 12 to 21 and use names 30 to 39 and gauge labels
                // 40 to 49.
                Temp_Target_Cnt = Json_Mechanism_Script.Achiev_Mechanism("Target_" + Temp_Trophy_Cnt, Temp_Achiev_Title + 11);
                Reward_Value = Json_Mechanism_Script.Achiev_Mechanism("Reward_" + Temp_Trophy_Cnt, Temp_Achiev_Title + 11);
                if (Temp_Cnt >= Temp_Target_Cnt)
                {
                    PlayerPrefs.SetString("KillTheBoss_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
                }
                achievment.GetComponent<Achievment_Slot>().Achiev_Title.text = Json_Translation_Script.Translation_Achive(Temp_Achiev_Title + 29);
                achievment.GetComponent<Achievment_Slot>().Gauge_Title.text = Json_Translation_Script.Translation_Achive(Temp_Achiev_Title + 39) + Temp_Target_Cnt;
            }
            else if (Temp_Achiev_Title != 0 && Temp_Trophy_Cnt == 5)
            {
                Temp_Target_Cnt = Json_Mechanism_Script.Achiev_Mechanism("Target_" + 4, Temp_Achiev_Title + 11);
                Reward_Value = Json_Mechanism_Script.Achiev_Mechanism("Reward_" + 4, Temp_Achiev_Title + 11);
                achievment.GetComponent<Achievment_Slot>().Achiev_Title.text = Json_Translation_Script.Translation_Achive(Temp_Achiev_Title + 29);
                achievment.GetComponent<Achievment_Slot>().Gauge_Title.text = Json_Translation_Script.Translation_Achive(Temp_Achiev_Title + 39) + Temp_Target_Cnt;
            }
        }
        else if (Temp_Achiev_Mark == "Living")
        {
            achievment.GetComponent<Achievment_Slot>().Achiev_Mark.sprite = Achiev_Mark[2];
            achievment.GetComponent<Achievment_Slot>().Reward_Image.sprite = Reward_Image[2];

            if (Temp_Achiev_Title == 0)
            {
                achievment.GetComponent<Achievment_Slot>().Achiev_Title.text = Json_Translation_Script.Translation_Achive(4);
                if (PlayerPrefs.GetString("KillTheBoss_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear") != "Complete")
                {
                    // Living uses row offset 22, so its daily entry reads row 22.
                    Temp_Target_Cnt = Json_Mechanism_Script.Achiev_Mechanism("Target_0", 22);
                    Reward_Value = Json_Mechanism_Script.Achiev_Mechanism("Reward_0", 22);
                }
                else if (PlayerPrefs.GetString("KillTheBoss_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear") == "Complete")
                {
                    Temp_Target_Cnt = 0;
                    Reward_Value = 0;
                }
                if (Temp_Cnt >= Temp_Target_Cnt && PlayerPrefs.GetString("KillTheBoss_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear") != "Complete")
                {
                    PlayerPrefs.SetString("KillTheBoss_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
                }
                achievment.GetComponent<Achievment_Slot>().Gauge_Title.text = Json_Translation_Script.Translation_Achive(8);
            }
            else if (Temp_Achiev_Title != 0 && Temp_Trophy_Cnt < 5)
            {
                // Living titles 1 to 10 read rows 23 to 32 and use names 50 to 59 and gauge labels
                // 60 to 69.
                Temp_Target_Cnt = Json_Mechanism_Script.Achiev_Mechanism("Target_" + Temp_Trophy_Cnt, Temp_Achiev_Title + 22);
                Reward_Value = Json_Mechanism_Script.Achiev_Mechanism("Reward_" + Temp_Trophy_Cnt, Temp_Achiev_Title + 22);
                if (Temp_Cnt >= Temp_Target_Cnt)
                {
                    PlayerPrefs.SetString("KillTheBoss_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
                }
                achievment.GetComponent<Achievment_Slot>().Achiev_Title.text = Json_Translation_Script.Translation_Achive(Temp_Achiev_Title + 49);
                achievment.GetComponent<Achievment_Slot>().Gauge_Title.text = Json_Translation_Script.Translation_Achive(Temp_Achiev_Title + 59) + Temp_Target_Cnt;
            }
            else if (Temp_Achiev_Title != 0 && Temp_Trophy_Cnt == 5)
            {
                Temp_Target_Cnt = Json_Mechanism_Script.Achiev_Mechanism("Target_" + 4, Temp_Achiev_Title + 22);
                Reward_Value = Json_Mechanism_Script.Achiev_Mechanism("Reward_" + 4, Temp_Achiev_Title + 22);
                achievment.GetComponent<Achievment_Slot>().Achiev_Title.text = Json_Translation_Script.Translation_Achive(Temp_Achiev_Title + 49);
                achievment.GetComponent<Achievment_Slot>().Gauge_Title.text = Json_Translation_Script.Translation_Achive(Temp_Achiev_Title + 59) + Temp_Target_Cnt;

            }
        }
        else if (Temp_Achiev_Mark == "Etc")
        {
            achievment.GetComponent<Achievment_Slot>().Achiev_Mark.sprite = Achiev_Mark[3];
            achievment.GetComponent<Achievment_Slot>().Reward_Image.sprite = Reward_Image[3];
            // Etc icons are enlarged: the image under child 2 is scaled to 1.1 and sized to 58 by
            // 52.
            achievment.transform.GetChild(2).transform.GetChild(0).GetComponent<RectTransform>().localScale = new Vector3(1.1f, 1.1f, 1);
            achievment.transform.GetChild(2).transform.GetChild(0).GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 58);
            achievment.transform.GetChild(2).transform.GetChild(0).GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 52);

            if (Temp_Achiev_Title == 0)
            {
                achievment.GetComponent<Achievment_Slot>().Achiev_Title.text = Json_Translation_Script.Translation_Achive(5);
                if (PlayerPrefs.GetString("KillTheBoss_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear") != "Complete")
                {
                    Temp_Target_Cnt = Json_Mechanism_Script.Achiev_Mechanism("Target_0", 33);
                    Reward_Value = Json_Mechanism_Script.Achiev_Mechanism("Reward_0", 33);
                }
                else if (PlayerPrefs.GetString("KillTheBoss_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear") == "Complete")
                {
                    Temp_Target_Cnt = 0;
                    Reward_Value = 0;
                }
                if (Temp_Cnt >= Temp_Target_Cnt && PlayerPrefs.GetString("KillTheBoss_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear") != "Complete")
                {
                    PlayerPrefs.SetString("KillTheBoss_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
                }
                achievment.GetComponent<Achievment_Slot>().Gauge_Title.text = Json_Translation_Script.Translation_Achive(9);
            }
            else if (Temp_Achiev_Title != 0 && Temp_Trophy_Cnt != 5)
            {
                // Etc tests "!= 5" rather than "< 5", so any tier other than 5 takes this branch;
                // titles 1 to 10 read rows 34 to 43.
                Temp_Target_Cnt = Json_Mechanism_Script.Achiev_Mechanism("Target_" + Temp_Trophy_Cnt, Temp_Achiev_Title+33);
                Reward_Value = Json_Mechanism_Script.Achiev_Mechanism("Reward_" + Temp_Trophy_Cnt, Temp_Achiev_Title+33);
                if (Temp_Cnt >= Temp_Target_Cnt)
                {
                    PlayerPrefs.SetString("KillTheBoss_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
                }
            }
            else if (Temp_Achiev_Title != 0 && Temp_Trophy_Cnt == 5)
            {
                Temp_Target_Cnt = Json_Mechanism_Script.Achiev_Mechanism("Target_" + 4, Temp_Achiev_Title + 33);
                Reward_Value = Json_Mechanism_Script.Achiev_Mechanism("Reward_" + 4, Temp_Achiev_Title + 33);
            }

            // Etc texts are set after the tier branches: titles 1 to 10 use names 70 to 79 and
            // gauge labels 80 to 89.
            if (Temp_Achiev_Title != 0)
            {
                achievment.GetComponent<Achievment_Slot>().Achiev_Title.text = Json_Translation_Script.Translation_Achive(Temp_Achiev_Title + 69);

                if (Temp_Achiev_Title != 1)
                {
                    achievment.GetComponent<Achievment_Slot>().Gauge_Title.text = Json_Translation_Script.Translation_Achive(Temp_Achiev_Title + 79) + Temp_Target_Cnt;
                }
                else if (Temp_Achiev_Title == 1)
                {
                    string Temp_Text = string.Empty;
                    // Etc title 1 appends text 90 + tier (90 to 94) to its label instead of a
                    // target count; a tier of 5 or more uses text 94.
                    if (Temp_Trophy_Cnt < 5)
                    {
                        Temp_Text = Json_Translation_Script.Translation_Achive(90 + Temp_Trophy_Cnt);
                    }
                    else if (Temp_Trophy_Cnt >= 5)
                    {
                        Temp_Text = Json_Translation_Script.Translation_Achive(94);
                    }
                        achievment.GetComponent<Achievment_Slot>().Gauge_Title.text = Json_Translation_Script.Translation_Achive(Temp_Achiev_Title + 79) + Temp_Text;
                }
            }
        }

        if (Temp_Type == "Apply")
        {
            //Trophy Slot Apply
            if (Temp_Achiev_Title == 0)
            {
                // The daily marker is shown only on title 0 entries.
                achievment.GetComponent<Achievment_Slot>().Achiev_Daily.SetActive(true);
                // Temp_Achiev_Title==0
                if (PlayerPrefs.GetString("KillTheBoss_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear") != "Complete")
                {
                    // The single daily trophy keeps sprite 0 until claimed today, then shows
                    // sprite 1.
                    achievment.GetComponent<Achievment_Slot>().Achiev_Trophy[2].sprite = Achiev_Trophy[0];
                }
                else if (PlayerPrefs.GetString("KillTheBoss_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear") == "Complete")
                {
                    achievment.GetComponent<Achievment_Slot>().Achiev_Trophy[2].sprite = Achiev_Trophy[1];
                }
            }
            else if (Temp_Achiev_Title != 0)
            {
                achievment.GetComponent<Achievment_Slot>().Achiev_Daily.SetActive(false);
                // Temp_Achiev_Title!=0
                if (Temp_Trophy_Cnt == 0)
                {
                    // With k tiers reached, the first k trophies show the earned sprite; e.g. tier
                    // 3 marks positions 0 to 2 as earned and 3 and 4 as not. Any other tier value
                    // leaves the prefab's sprites unchanged.
                    achievment.GetComponent<Achievment_Slot>().Achiev_Trophy[0].sprite = Achiev_Trophy[0];
                    achievment.GetComponent<Achievment_Slot>().Achiev_Trophy[1].sprite = Achiev_Trophy[0];
                    achievment.GetComponent<Achievment_Slot>().Achiev_Trophy[2].sprite = Achiev_Trophy[0];
                    achievment.GetComponent<Achievment_Slot>().Achiev_Trophy[3].sprite = Achiev_Trophy[0];
                    achievment.GetComponent<Achievment_Slot>().Achiev_Trophy[4].sprite = Achiev_Trophy[0];
                }
                else if (Temp_Trophy_Cnt == 1)
                {
                    achievment.GetComponent<Achievment_Slot>().Achiev_Trophy[0].sprite = Achiev_Trophy[1];
                    achievment.GetComponent<Achievment_Slot>().Achiev_Trophy[1].sprite = Achiev_Trophy[0];
                    achievment.GetComponent<Achievment_Slot>().Achiev_Trophy[2].sprite = Achiev_Trophy[0];
                    achievment.GetComponent<Achievment_Slot>().Achiev_Trophy[3].sprite = Achiev_Trophy[0];
                    achievment.GetComponent<Achievment_Slot>().Achiev_Trophy[4].sprite = Achiev_Trophy[0];
                }
                else if (Temp_Trophy_Cnt == 2)
                {
                    achievment.GetComponent<Achievment_Slot>().Achiev_Trophy[0].sprite = Achiev_Trophy[1];
                    achievment.GetComponent<Achievment_Slot>().Achiev_Trophy[1].sprite = Achiev_Trophy[1];
                    achievment.GetComponent<Achievment_Slot>().Achiev_Trophy[2].sprite = Achiev_Trophy[0];
                    achievment.GetComponent<Achievment_Slot>().Achiev_Trophy[3].sprite = Achiev_Trophy[0];
                    achievment.GetComponent<Achievment_Slot>().Achiev_Trophy[4].sprite = Achiev_Trophy[0];
                }
                else if (Temp_Trophy_Cnt == 3)
                {
                    achievment.GetComponent<Achievment_Slot>().Achiev_Trophy[0].sprite = Achiev_Trophy[1];
                    achievment.GetComponent<Achievment_Slot>().Achiev_Trophy[1].sprite = Achiev_Trophy[1];
                    achievment.GetComponent<Achievment_Slot>().Achiev_Trophy[2].sprite = Achiev_Trophy[1];
                    achievment.GetComponent<Achievment_Slot>().Achiev_Trophy[3].sprite = Achiev_Trophy[0];
                    achievment.GetComponent<Achievment_Slot>().Achiev_Trophy[4].sprite = Achiev_Trophy[0];
                }
                else if (Temp_Trophy_Cnt == 4)
                {
                    achievment.GetComponent<Achievment_Slot>().Achiev_Trophy[0].sprite = Achiev_Trophy[1];
                    achievment.GetComponent<Achievment_Slot>().Achiev_Trophy[1].sprite = Achiev_Trophy[1];
                    achievment.GetComponent<Achievment_Slot>().Achiev_Trophy[2].sprite = Achiev_Trophy[1];
                    achievment.GetComponent<Achievment_Slot>().Achiev_Trophy[3].sprite = Achiev_Trophy[1];
                    achievment.GetComponent<Achievment_Slot>().Achiev_Trophy[4].sprite = Achiev_Trophy[0];
                }
                else if (Temp_Trophy_Cnt == 5)
                {
                    achievment.GetComponent<Achievment_Slot>().Achiev_Trophy[0].sprite = Achiev_Trophy[1];
                    achievment.GetComponent<Achievment_Slot>().Achiev_Trophy[1].sprite = Achiev_Trophy[1];
                    achievment.GetComponent<Achievment_Slot>().Achiev_Trophy[2].sprite = Achiev_Trophy[1];
                    achievment.GetComponent<Achievment_Slot>().Achiev_Trophy[3].sprite = Achiev_Trophy[1];
                    achievment.GetComponent<Achievment_Slot>().Achiev_Trophy[4].sprite = Achiev_Trophy[1];
                }
            }

            //Achievment Reward Apply
            achievment.GetComponent<Achievment_Slot>().Reward_Text.text = "+" + Reward_Value;

            //Gauge Text & Value
            if (Temp_Trophy_Cnt==0|| Temp_Trophy_Cnt == 1 || Temp_Trophy_Cnt == 2 || Temp_Trophy_Cnt == 3 ||Temp_Trophy_Cnt == 4)
            {
                // In-progress state for tiers 0 to 4: e.g. counter 30 and target 120 give
                // "30/120", Gauge_Value 1/120 and fill 0.25, with the button disabled.
                achievment.GetComponent<Achievment_Slot>().Gauge_Image.sprite = Gauge_Image[0];
                achievment.GetComponent<Achievment_Slot>().Gauge_Text.text = Temp_Cnt + "/" + Temp_Target_Cnt;
                Gauge_Value = (float)((1f / Temp_Target_Cnt));
                achievment.GetComponent<Achievment_Slot>().Gauge_Image.fillAmount = Temp_Cnt * Gauge_Value;
                achievment.GetComponent<Achievment_Slot>().Receive_Btn.onClick.RemoveAllListeners();
                achievment.GetComponent<Achievment_Slot>().Receive_Btn.enabled = false;
            }
            // Runs after the in-progress state and so replaces it; the listener captures this
            // slot's object, category, reward and title for Receive_Button.
            if (PlayerPrefs.GetString("KillTheBoss_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear") == "NotReceive")
            {
                achievment.GetComponent<Achievment_Slot>().Gauge_Image.sprite = Gauge_Image[1];

                achievment.GetComponent<Achievment_Slot>().Gauge_Text.font = Json_Translation_Script.Return_Font("Fonth");
                achievment.GetComponent<Achievment_Slot>().Gauge_Text.text = Json_Translation_Script.Translation_Achive(0);

                achievment.GetComponent<Achievment_Slot>().Gauge_Image.fillAmount = 1;
                achievment.GetComponent<Achievment_Slot>().Receive_Btn.enabled = true;
                // Listeners are removed before adding one, so a click starts exactly one claim.
                achievment.GetComponent<Achievment_Slot>().Receive_Btn.onClick.RemoveAllListeners();
                achievment.GetComponent<Achievment_Slot>().Receive_Btn.onClick.AddListener(() =>
                {
                    Receive_Button(achievment, Temp_Achiev_Mark, Reward_Value, Temp_Achiev_Title);
                });
                // Lets callers know at least one reward is waiting.
                NotReceive_bool = true;
            }
            // Runs last and so overrides both earlier states; a title at tier 5 is also stored as
            // "Complete" here.
            if (Temp_Trophy_Cnt==5 || PlayerPrefs.GetString("KillTheBoss_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear") == "Complete")
            {
                achievment.GetComponent<Achievment_Slot>().Gauge_Image.sprite = Gauge_Image[2];

                achievment.GetComponent<Achievment_Slot>().Gauge_Text.font = Json_Translation_Script.Return_Font("Fonth");
                achievment.GetComponent<Achievment_Slot>().Gauge_Text.text = Json_Translation_Script.Translation_Achive(1);

                achievment.GetComponent<Achievment_Slot>().Gauge_Image.fillAmount = 1;
                achievment.GetComponent<Achievment_Slot>().Receive_Btn.onClick.RemoveAllListeners();
                achievment.GetComponent<Achievment_Slot>().Receive_Btn.enabled = false;
                PlayerPrefs.SetString("KillTheBoss_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "Complete");
            }
            #region Achievment Sort Value Set

            // Sort key, sorted in descending order. A daily adds 100,000,000; tiers 0 to 4 add
            // tier × 10,000 plus whole-percent progress × 100,000; the category adds 4,000 to
            // 1,000; tier 5 subtracts 10,000 so finished titles drop to the bottom.
            Temp_Count = 0;
            //Daily 
            if (Temp_Achiev_Title == 0)
            {
                // Daily entries rank above the other titles as long as those titles' progress
                // stays below 1000% of their target.
                Temp_Count = Temp_Count + 100000000;
            }
            if(Temp_Trophy_Cnt!=5)
            {
                Temp_Count = Temp_Count + Temp_Trophy_Cnt * 10000;
                // Example: Growth title 3 at tier 2 with 30/120 gives 20,000 + 25 × 100,000 +
                // 3,000 = 2,523,000; a Fight daily at 50% gives 100,000,000 + 5,000,000 + 4,000 =
                // 105,004,000.
                Temp_Count = Temp_Count + ((int)(Temp_Cnt * Gauge_Value * 100)) * 100000;
            }
            //Title
            if (Temp_Achiev_Mark == "Fight")
            {
                Temp_Count = Temp_Count + 4000;
            }
            else if (Temp_Achiev_Mark == "Growth")
            {
                Temp_Count = Temp_Count + 3000;
            }
            else if (Temp_Achiev_Mark == "Living")
            {
                Temp_Count = Temp_Count + 2000;
            }
            else if (Temp_Achiev_Mark == "Etc")
            {
                Temp_Count = Temp_Count + 1000;
            }
            // Trophy Complete
            if(Temp_Trophy_Cnt==5)
            {
                // Example: an Etc title at tier 5 gives 1,000 − 10,000 = −9,000.
                Temp_Count = Temp_Count - 10000;
            }
            #endregion
        }
        else if (Temp_Type == "Check")
            // Only Single Data Check
        {
            // Check mode looks only at the claim flag: a claimable slot gets the claimable look
            // and is added to Earn_Achievment_Slot.
            if (PlayerPrefs.GetString("KillTheBoss_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear") == "NotReceive")
            {
                achievment.GetComponent<Achievment_Slot>().Gauge_Image.sprite = Gauge_Image[1];
                achievment.GetComponent<Achievment_Slot>().Gauge_Text.font = Json_Translation_Script.Return_Font("Fonth");
                achievment.GetComponent<Achievment_Slot>().Gauge_Text.text = Json_Translation_Script.Translation_Achive(0);
                Earn_Achievment_Slot.Add(achievment);
                NotReceive_bool = true;
            }
        }

        return Temp_Count;
    }
    #endregion

    #region Achievment Reward Receive Button
    /// <summary>
    /// Grants one claim. The button is disabled first so that a second click during the one-second
    /// animation cannot claim again.
    /// </summary>
    public void Receive_Button(GameObject achievment, string Temp_Achiev_Mark, int Reward_Value, int Temp_Achiev_Title)
    {
        achievment.GetComponent<Achievment_Slot>().Receive_Btn.enabled = false;

        if (Temp_Achiev_Title == 0)
        {
            // Claiming a Fight, Growth or Living daily adds one to the Etc daily counter
            // "KillTheBoss_Etc_0".
            if (Temp_Achiev_Mark == "Fight" || Temp_Achiev_Mark == "Growth" || Temp_Achiev_Mark == "Living")
            {
                PlayerPrefs.SetInt("KillTheBoss_Etc_0", PlayerPrefs.GetInt("KillTheBoss_Etc_0") + 1);
            }
        }

        // Rewards by category: Fight adds activity, Growth adds gold and the cumulative gold
        // total, Living adds potions, and Etc adds dia and the cumulative dia total.
        if (Temp_Achiev_Mark == "Fight")
        {
            Profile_Panel.Entire_Activity_Plus(Reward_Value);
        }
        else if (Temp_Achiev_Mark == "Growth")
        {
            Profile_Panel.Entire_Gold_Plus(Reward_Value);
            PlayerPrefs.SetInt("KillTheBoss_GAIN_CumulativeGOLD", PlayerPrefs.GetInt("KillTheBoss_GAIN_CumulativeGOLD") + Reward_Value);
        }
        else if (Temp_Achiev_Mark == "Living")
        {
            PlayerPrefs.SetInt("KillTheBoss_Potion_Number", PlayerPrefs.GetInt("KillTheBoss_Potion_Number")+ Reward_Value);
        }
        else if (Temp_Achiev_Mark == "Etc")
        {
            Profile_Panel.Entire_Dia_Plus(Reward_Value);
            PlayerPrefs.SetInt("KillTheBoss_GAIN_CumulativeDIA", PlayerPrefs.GetInt("KillTheBoss_GAIN_CumulativeDIA") + Reward_Value);
        }

        // A tiered title gains one tier and its Clear flag is emptied for the next tier; a daily
        // stays "Complete" until Time_OffLine_ResetCheck clears it on a new day.
        if (Temp_Achiev_Title != 0)
        {
            PlayerPrefs.SetInt("KillTheBoss_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Trophy_Value", PlayerPrefs.GetInt("KillTheBoss_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Trophy_Value") + 1);
            PlayerPrefs.SetString("KillTheBoss_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", string.Empty);
        }
        else if (Temp_Achiev_Title == 0)
        {
            PlayerPrefs.SetString("KillTheBoss_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "Complete");
        }

        // This total is copied into the Etc title 10 counter and the trophy text on the next
        // rebuild.
        PlayerPrefs.SetInt("KillTheBoss_Total_Receive", PlayerPrefs.GetInt("KillTheBoss_Total_Receive") + 1);

        // The rebuild is deferred to the coroutine so the claim animation plays first.
        StartCoroutine(Enum_Achevment_Line(achievment));
    }

    /// <summary>
    /// Plays the claim sound, runs the slot's start animation, waits one second and runs its end
    /// animation. It then destroys all 44 slots, including the claimed one, and rebuilds the table
    /// so the new states and order appear.
    /// </summary>
    IEnumerator Enum_Achevment_Line(GameObject achievment)
    {
        AudioSound.PlayOneShot(Achive_Receive_Sound);

        achievment.GetComponent<Achievment_Slot>().Gauge_Init_Action();

        yield return new WaitForSeconds(1f);

        achievment.GetComponent<Achievment_Slot>().Gauge_Exit_Action();

        int Temp_x = 0;

        while (Temp_x < 44)
        {
            Destroy(Achievment_GameOjb[Temp_x]);
            Temp_x++;
        }

        // Rebuilding recomputes every key, so the claimed entry moves to its new sorted position.
        Achevment_Line_Table();
    }

    #endregion

    #region Other Returner and Reset Check

    /// <summary>
    /// Check-mode pass for use from elsewhere: it refreshes the time, runs the daily reset and
    /// checks all 44 entries. It returns the slots flagged "NotReceive", and NotReceive_bool tells
    /// whether any exist.
    /// </summary>
    public List<GameObject> Achevment_Line_Table_ReadMain()
    {
        Daily_unbiasedTimer = UnbiasedTime.Instance.Now();
        Time_OffLine_ResetCheck();

        NotReceive_bool = false;
        Earn_Achievment_Slot = new List<GameObject>();

        int Temp_Title_Cnt = 0;

        for (int i = 0; i < 4; i++)
        {
            string Temp_Type = string.Empty;
            if (i == 0)
            {
                Temp_Type = "Fight";
            }
            else if (i == 1)
            {
                Temp_Type = "Growth";
            }
            else if (i == 2)
            {
                Temp_Type = "Living";
            }
            else if (i == 3)
            {
                Temp_Type = "Etc";
            }

            for (int j = 0; j < 11; j++)
            {
                // Each "Check" call returns 0, so the stored sort keys become 0 until
                // Achevment_Line_Table recomputes them.
                Achievment_Array[Temp_Title_Cnt] = CreateAchievment("Check", Temp_Type, j);
                Temp_Title_Cnt++;
            }

        }
        return Earn_Achievment_Slot;

    }

    /// <summary>
    /// Encodes the day as month × 100 + day, e.g. 7 March becomes 307, and compares it with
    /// "Daily_OffLine". Any difference, including a first run where the key reads 0, stores the new
    /// day, empties the four daily Clear flags, zeroes their counters and sets "Daily_Popup" to
    /// "Open". The countdown is started first through FlagTime_Keyin.
    /// </summary>
    public void Time_OffLine_ResetCheck()
    {
        FlagTime_Keyin();
        if (int.Parse(Daily_unbiasedTimer.ToString("MM")) * 100 + int.Parse(Daily_unbiasedTimer.ToString("dd")) - PlayerPrefs.GetInt("Daily_OffLine") != 0)
        {
            PlayerPrefs.SetInt("Daily_OffLine", int.Parse(Daily_unbiasedTimer.ToString("MM")) * 100 + int.Parse(Daily_unbiasedTimer.ToString("dd")));
            PlayerPrefs.SetString("KillTheBoss_Fight_0_Clear", string.Empty);
            PlayerPrefs.SetString("KillTheBoss_Growth_0_Clear", string.Empty);
            PlayerPrefs.SetString("KillTheBoss_Living_0_Clear", string.Empty);
            PlayerPrefs.SetString("KillTheBoss_Etc_0_Clear", string.Empty);
            PlayerPrefs.SetInt("KillTheBoss_Fight_0", 0);
            PlayerPrefs.SetInt("KillTheBoss_Growth_0", 0);
            PlayerPrefs.SetInt("KillTheBoss_Living_0", 0);
            PlayerPrefs.SetInt("KillTheBoss_Etc_0", 0);
            PlayerPrefs.SetString("Daily_Popup", "Open");
        }
    }
    #endregion


    #region KTC Time Update

    /// <summary>
    /// Computes the seconds from the snapshot to midnight: 22:30:15 gives 86400 − 79200 − 1800 − 15
    /// = 5385.
    /// </summary>
    void FlagTime_Keyin()
    {
        int Temp_HH = int.Parse(Daily_unbiasedTimer.ToString("HH"));
        int Temp_MM = int.Parse(Daily_unbiasedTimer.ToString("mm"));
        int Temp_SS = int.Parse(Daily_unbiasedTimer.ToString("ss"));

        KTCTime_HM_Diff = 86400 - (Temp_HH * 60 * 60) - (Temp_MM * 60) - Temp_SS;

        // Calls DailyTime_Online at once and then every second; the call is made by method name,
        // so renaming that method stops the countdown without a compile error.
        InvokeRepeating("DailyTime_Online", 0f, 1f);
    }

    /// <summary>
    /// Shows the time before decrementing: 5385 seconds give 5385 / 3600 = 1 hour and (5385 / 60) %
    /// 60 = 89 % 60 = 29 minutes, displayed as "01:29".
    /// </summary>
    void DailyTime_Online()
    {
        KTCTime_HH_Post = KTCTime_HM_Diff / 3600;
        KTCTime_MM_Post = (KTCTime_HM_Diff / 60) % 60;
        KTCTime_HM_Diff = KTCTime_HM_Diff - 1;

        Achiev_Time_Text.text = KTCTime_HH_Post.ToString("00") + ":" + KTCTime_MM_Post.ToString("00");

        // When the count reaches 0, the repeating call stops and FlagTime_Keyin starts a new
        // countdown.
        if (KTCTime_HM_Diff <= 0)
        {
            CancelInvoke("DailyTime_Online");
            FlagTime_Keyin();
        }
    }

    private void OnApplicationPause()
    {

    }

    #endregion

}
