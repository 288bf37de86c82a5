/*
 * Runs the main hub scene. On Start it restores the saved horizontal scroll of the background
 * strip, sets translated labels and fonts, opens the door transition, and shows toast copies of up
 * to three earned achievements read from Achievment_Manager, each fading in and out on its own
 * staggered coroutine. Every frame, Update maps the strip's x position to which of six background
 * pieces are active, and sends Escape to the intro scene. The level-up box, coupon panel and daily
 * popup clear Profile_Panel.HomeKey_Controll while open and set it back when closed. The scroll x
 * is written to PlayerPrefs on quit so the next Start can restore it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Main_Manager : MonoBehaviour
{
    [Space(30.0f)]
    public Achievment_Manager Achievment_Manager;
    public GameObject Achievment_Point;
    public GameObject Achiev_Parent;
    public List<GameObject> Earn_Achievment_Slot;
    /// <summary>
    /// Toast prefabs indexed by list position 0 to 2. Earn_Achievment_Cehck clones entry i for list
    /// entry i, so this array needs at least as many entries as toasts shown.
    /// </summary>
    public GameObject[] Achiev_Instantiate = new GameObject[3];
    /// <summary>
    /// Delay before the next toast appears. It is reset to 1.5 seconds on each check and raised by
    /// 0.5 per toast, so three toasts start at 1.5, 2.0 and 2.5 seconds.
    /// </summary>
    float Achiev_Alpha_Time;
    [Space(30.0f)]
    public Text Inventory_Text;
    public Text Masteries_Text;
    public GameObject Masteries_Point;
    public Image Naver_or_Facebook;
    public Sprite[] Url_Sprite = new Sprite[2];
    [Space(30.0f)]
    public GameObject Coupon_Panel;
    [Space(30.0f)]
    public GameObject Main_Scroll_Coordinate_BG;
    public Door_Script Door_Script;
    [Space(30.0f)]
    public GameObject LevelUp_Box;
    public Image LevelUp_Exp_Image;
    public Text LevelUp_Text;
    public Text LevelUp_Exp;
    public Text LevelUp_Ok_Text;
    public Text LevelUp_Gold_Text;
    RectTransform RectTransform_Main_Bg;
    [Space(30.0f)]
    public GameObject Main_Popup_Obj;
    /// <summary>
    /// Six background pieces along the scroll strip. Update switches them on and off by the strip's
    /// x position.
    /// </summary>
    public GameObject[] Main_Bg_Obj = new GameObject[6];
    [Space(30.0f)]
    public Item_Create Item_Create;
    [Space(30.0f)]
    public Profile_Panel Profile_Panel;
    /// <summary>
    /// Static, so it survives scene changes. It is true while the persistent music object made in
    /// Start exists, which stops a second copy when this scene loads again. SceneLoad_Intro clears
    /// it when it destroys that object.
    /// </summary>
    public static bool Main_Audio_Bool;
    GameObject Main_Audio_Instantiate;
    public GameObject Main_Audio_Prefab;
    [Space(30.0f)]
    public AudioClip Entire_Button_Sound;
    public AudioClip Achiev_Alram_Sound;

    void Awake()
    {
        // The saved global volume is applied in Awake, before Start, so sounds played from Start
        // already use it.
        AudioListener.volume = Intro_Script.Static_Volume_Int;
    }

    void Start()
    {
        // Only one music object is made. The flag stays set across scenes, and DontDestroyOnLoad
        // keeps the object alive between them.
        if(Main_Audio_Bool == false && Intro_Script.Static_BGM_Bool == true)
        {
            Main_Audio_Bool = true;
            Main_Audio_Instantiate = Instantiate(Main_Audio_Prefab) as GameObject;
            DontDestroyOnLoad(Main_Audio_Instantiate);
        }

        // A missing key reads as 0, so the first visit opens with the strip at x 0.
        float Temp_Coordinate_Load = PlayerPrefs.GetFloat("Main_Coordinate_X");
        RectTransform_Main_Bg = Main_Scroll_Coordinate_BG.GetComponent<RectTransform>();
        // RectTransform_Main_Bg is cached here because Update reads it every frame.
        RectTransform_Main_Bg.localPosition = new Vector3(Temp_Coordinate_Load, 0, 0);

        /*TextSetting*/
        Inventory_Text.font = Json_Translation_Script.Return_Font("Fonth");
        Masteries_Text.font = Json_Translation_Script.Return_Font("Fonth");
        Inventory_Text.text = Json_Translation_Script.Translation_Main_Etc(0);
        Masteries_Text.text = Json_Translation_Script.Translation_Main_Etc(1);

        Door_Script.Door_Open_Method();

        /*Tutorial */
        if (PlayerPrefs.GetInt("KillTheBoss_Etc_1") == 0)
        {
            // Tutorial step counter. Reaching the main scene moves it from 0 to 1, and
            // Main_Scene_Button then advances it one step per screen in order.
            PlayerPrefs.SetInt("KillTheBoss_Etc_1", PlayerPrefs.GetInt("KillTheBoss_Etc_1") + 1);
        }
        Earn_Achievment_Cehck();
        
        Item_Create.Item_SlotCheck();
        /*Asset_Url*/
        if(Json_Translation_Script.Device_Language == "Korean")
        {
            // Korean devices get the first sprite and all others the second.
            // Naver_or_Facebook_Button chooses its link by the same language test.
            Naver_or_Facebook.sprite = Url_Sprite[0];
        }
        else if(Json_Translation_Script.Device_Language != "Korean")
        {
            Naver_or_Facebook.sprite = Url_Sprite[1];
        }
        /*Achievment NotReceive Bools*/
        if (Achievment_Manager.NotReceive_bool == false)
        {
            // The marker for achievements not yet received follows
            // Achievment_Manager.NotReceive_bool.
            Achievment_Point.SetActive(false);
        }
        else if(Achievment_Manager.NotReceive_bool == true)
        {
            Achievment_Point.SetActive(true);
        }

        /*Masteries Bools*/
        if (PlayerPrefs.GetInt("KillTheBoss_TotalLevel") <= 0)
        {
            // With no total level the marker is hidden. With remaining levels above 0 it is shown.
            // Otherwise it is left as it is.
            Masteries_Point.SetActive(false);
        }
        else if(PlayerPrefs.GetInt("KillTheBoss_RemainLevel") > 0)
        {
            Masteries_Point.SetActive(true);
        }

        /*Main Popup Active*/
        if(Main_Popup.Main_Popup_Bool == true && PlayerPrefs.GetString("Daily_Popup") != "Close" && Json_Translation_Script.Device_Language == "Korean")
        {
            // The popup opens only while Main_Popup.Main_Popup_Bool is set, the stored Daily_Popup
            // value is not "Close", and the device is Korean. Main_Popup writes "Close" and gives
            // home key control back when it is dismissed.
            Main_Popup_Obj.SetActive(true);
            Profile_Panel.HomeKey_Controll = false;
        }       
    }
    
   /// <summary>
   /// Reads the earned list from Achievment_Manager and spawns a toast for each non-null entry
   /// among the first three. The icon sprite comes from the source's child 0, and the text and font
   /// come from that child's own child 0. A null entry still uses up its index and prefab, but not
   /// a delay step.
   /// </summary>
   public void Earn_Achievment_Cehck()
    {
        Earn_Achievment_Slot = new List<GameObject>();
        Earn_Achievment_Slot = Achievment_Manager.Achevment_Line_Table_ReadMain();
        
        Achiev_Alpha_Time = 1.5f;
        for (int i = 0; i < 3 && i < Earn_Achievment_Slot.Count; i++)
        {
            if (Earn_Achievment_Slot[i] != null)
            {
                GameObject Temp_Instantiate = Instantiate(Achiev_Instantiate[i]);
                Temp_Instantiate.transform.GetChild(0).GetComponent<Image>().sprite =                                                           Earn_Achievment_Slot[i].transform.GetChild(0).GetComponent<Image>().sprite;
                Temp_Instantiate.transform.GetChild(1).GetComponent<Text>().text =                                                             Earn_Achievment_Slot[i].transform.GetChild(0).transform.GetChild(0).GetComponent<Text>().text;
                Temp_Instantiate.transform.GetChild(1).GetComponent<Text>().font =                                                           Earn_Achievment_Slot[i].transform.GetChild(0).transform.GetChild(0).GetComponent<Text>().font;
                // The LayoutElement is enabled so Achiev_Parent's layout places the toast.
                // SetParent keeps the world transform by default, so the local scale is reset to 1
                // afterwards.
                Temp_Instantiate.GetComponent<LayoutElement>().enabled = true;
                Temp_Instantiate.transform.SetParent(Achiev_Parent.transform);
                Temp_Instantiate.transform.localScale = new Vector3(1, 1, 1);
                // The coroutine reads Achiev_Alpha_Time when it starts, before this increment, so
                // each toast keeps its own delay.
                StartCoroutine(IEnum_Earn_AchievSlot_Alpha(Temp_Instantiate));
                Achiev_Alpha_Time += 0.5f;
            }
        }
    }
    /// <summary>
    /// Waits out the delay, plays the alert, then makes two passes on the CanvasGroup: a fade from
    /// 0 to 1 and a 2-second hold, then a fade from 1 to 0 and a 2-second hold, and finally
    /// destroys the toast. At a rate of 2.5 per second each fade takes about 0.4 seconds, so a
    /// toast lives for its delay plus about 4.8 seconds.
    /// </summary>
    private IEnumerator IEnum_Earn_AchievSlot_Alpha(GameObject Temp_Achievment)
    {
        yield return new WaitForSeconds(Achiev_Alpha_Time);
        GetComponent<AudioSource>().PlayOneShot(Achiev_Alram_Sound);
        var canvasGroup = Temp_Achievment.GetComponent<CanvasGroup>();
        var rate = 2.5f;
        var startAlpha = 0;
        var endAlpha = 1;
        for(int i = 0; i < 2; i++)
        {
            var progress = 0.0f;
            while (progress < 1)
            {
                // Alpha is set before progress is advanced, so the first frame of each fade shows
                // the start value exactly.
                canvasGroup.alpha = Mathf.Lerp(startAlpha, endAlpha, progress);
                progress += rate * Time.deltaTime;
                yield return null;
            }
            yield return new WaitForSeconds(2.0f);
            startAlpha = 1;
            endAlpha = 0;
        }
        
        Destroy(Temp_Achievment);
    }

    // Update is called once per frame
    void Update()
    {
        // Unity reports the Android back button as Escape, so both lead to the intro scene through
        // the door transition.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Door_Script.Door_Close_Method("KillTheBoss_Intro");
        }
        /*Main_Background_Sprite Change Scripities*/
        if (RectTransform_Main_Bg.localPosition.x <= 3200 && RectTransform_Main_Bg.localPosition.x > 1920)
        {
            // Each 1280-unit band of x turns on two neighbouring pieces and turns off the pieces
            // just past them. At x 2000 pieces 0 and 1 are on, at x 0 pieces 2 and 3, and at x
            // -2500 pieces 4 and 5. Outside the range -3200 to 3200 nothing changes.
            Main_Bg_Obj[0].SetActive(true);
            Main_Bg_Obj[1].SetActive(true);
            Main_Bg_Obj[2].SetActive(false);
        }
        else if(RectTransform_Main_Bg.localPosition.x <= 1920 && RectTransform_Main_Bg.localPosition.x > 640)
        {
            Main_Bg_Obj[0].SetActive(false);
            Main_Bg_Obj[1].SetActive(true);
            Main_Bg_Obj[2].SetActive(true);
            Main_Bg_Obj[3].SetActive(false);
        }
        else if (RectTransform_Main_Bg.localPosition.x <= 640 && RectTransform_Main_Bg.localPosition.x > -640)
        {
            Main_Bg_Obj[1].SetActive(false);
            Main_Bg_Obj[2].SetActive(true);
            Main_Bg_Obj[3].SetActive(true);
            Main_Bg_Obj[4].SetActive(false);
        }
        else if (RectTransform_Main_Bg.localPosition.x <= -640 && RectTransform_Main_Bg.localPosition.x > -1920)
        {
            Main_Bg_Obj[2].SetActive(false);
            Main_Bg_Obj[3].SetActive(true);
            Main_Bg_Obj[4].SetActive(true);
            Main_Bg_Obj[5].SetActive(false);
        }
        else if (RectTransform_Main_Bg.localPosition.x <= -1920 && RectTransform_Main_Bg.localPosition.x > -3200)
        {
            Main_Bg_Obj[3].SetActive(false);
            Main_Bg_Obj[4].SetActive(true);
            Main_Bg_Obj[5].SetActive(true);
        }
        /*    Main_Background_Sprite Change Ending    */
    }

    /// <summary>
    /// Opens the level-up box from saved experience. The fill is the value times 1 over the max, so
    /// 30 of 120 gives 0.25. The gold label is (level − 1)² × 50, the same amount LevelUp_BoxOff
    /// pays, so at level 4 it reads +450.
    /// </summary>
    public void LevelUp_BoxOn()
    {
        Profile_Panel.HomeKey_Controll = false;
        LevelUp_Box.SetActive(true);
        float Temp = 1.0f / (float)PlayerPrefs.GetInt("KillTheBoss_CurrentExp_Max");
        LevelUp_Exp_Image.fillAmount = (float)PlayerPrefs.GetInt("KillTheBoss_CurrentExp_Value") * Temp;
        LevelUp_Text.text = PlayerPrefs.GetInt("KillTheBoss_Player_Level").ToString();
        LevelUp_Exp.text = "EXP " + PlayerPrefs.GetInt("KillTheBoss_CurrentExp_Value").ToString() + "/" + PlayerPrefs.GetInt("KillTheBoss_CurrentExp_Max").ToString();
        LevelUp_Ok_Text.GetComponent<Text>().font = Json_Translation_Script.Return_Font("Dimbo");
        LevelUp_Ok_Text.GetComponent<Text>().text = Json_Translation_Script.Translation_Main_Etc(30);
        LevelUp_Gold_Text.GetComponent<Text>().text = "+" + 
            ((int)(System.Math.Pow((PlayerPrefs.GetInt("KillTheBoss_Player_Level") - 1), 2) * 50d)).ToString();
        // Same marker rule as in Start, run again so the marker matches the saved levels when the
        // box opens.
        if (PlayerPrefs.GetInt("KillTheBoss_TotalLevel") <= 0)
        {
            Masteries_Point.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("KillTheBoss_RemainLevel") > 0)
        {
            Masteries_Point.SetActive(true);
        }
    }
    public void LevelUp_BoxOff()
    {
        GetComponent<AudioSource>().PlayOneShot(Entire_Button_Sound);
        // Pays gold using the same formula as the label, from the level saved at the time of the
        // tap.
        Profile_Panel.Entire_Gold_Plus(((int)(System.Math.Pow((PlayerPrefs.GetInt("KillTheBoss_Player_Level") - 1), 2) * 50d)));
        LevelUp_Box.SetActive(false);
        Profile_Panel.HomeKey_Controll = true;
    }

    /// <summary>
    /// Finds the persistent music object by its clone name, destroys it and clears Main_Audio_Bool
    /// so a later Start can spawn a fresh one, then leaves for the intro scene.
    /// </summary>
    public void SceneLoad_Intro()
    {
        GameObject Temp_Audio_Destroy = GameObject.Find("Main_Audio(Clone)");
        if (Temp_Audio_Destroy != null)
        {
            Main_Audio_Bool = false;
            Destroy(Temp_Audio_Destroy);
        }

        Door_Script.Door_Close_Method("KillTheBoss_Intro");
    }
    private void OnApplicationQuit()
    {
        // Main_Scene_Button also saves this before leaving, so Start can restore the scroll either
        // way.
        PlayerPrefs.SetFloat("Main_Coordinate_X", Main_Scroll_Coordinate_BG.GetComponent<RectTransform>().localPosition.x);
    }
    public void Naver_or_Facebook_Button()
    {
        GetComponent<AudioSource>().PlayOneShot(Entire_Button_Sound);
        if (Json_Translation_Script.Device_Language == "Korean")
        {            
            Application.OpenURL("http://cafe.example/KillTheBoss");
        }
        else if (Json_Translation_Script.Device_Language != "Korean")
        {         
            Application.OpenURL("https://community.example/groups/killtheboss/?ref=bookmarks");
        }
    }

    /// <summary>
    /// Asks the Android package manager for the package's launch intent and, if one is found,
    /// starts that app at once. Returns false when no intent comes back, including when a call
    /// throws and the exception is only logged. It works only through the Android Java bridge to
    /// the current activity.
    /// </summary>
    public bool IsAppInstalled(string bundleID)
    {
        AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject ca = up.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject packageManager = ca.Call<AndroidJavaObject>("getPackageManager"); AndroidJavaObject launchIntent = null;
        try {
            launchIntent = packageManager.Call<AndroidJavaObject>("getLaunchIntentForPackage", bundleID);
            ca.Call("startActivity", launchIntent);
        }
        catch (System.Exception ex) {
            Debug.Log(ex); } if (launchIntent == null)  return false; else    return true;
    }

    public void GameDuck_Button()
    {
        // The store page opens only when the app could not be launched.
        if (IsAppInstalled("com.rsupport.gameduck") == false)
        {
            Application.OpenURL("market://details?id=com.rsupport.gameduck");
        }
    }
    public void Coupon_Button()
    {
        GetComponent<AudioSource>().PlayOneShot(Entire_Button_Sound);
        Coupon_Panel.SetActive(true);
        // Home key handling stays off while the coupon panel is open, and Coupon_Panel_off turns
        // it back on.
        Profile_Panel.HomeKey_Controll = false;
    }
    public void Coupon_Panel_off()
    {
        GetComponent<AudioSource>().PlayOneShot(Entire_Button_Sound);
        Coupon_Panel.SetActive(false);
        Profile_Panel.HomeKey_Controll = true;
    }
}
