/*
 * Runs the end-of-stage result and reward screen. Start reads the battle outcome from PlayManager
 * and the health-bar scripts, then computes a score, a rank, gold and experience, and writes them
 * to PlayerPrefs together with several achievement counters. On a win at a nonzero stage, the
 * first Main_Move call swaps the result box for a reward box. Reward_Item fills three slots there
 * by weighted rolls over Item_Package, and Shuffle_Card then permutes them. A paid reshuffle runs
 * Reward_Shuffle_Purchase, then the popup's Yes button, Reward_Shuffle_Apply,
 * Reward_Card_SelectApply and finally Shuffle_Card. A later Main_Move with both flags off grants
 * Reward_Slot_Copy and leaves the scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;


public class PlayReward : MonoBehaviour
{
    /// <summary>
    /// Start sets this to -1. Reward_Card_SelectApply starts the animator of every slot whose index
    /// differs from it, so -1 matches no slot and every slot animates.
    /// </summary>
    [HideInInspector]
    public int Current_Number; //카드 룰렛할 때 선택된 번호에 해당하는 숫자를 마킹할(카드가 끝날 때면 -1로 다시 초기화한다).
    /// <summary>
    /// Zero turns off rewards in Start and makes the score equal the boss's maximum health. A
    /// nonzero value also picks the reward package and the tier count in Reward_Item. For example,
    /// stage 8 gives package (8 - 1) % 6 = 1 and Key (8 + 5) / 12 + 1 = 2.
    /// </summary>
    public int Stage_Number; //스테이지 숫자(KillTheBoss_ClearStage로 세이브되는 숫자보다 +1 되어야한다)(또한 스테이지가 0이라면 사용하지 않으므로, 0을 권장한다)(Result Text에도 표기될 숫자)

    /// <summary>
    /// Main_Move grants this slot only when it is non-null, then clears it. Reward_Gain_Action
    /// dereferences it directly, so it must be set before that method runs.
    /// </summary>
    [HideInInspector]
    public Reward_Slot Reward_Slot_Copy; //선택한 Slot에 복사되는 스크립트.

    /// <summary>
    /// Together with Card_Select_Bool this forms Main_Move's state. Both true means the reward box
    /// has yet to open; both false means the scene should be left.
    /// </summary>
    [HideInInspector]
    public bool Reward_Chance_Bool; //보상을 받을 기회.
    [HideInInspector]
    public bool Card_Select_Bool; //카드 선택을 할 수 있는 지에 대한 불값.
    [HideInInspector]
    public bool Card_Shuffle_Bool; //카드 섞기를 할 수 있는 지에 대한 불값.

    public GameObject Result_Box; //결과를 표시하는 상자

    public GameObject Reward_Box; //보상 카드들로 바꾸는 박스

    /// <summary>
    /// Start computes this once from the rank's gold multiplier and the "Bonus Value" percentage.
    /// The goblin buff raises it by half before it is added to the saved gold.
    /// </summary>
    private int Total_RewardGold; //보상 획득을 했을 때 받는 골드들의 총합.

    public Sprite[] ResultBoxSprite = new Sprite[2]; //결과박스의 이미지(승리 0, 패배 1 순)
    public Image ResultBoxImage;

    public Sprite[] ResultTextSprite = new Sprite[2];//결과 글씨 이미지(승리 0, 패배 1 순)
    public Image ResultTextImage;

    public Enemy_Hpbar_Script Enemy_Total_Damage;

    public Image Original_Boss_Picture, Boss_Picture;//보스 초상화의 원본과 복제본.
    public Text Original_Boss_Name, Boss_Name;//보스 이름의 원본과 복제본.

    /// <summary>
    /// Start uses indices 1, 2 and 3 for one, two and three stars.
    /// </summary>
    public Sprite[] Star_Sprite = new Sprite[4]; //별 이미지(Clear 기록을 더하는 식, 별2개면 2, 함께 작성하길)
    public GameObject Star_Obj; //별 오브젝트
    public GameObject Clear_CutOjb;//승리 컷 오브젝트.

    private int Record_Value_1; //기록 수치1
    private int Record_Value_2; //기록 수치2
    private int Record_Value_3; //기록 수치3
    /// <summary>
    /// These hold the three localized labels, filled from translation entries 0, 1 and 2. The
    /// matching numbers go into Record_Text_1 to Record_Text_3.
    /// </summary>
    public Text[] Record_Text_Array = new Text[3];//기록 글자들의 배열
    public Text Record_Text_1; //기록 텍스트1
    public Text Record_Text_2; //기록 텍스트2
    public Text Record_Text_3; //기록 텍스트3

    public Sprite[] Exp_Gauge_Sprite = new Sprite[4];//경험치 게이지 이미지(Victory_BackImage, Victory_FillImage, Defeat_BackImage, Defeat_FillImage 순)
    public Image Exp_Gauge_BackImage;
    public Image Exp_Gauge_Image;
    public Text Total_Exp_Text;
    public Text Plus_Exp_Text;
    /// <summary>
    /// Set to 0.8, 1 or 1.2 for Easy, Normal or Hard. Any other level string leaves it at 0, so
    /// every winning rank's experience computes to 0 and is then raised to the minimum of 1.
    /// </summary>
    private float Exp_StageLevel; //스테이지 레벨에 따른 경험치 판정.
    /// <summary>
    /// On any ranked win this is at least 1, and on a loss it is 0. It is added to the saved
    /// experience only while the player level is below 33.
    /// </summary>
    private int Plus_Exp_Value; //승리 시 성공률에 따른 경험치 판정을 하기 때문에 정산을 해주는 값.

    /// <summary>
    /// Start compares this against multiples of the boss's maximum health to choose the rank.
    /// </summary>
    private int PlayTotal_Score; //순위에 따른 Totla Score공식.

    /// <summary>
    /// Start assigns index 0 to 4 on a win, from the highest score band down, and index 5 on a
    /// loss, matching the PlayerPrefs keys _SLank, _ALank, _BLank, _CLank, _DLank and _FLank. Later
    /// code identifies the rank by comparing Result_RankSprite.sprite against these entries, so two
    /// entries sharing one sprite could not be told apart.
    /// </summary>
    public Sprite[] Rank_Sprite = new Sprite[6];
    public Image Result_RankSprite;//승리 시 성공률에 따른 순위 판정을 하기 위한 이미지들(G0, S1, A2, B3, C4, D5 순)
    public Text Result_Gold_Text;//보상으로 획득한 총 합 골드 텍스트
    public Text Result_BonusGold_Text;//고블린 버프일 때의 보너스로 획득한 보상 골드 텍스트

    /// <summary>
    /// Static fields keep their values across scene loads, so the next scene can read the stage and
    /// result set here. Start always writes both on a loss, but on a win only when Stage_Number is
    /// nonzero.
    /// </summary>
    public static int RecentPlay_StageNum; //최근에 플레이한 스테이지후 하기 플레이로 가기 위한 번호.
    public static bool RecentPlay_Result; //최근 플레이한 스테이지의 결과여부.

    public Text Touch_ResultMent_Text; //리워드, 터치하여 다음을 진행하는 멘트.
    public Animator Result_Box_ani;

    //** 카드가 수행되도록 //**
    public List<GameObject> allSlots_Base; //보상 게임오브젝트들의 공통 리스트.
    /// <summary>
    /// Reward_Gain_Action passes the chosen reward to Item_Create.Item_PlaceEmpty, together with
    /// the content key that matches the item type.
    /// </summary>
    public Item_Create Item_Create;
    //** 카드가 수행되도록 //**

    public GameObject OneMore_Dia; //한번 더 버튼의 다이아몬드 오브젝트에 넣기 위함.
    /// <summary>
    /// Shows translation entry 3 while a card can be chosen. Touch_Limit_On switches it to entry 4.
    /// </summary>
    public Text Touch_RewardMent_Text; //보상 카드 선택 안내 멘트 텍스트.

    public Text Onemore_Text;//한 번 더 텍스트.

    //**리워드 //**
    public PlayManager PlayManager;
    public PlayEtc_Pot_Com_Ski_Script PlayEtc_Pot_Com_Ski_Script;
    public Player_Hpbar_Script Player_Hpbar_Script;
    //**리워드 //**

    public Animator Reward_Box_ani;
    /// <summary>
    /// Reward_Item adds this value times 5 to each grade threshold and times 10 to each pick
    /// threshold, both before the rank multiplier. A value of 2 therefore adds 10 and 20 points
    /// against rolls of 0 to 1000.
    /// </summary>
    private int Lucky_dream_Index; //행운몽 행사중이라면 1~10까지 판별되어, 성공 수치 판단 시 적용시키는 강력한 변수.


    /// <summary>
    /// Reward_Shuffle_Purchase activates this parent together with exactly one of the two popups
    /// below.
    /// </summary>
    public GameObject Popup_Obj;//팝업 오브젝트의 부모
    public GameObject YesNo_Popup;//예/아니오 팝업 오브젝트
    public GameObject Notice_Popup;//알림 팝업 오브젝트

    public Text YesNo_Text;//예/아니오 팝업의 텍스트
    public Text Notice_Text;//알림 팝업의 텍스트
    public Text Loading_Text;//로딩 텍스트

    ////////////////사운드//////////////
    private AudioSource AudioSound;
    /// <summary>
    /// All three clips play through PlayOneShot on the AudioSource that Start fetches from this
    /// GameObject.
    /// </summary>
    public AudioClip Star_Sound;
    public AudioClip Reward_Card_Shuffle_Sound;
    public AudioClip Entire_Button_Sound;
    ////////////////사운드//////////////


    //** 카드 보상//
    private string[] Item_Package = new string[]
    {
        "Materials-No_1;^Materials-No_16;Materials-No_7;^Materials-No_13;^Materials-No_20;Materials-No_17;#Sword-No_2;Shield-No_2;Armor-No_2;Sword-No_1;Armor-No_1;Shield-No_1;^Shield-No_15;Shield-No_8;Shield-No_9;Shield-No_4;Shield-No_5;Shield-No_6;^Shield-No_13;Shield-No_14;Shield-No_18;Shield-No_10;Shield-No_11;Shield-No_12;^Shield-No_26;Shield-No_19;Shield-No_20;Shield-No_21;",
        "Materials-No_2;^Materials-No_16;Materials-No_8;^Materials-No_14;^Materials-No_20;Materials-No_17;#Shield-No_2;Armor-No_2;Sword-No_2;Armor-No_1;Shield-No_1;Sword-No_1;^Armor-No_15;Armor-No_8;Armor-No_9;Armor-No_4;Armor-No_5;Armor-No_6;^Armor-No_13;Armor-No_14;Armor-No_18;Armor-No_11;Armor-No_12;Armor-No_10;^Armor-No_26;Armor-No_20;Armor-No_21;Armor-No_19;",
        "Materials-No_3;^Materials-No_16;Materials-No_9;^Materials-No_15;^Materials-No_20;Materials-No_17;#Armor-No_2;Sword-No_2;Shield-No_2;Shield-No_1;Sword-No_1;Armor-No_1;^Sword-No_15;Sword-No_8;Sword-No_9;Sword-No_4;Sword-No_5;Sword-No_6;^Sword-No_13;Sword-No_14;Sword-No_18;Sword-No_12;Sword-No_10;Sword-No_11;^Sword-No_26;Sword-No_21;Sword-No_19;Sword-No_20;",
        "Materials-No_4;^Materials-No_16;Materials-No_10;^Materials-No_13;^Materials-No_19;Materials-No_18;#Shield-No_8;Shield-No_7;Shield-No_3;Sword-No_2;Shield-No_2;Armor-No_2;^Shield-No_17;Shield-No_16;Shield-No_4;Shield-No_5;Shield-No_6;Shield-No_9;^Shield-No_13;Shield-No_14;Shield-No_18;Shield-No_10;Shield-No_11;Shield-No_12;^Shield-No_26;Shield-No_19;Shield-No_20;Shield-No_21;",
        "Materials-No_5;^Materials-No_16;Materials-No_11;^Materials-No_14;^Materials-No_19;Materials-No_18;#Armor-No_8;Armor-No_7;Armor-No_3;Shield-No_2;Armor-No_2;Sword-No_2;^Armor-No_17;Armor-No_16;Armor-No_5;Armor-No_6;Armor-No_4;Armor-No_9;^Armor-No_13;Armor-No_14;Armor-No_18;Armor-No_11;Armor-No_12;Armor-No_10;^Armor-No_26;Armor-No_20;Armor-No_21;Armor-No_19;",
        "Materials-No_6;^Materials-No_16;Materials-No_12;^Materials-No_15;^Materials-No_19;Materials-No_18;#Sword-No_8;Sword-No_7;Sword-No_3;Armor-No_2;Sword-No_2;Shield-No_2;^Sword-No_17;Sword-No_16;Sword-No_6;Sword-No_4;Sword-No_5;Sword-No_9;^Sword-No_13;Sword-No_14;Sword-No_18;Sword-No_12;Sword-No_10;Sword-No_11;^Sword-No_26;Sword-No_21;Sword-No_19;Sword-No_20;",
        "6-Sword-No_15;19-Shield-No_22;20-Armor-No_22;21-Sword-No_22;22-Shield-No_23;23-Shield-No_24;24-Shield-No_25;25-Armor-No_23;26-Armor-No_24;27-Armor-No_25;28-Sword-No_23;29-Sword-No_24;30-Sword-No_25;31-Shield-No_34;32-Shield-No_35;33-Shield-No_36;34-Armor-No_34;35-Armor-No_35;36-Armor-No_36;37-Sword-No_34;38-Sword-No_35;39-Sword-No_36;"
    };
    //** 카드 보상//


    //** 보상 등급 판별을 위함//
    private string[] Grade_Array = new string[] { "Common", "Rare", "Unique", "Legendary" };
    //** 보상 등급 판별을 위함//

    //** 보상 카드 설정 //
    public Sprite[] slotSprite = new Sprite[4];
    //** 보상 카드 설정 //

    void Start()
    {
        // The delays in this class use WaitForSeconds, which follows scaled time, so the scale is
        // restored to 1 before any coroutine starts.
        Time.timeScale = 1f; //배율 설정//
        AudioSound = GetComponent<AudioSource>();

        // The luck value combines a saved setting with the extra amount from
        // PlayEtc_Pot_Com_Ski_Script. It is read once here and then used by every Reward_Item
        // call.
        Lucky_dream_Index = PlayerPrefs.GetInt("Lucky dream Value") + PlayEtc_Pot_Com_Ski_Script.Lucky_dream_add;


        //** 스테이지 등급에 따른 경험치 편차 분류군//
        if (PlayManager.Stage_Level == "Easy")
        {
            Exp_StageLevel = 0.8f;
        }
        else if (PlayManager.Stage_Level == "Normal")
        {
            Exp_StageLevel = 1f;
        }

        else if (PlayManager.Stage_Level == "Hard")
        {
            Exp_StageLevel = 1.2f;
        }
        //** 스테이지 등급에 따른 경험치 편차 분류군//

        //** 초기화 //
        Current_Number = -1;
        //** 초기화 //

        if (PlayManager.Game_Victory == true)
        {
            // On a win the clear cut-in is shown, and the gauge, box and title use the victory
            // sprites at index 0 of each pair.
            Clear_CutOjb.SetActive(true);
            Exp_Gauge_BackImage.sprite = Exp_Gauge_Sprite[0];
            Exp_Gauge_Image.sprite = Exp_Gauge_Sprite[1];
            ResultBoxImage.sprite = ResultBoxSprite[0];//결과창 이미지 승리 버전
            ResultTextImage.sprite = ResultTextSprite[0];//결과창 글씨 승리버전.
            Touch_ResultMent_Text.font = Json_Translation_Script.Return_Font("Code");
            // Only a nonzero stage offers reward cards. Stage 0 shows translation entry 4 instead,
            // and both flags stay false, so Main_Move exits at once.
            if (Stage_Number != 0)
            {
                Touch_ResultMent_Text.text = Json_Translation_Script.Translation_Play_Base(3);
                // With both flags true, the first Main_Move opens the reward box instead of
                // leaving the scene.
                Reward_Chance_Bool = true;
                Card_Select_Bool = true; //카드 선택 기회 제공(아쉬움이 남으면 다시 도전할 수 있게 기회를 주기 위함이다)
                Card_Shuffle_Bool = true; //체력이 회복된 것이 아니므로, 다시 도전하는 형태.
                RecentPlay_StageNum = Stage_Number; //재도전을 하기 위한 스테이지 번호.
                RecentPlay_Result = true;

                // The saved clear stage is only ever raised, so replaying an earlier stage keeps
                // the higher value. That value also shifts Reward_Item's materials threshold and
                // bounds the three-star recount below.
                if (Stage_Number > PlayerPrefs.GetInt("KillTheBoss_ClearStage")) //스테이지를 하나씩 올리는 것이기에 이하의 수치이면 자동 진행.
                {
                    PlayerPrefs.SetInt("KillTheBoss_ClearStage", Stage_Number);
                }
            }
            else if (Stage_Number == 0)
            {
                // Card_Shuffle_Bool is not touched on this path and keeps its default false.
                Reward_Chance_Bool = false;
                Card_Select_Bool = false;
                Touch_ResultMent_Text.text = Json_Translation_Script.Translation_Play_Base(4);
            }
        }
        else if (PlayManager.Game_Lose == true)
        {
            // On a loss the gauge uses sprites 2 and 3, both flags go false so Main_Move exits
            // immediately, and counter KillTheBoss_Fight_4 is incremented.
            Exp_Gauge_BackImage.sprite = Exp_Gauge_Sprite[2];
            Exp_Gauge_Image.sprite = Exp_Gauge_Sprite[3];
            ResultTextImage.sprite = ResultTextSprite[1];
            ResultBoxImage.sprite = ResultBoxSprite[1];//결과창 이미지 패배 버전
            Touch_ResultMent_Text.font = Json_Translation_Script.Return_Font("Code");
            Touch_ResultMent_Text.text = Json_Translation_Script.Translation_Play_Base(4);
            Reward_Chance_Bool = false;
            Card_Select_Bool = false;
            RecentPlay_StageNum = Stage_Number;
            RecentPlay_Result = false;
            PlayerPrefs.SetInt("KillTheBoss_Fight_4", PlayerPrefs.GetInt("KillTheBoss_Fight_4") + 1); //업적 관련 최근에 플레이한 스테이지의 결과여부.
        }

        // The boss portrait and name on the result box are copied from the battle UI, with the
        // name getting the "Fonth" font.
        Boss_Picture.sprite = Original_Boss_Picture.sprite; //사진 이미지 복제.
        Boss_Name.font = Json_Translation_Script.Return_Font("Fonth");
        Boss_Name.text = Original_Boss_Name.text; //글씨 내용 복제.

        //기록 수치에 대한 설정//
        for (int Temp_x = 0; Temp_x < 3; Temp_x++)
        {
            // Labels come from translation entries 0 to 2 in order, matching the damage, barrier
            // and combo values assigned next.
            Record_Text_Array[Temp_x].font = Json_Translation_Script.Return_Font("Code");
            Record_Text_Array[Temp_x].text = Json_Translation_Script.Translation_Play_Base(Temp_x);
        }
        Record_Value_1 = Player_Hpbar_Script.Damage_Amount;
        Record_Value_2 = Player_Hpbar_Script.Barrier_Amount;
        Record_Value_3 = PlayEtc_Pot_Com_Ski_Script.Combo_Max;
        // KillTheBoss_Fight_5 holds the best combo and is written only when this battle's maximum
        // combo beats it.
        int bestcombo = PlayerPrefs.GetInt("KillTheBoss_Fight_5");
        if (PlayEtc_Pot_Com_Ski_Script.Combo_Max > bestcombo)
        {
            PlayerPrefs.SetInt("KillTheBoss_Fight_5", PlayEtc_Pot_Com_Ski_Script.Combo_Max);
        }

        Record_Text_1.text = Record_Value_1.ToString();
        Record_Text_2.text = Record_Value_2.ToString();
        Record_Text_3.text = Record_Value_3.ToString();
        //기록 수치에 대한 설정//

        //** Total Score//
        if (Stage_Number != 0)
        {
            // The score is the sum of two parts, multiplied by (1 + "Compensation of Position
            // Value" / 100). The first part is the boss's maximum health times 0.7, times a
            // defense factor and a revive factor. For example, maximum health 1000, defense 20 and
            // 5 revives give 1000 * 0.7 * (1 + sqrt(4) / 5) * (1 + 5 / 25) = 1000 * 0.7 * 1.4 *
            // 1.2 = 1176. The second part adds play time scaled by (1 + stage / 3), combo / 3 and
            // sqrt((current health + barrier) * 5), then subtracts 2.3 per point of damage taken.
            PlayTotal_Score = (int)((Enemy_Total_Damage.Health_MaxVal * 0.7f * (1f + Mathf.Sqrt(Enemy_Total_Damage.Fix_Enemy_Defense / 5f) / 5f) *
                (1f + PlayManager.Revive_Number / 25f) + (PlayManager.PlayTime_Val * (1f + Stage_Number / 3f) + PlayEtc_Pot_Com_Ski_Script.Combo_Max / 3f + System.Math.Sqrt((Player_Hpbar_Script.Health_CurrentVal + Player_Hpbar_Script.Barrier_Amount) * 5)
                - Player_Hpbar_Script.Damage_Amount * 2.3f)) * (1f + PlayerPrefs.GetInt("Compensation of Position Value") * 0.01f));
        }
        else if (Stage_Number == 0)
        {
            // Stage 0 scores exactly the boss's maximum health, which falls in the 0.9 to 1.1 band
            // and takes rank index 1.
            PlayTotal_Score = (int)(Enemy_Total_Damage.Health_MaxVal);
        }

        if (PlayManager.Game_Lose == true) //패배했다면, 점수는 0으로 한다.
        {
            // A loss zeroes the score whatever the formula produced, so the win bands below do not
            // match when maximum health is positive.
            PlayTotal_Score = 0;
        }
        //** Total Score//

        //** 경험치 재화//
        float Temp_ExpGold = 0;

        // Base gold per stage is stage^1.5 + stage * 15, scaled by 1, 1.4 or 2 for Easy, Normal or
        // Hard. Stage 4 on Normal gives (8 + 60) * 1.4 = 95.2. Any other level string leaves it at
        // 0.
        float ExpGold_Index = 0;

        if (PlayManager.Stage_Level == "Easy")
        {
            ExpGold_Index = (Mathf.Pow(Stage_Number, 1.5f) + Stage_Number * 15f);
        }
        else if (PlayManager.Stage_Level == "Normal")
        {
            ExpGold_Index = (Mathf.Pow(Stage_Number, 1.5f) + Stage_Number * 15f) * 1.4f;
        }
        else if (PlayManager.Stage_Level == "Hard")
        {
            ExpGold_Index = (Mathf.Pow(Stage_Number, 1.5f) + Stage_Number * 15f) * 2f;
        }

        //** 승리 판정//
        if (Enemy_Total_Damage.Health_MaxVal * 1.1 <= PlayTotal_Score)
        {
            // Against maximum health 1000, the bands are: score 1100 or more gives index 0, 900 or
            // more index 1, 650 or more index 2, 250 or more index 3, and anything lower on a win
            // index 4. The gold multipliers run 2.3, 1.7, 1.3, 1 and 0.8.
            Result_RankSprite.sprite = Rank_Sprite[0];//S

            Temp_ExpGold = ExpGold_Index * 2.3f;

            PlayerPrefs.SetInt("KillTheBoss_" + Stage_Number.ToString() + "_SLank", PlayerPrefs.GetInt("KillTheBoss_" + Stage_Number.ToString() + "_SLank") + 1);
            PlayerPrefs.SetInt("KillTheBoss_Fight_3", PlayerPrefs.GetInt("KillTheBoss_Fight_3") + 1); //업적에 사용하나, 이곳에서 밖에 관리를 하지 못한다.
            PlayerPrefs.SetInt("KillTheBoss_Total_ClearNum", PlayerPrefs.GetInt("KillTheBoss_Total_ClearNum") + 1);
            // Experience is (0.5 + stage * 1.55)^1.6 times the level factor times the rank factor.
            // Stage 4 on Normal at this top rank gives 6.7^1.6 ≈ 20.97, times 1.15 ≈ 24.1, which
            // truncates to 24. Only this band also increments KillTheBoss_Fight_3.
            Plus_Exp_Value = (int)(Mathf.Pow(0.5f + Stage_Number * 1.55f, 1.6f) * Exp_StageLevel * 1.15f);
            if (Plus_Exp_Value <= 0)
            {
                Plus_Exp_Value = 1;
            }
        }
        else if (Enemy_Total_Damage.Health_MaxVal * 0.9f <= PlayTotal_Score)
        {
            Result_RankSprite.sprite = Rank_Sprite[1];//A

            Temp_ExpGold = ExpGold_Index * 1.7f;

            PlayerPrefs.SetInt("KillTheBoss_" + Stage_Number.ToString() + "_ALank", PlayerPrefs.GetInt("KillTheBoss_" + Stage_Number.ToString() + "_ALank") + 1);
            PlayerPrefs.SetInt("KillTheBoss_Total_ClearNum", PlayerPrefs.GetInt("KillTheBoss_Total_ClearNum") + 1);
            Plus_Exp_Value = (int)(Mathf.Pow(0.5f + Stage_Number * 1.55f, 1.6f) * Exp_StageLevel * 1.1f);
            if (Plus_Exp_Value <= 0)
            {
                Plus_Exp_Value = 1;
            }
        }
        else if (Enemy_Total_Damage.Health_MaxVal * 0.65f <= PlayTotal_Score)
        {
            Result_RankSprite.sprite = Rank_Sprite[2];//B

            Temp_ExpGold = ExpGold_Index * 1.3f;

            PlayerPrefs.SetInt("KillTheBoss_" + Stage_Number.ToString() + "_BLank", PlayerPrefs.GetInt("KillTheBoss_" + Stage_Number.ToString() + "_BLank") + 1);
            PlayerPrefs.SetInt("KillTheBoss_Total_ClearNum", PlayerPrefs.GetInt("KillTheBoss_Total_ClearNum") + 1);
            Plus_Exp_Value = (int)(Mathf.Pow(0.5f + Stage_Number * 1.55f, 1.6f) * Exp_StageLevel * 1.05f);
            if (Plus_Exp_Value <= 0)
            {
                Plus_Exp_Value = 1;
            }
        }
        else if (Enemy_Total_Damage.Health_MaxVal * 0.25f <= PlayTotal_Score)
        {
            Result_RankSprite.sprite = Rank_Sprite[3];//C

            Temp_ExpGold = ExpGold_Index * 1;

            PlayerPrefs.SetInt("KillTheBoss_" + Stage_Number.ToString() + "_CLank", PlayerPrefs.GetInt("KillTheBoss_" + Stage_Number.ToString() + "_CLank") + 1);
            PlayerPrefs.SetInt("KillTheBoss_Total_ClearNum", PlayerPrefs.GetInt("KillTheBoss_Total_ClearNum") + 1);
            Plus_Exp_Value = (int)(Mathf.Pow(0.5f + Stage_Number * 1.55f, 1.6f) * Exp_StageLevel * 1.00f);
            if (Plus_Exp_Value <= 0)
            {
                Plus_Exp_Value = 1;
            }
        }
        else if (Enemy_Total_Damage.Health_MaxVal * 0.25f > PlayTotal_Score && PlayManager.Game_Lose == false)
        {
            // The extra Game_Lose test keeps a loss's zero score from being counted as a
            // lowest-band win.
            Result_RankSprite.sprite = Rank_Sprite[4];//D

            Temp_ExpGold = ExpGold_Index * 0.8f;

            PlayerPrefs.SetInt("KillTheBoss_" + Stage_Number.ToString() + "_DLank", PlayerPrefs.GetInt("KillTheBoss_" + Stage_Number.ToString() + "_DLank") + 1);
            PlayerPrefs.SetInt("KillTheBoss_Total_ClearNum", PlayerPrefs.GetInt("KillTheBoss_Total_ClearNum") + 1);
            Plus_Exp_Value = (int)(Mathf.Pow(0.5f + Stage_Number * 1.55f, 1.6f) * Exp_StageLevel * 0.95f);
            if (Plus_Exp_Value <= 0)
            {
                Plus_Exp_Value = 1;
            }
        }
        //** 승리 판정//

        //** 패배의 경우//
        if (PlayManager.Game_Lose == true)
        {
            // The loss rank overrides the sprite, counts under _FLank and grants no experience.
            // Gold for a loss is computed separately below.
            Result_RankSprite.sprite = Rank_Sprite[5];//F
            PlayerPrefs.SetInt("KillTheBoss_" + Stage_Number.ToString() + "_FLank", PlayerPrefs.GetInt("KillTheBoss_" + Stage_Number.ToString() + "_FLank") + 1);
            Plus_Exp_Value = 0;
        }
        //** 패배의 경우//

        //Temp_ExpGold에 대한 산정 계산.
        float _health = 0f;
        // The two values below measure how much of the boss's health was removed. Maximum 1000 and
        // current 250 give 750 removed and a ratio of 0.75. KillTheBoss_Fight_7 accumulates the
        // removed amount.
        float _factor = 0f;
        float _margin = 0f;
        //** 체력//
        _health += (Enemy_Total_Damage.Health_MaxVal - Enemy_Total_Damage.Health_CurrentVal);
        // This ratio divides by maximum health, so it assumes a nonzero maximum.
        _margin = (1f - Enemy_Total_Damage.Health_CurrentVal / Enemy_Total_Damage.Health_MaxVal); //마진 가치.
        _factor += _margin;
        PlayerPrefs.SetInt("KillTheBoss_Fight_7", PlayerPrefs.GetInt("KillTheBoss_Fight_7") + (int)(_health));

        //** 데미지//
        PlayerPrefs.SetInt("KillTheBoss_Fight_8", PlayerPrefs.GetInt("KillTheBoss_Fight_8") + Player_Hpbar_Script.Damage_Amount);

        //** 배리어//
        PlayerPrefs.SetInt("KillTheBoss_Fight_9", PlayerPrefs.GetInt("KillTheBoss_Fight_9") + Player_Hpbar_Script.Barrier_Amount);

        if (PlayManager.Game_Lose == true)
        {
            // A loss replaces the rank gold with a third of the base gold, scaled by the health
            // ratio. Stage 4 on Normal with 0.75 removed gives 95.2 / 3 * 0.75 ≈ 23.8.
            Temp_ExpGold = ExpGold_Index / 3 * _factor;
        }
        // "Bonus Value" is a percentage added on top. 100 base gold with a value of 20 becomes
        // 120.
        Total_RewardGold = (int)(Temp_ExpGold + Temp_ExpGold * (PlayerPrefs.GetInt("Bonus Value") * 0.01f)); //보물 사냥 Value 업적.



        //** 고블린 버프 상태중에 광고를 시청할 경우 추가 50% 골드 득템.
        Result_Gold_Text.text = Total_RewardGold.ToString();
        // The gold text is written before the buff, so it shows the unboosted amount, while the
        // bonus text shows the extra half. 100 displays as 100 with "+Bonus 50", and 150 is what
        // gets saved.
        if (Main_UnityAds.Goblin_Buff)
        {
            Result_BonusGold_Text.text = "+Bonus " + ((int)(Total_RewardGold * 0.5f)).ToString();
            Total_RewardGold = (int)(Total_RewardGold * 1.5f); //기존 보상에서 50%의 보너스를 좀 더 주기 위함.
        }
        else if (!Main_UnityAds.Goblin_Buff)
        {
            Result_BonusGold_Text.text = string.Empty;
        }

        // The same final amount is added to the spendable gold and to the lifetime cumulative
        // total.
        PlayerPrefs.SetInt("KillTheBoss_Gold", PlayerPrefs.GetInt("KillTheBoss_Gold") + Total_RewardGold);
        PlayerPrefs.SetInt("KillTheBoss_GAIN_CumulativeGOLD", PlayerPrefs.GetInt("KillTheBoss_GAIN_CumulativeGOLD") + Total_RewardGold);

        // Below level 33 the experience is added and the gauge shows current over maximum. At 33
        // or above no experience is stored, and the gauge is drawn full with a dash.
        if (PlayerPrefs.GetInt("KillTheBoss_Player_Level") < 33)
        {
            PlayerPrefs.SetInt("KillTheBoss_CurrentExp_Value", PlayerPrefs.GetInt("KillTheBoss_CurrentExp_Value") + Plus_Exp_Value);
            // The fill is current / maximum. For example, 40 of 100 fills 0.4 of the gauge. The
            // saved maximum is read as a divisor here.
            float ExpProcess = 1f / PlayerPrefs.GetInt("KillTheBoss_CurrentExp_Max");
            Exp_Gauge_Image.fillAmount = PlayerPrefs.GetInt("KillTheBoss_CurrentExp_Value") * ExpProcess;
            Total_Exp_Text.text = PlayerPrefs.GetInt("KillTheBoss_CurrentExp_Value").ToString() + "/" + PlayerPrefs.GetInt("KillTheBoss_CurrentExp_Max").ToString();
            Plus_Exp_Text.text = "+" + Plus_Exp_Value.ToString();
        }
        else if (PlayerPrefs.GetInt("KillTheBoss_Player_Level") >= 33)
        {
            Exp_Gauge_Image.fillAmount = 1f;
            Total_Exp_Text.text = "-";
            Plus_Exp_Text.text = string.Empty;
        }

        // Rank indices 0 and 1 get the three-star sprite. The star object is shown after the delay
        // in Star_DelayTime.
        if (Result_RankSprite.sprite == Rank_Sprite[0] || Result_RankSprite.sprite == Rank_Sprite[1] && Result_RankSprite.sprite != Rank_Sprite[5] && Stage_Number != 0) //승리가치 높은 순위(S~A)에 대한 별 3개.
        {
            Star_Obj.GetComponent<Image>().sprite = Star_Sprite[3];
            StartCoroutine(Star_DelayTime());

            // The key joins stage number, level name and "Clear", for example "4NormalClear". A
            // stage's star count is only raised, never lowered.
            if (3 > PlayerPrefs.GetInt(Stage_Number + PlayManager.Stage_Level + "Clear"))
            {
                PlayerPrefs.SetInt(Stage_Number + PlayManager.Stage_Level + "Clear", 3);

                //여기에 별 3개의 최종 갯수통계를 해야한다.//
                int Count_TotalAllStarNumber = PlayerPrefs.GetInt("KillTheBoss_ClearStage");
                int Count_Temp = 0;
                // After a new three-star record, every stage from 1 up to the saved clear stage is
                // recounted across all three levels, and the count is stored in KillTheBoss_Etc_8.
                // Stage 2 with Easy and Hard at 3 stars adds 2 to that count.
                for (int Index_AllStars = 1; Index_AllStars <= Count_TotalAllStarNumber; Index_AllStars++)
                {
                    if (PlayerPrefs.GetInt(Index_AllStars + "EasyClear") >= 3)
                    {
                        Count_Temp++;
                    }

                    if (PlayerPrefs.GetInt(Index_AllStars + "NormalClear") >= 3)
                    {
                        Count_Temp++;
                    }

                    if (PlayerPrefs.GetInt(Index_AllStars + "HardClear") >= 3)
                    {
                        Count_Temp++;
                    }
                }

                PlayerPrefs.SetInt("KillTheBoss_Etc_8", Count_Temp); //별 3갯수에 대한 업적에 기록하는 방법.
            }
        }
        else if (Result_RankSprite.sprite == Rank_Sprite[2] && Result_RankSprite.sprite != Rank_Sprite[5] && Stage_Number != 0) //승리가치 중간 순위(B)에 대한 별 2개
        {
            // Rank index 2 gives two stars, stored only if the saved value is lower.
            Star_Obj.GetComponent<Image>().sprite = Star_Sprite[2];
            StartCoroutine(Star_DelayTime());

            if (2 > PlayerPrefs.GetInt(Stage_Number + PlayManager.Stage_Level + "Clear"))
            {
                PlayerPrefs.SetInt(Stage_Number + PlayManager.Stage_Level + "Clear", 2);
            }
        }
        else if (Result_RankSprite.sprite == Rank_Sprite[3] || Result_RankSprite.sprite == Rank_Sprite[4] && Result_RankSprite.sprite != Rank_Sprite[5] && Stage_Number != 0) //승리가치 낮은 순위(C, D)에 대한 별 1개
        {
            // Rank indices 3 and 4 give one star, again stored only if higher than what is saved.
            Star_Obj.GetComponent<Image>().sprite = Star_Sprite[1];
            StartCoroutine(Star_DelayTime());

            if (1 > PlayerPrefs.GetInt(Stage_Number + PlayManager.Stage_Level + "Clear"))
            {
                PlayerPrefs.SetInt(Stage_Number + PlayManager.Stage_Level + "Clear", 1);
            }
        }
    }

    /// <summary>
    /// Delays the star reveal and its sound by 2.677 seconds after Start, independent of any other
    /// animation in this class.
    /// </summary>
    IEnumerator Star_DelayTime() //별 등장에 대한 시간 흐름//
    {
        yield return new WaitForSeconds(2.677f);
        Star_Obj.SetActive(true);
        AudioSound.PlayOneShot(Star_Sound); //별 등장에 대한 보장된 사운드.
    }

    /// <summary>
    /// Main_Move acts as a two-step button handler. Any state where exactly one of the two flags is
    /// true makes it do nothing.
    /// </summary>
    public void Main_Move() //(메인을 불러오기 전 상자.)
    {
        if (Reward_Chance_Bool == false && Card_Select_Bool == false) //결과창에서 확인만 누르면, 보상 선택 없이 메인 씬으로 교체.
        {
            // A non-null slot means a card was picked, so its item is granted before the scene is
            // left.
            if (Reward_Slot_Copy != null) //보상이 가능했고, 보상 받기가 끝난 상태.
            {
                Reward_Gain_Action();
                Reward_Slot_Copy = null;
            }

            PlayManager.Play_Exit(); //씬 나가기
        }
        else if (Reward_Chance_Bool == true && Card_Select_Bool == true) //보상을 선택하는 과정.
        {
            // Clearing this flag first means repeated presses during the transition fall into the
            // do-nothing mixed state instead of starting the coroutine again.
            Reward_Chance_Bool = false;
            Result_Box_ani.SetBool("Result_Change", true);
            StartCoroutine(RewardItem_DelayTime());
        }
    }

    /// <summary>
    /// Waits 0.92 s for the result box animation, swaps the result box for the reward box, then
    /// fills slots 0, 1 and 2 with independent rolls. After 3 s the cards are shuffled and the
    /// selection prompt appears.
    /// </summary>
    IEnumerator RewardItem_DelayTime()
    {
        yield return new WaitForSeconds(0.92f);
        Result_Box.SetActive(false); //결과창 닫기.
        Reward_Box.SetActive(true); //보상 컬렉션 열기.

        AudioSound.PlayOneShot(Reward_Card_Shuffle_Sound); //보상 오픈에 대한 사운드.

        Reward_Box_ani.enabled = true;
        Reward_Box_ani.Play("Reward_Box_ani");

        //** 보상 슬롯 //
        allSlots_Base = Reward_Item(allSlots_Base, 0); //0번 공통 리스트체에 보상품목 나열.
        // Each call rolls and writes one slot in place. The returned list is the same instance
        // that was passed in.
        allSlots_Base = Reward_Item(allSlots_Base, 1);
        allSlots_Base = Reward_Item(allSlots_Base, 2);
        yield return new WaitForSeconds(3f);
        // The shuffle happens after the 3-second open animation, so the order seen while the cards
        // were face up is not the final order.
        Shuffle_Card(); //보상 오픈 당시에 셔플이 된다.

        Touch_RewardMent_Text.font = Json_Translation_Script.Return_Font("Code");
        Touch_RewardMent_Text.text = Json_Translation_Script.Translation_Play_Base(3);



        // Nothing follows this last wait.
        yield return new WaitForSeconds(1.417f);
    }

    /// <summary>
    /// Rolls one reward for slot Temp_Index. It picks a package from the stage, chooses the
    /// materials section or the equipment section, and builds a candidate list from the unlocked
    /// tiers. It then walks that list with rising pass thresholds, instantiates the winning prefab
    /// to read its Item, sets the grade and count, and copies the item into the slot's Reward_Slot.
    /// </summary>
    List<GameObject> Reward_Item(List<GameObject> Temp_allSlots, int Temp_Index)
    {
        // Random.Range with integers excludes the upper bound, so this yields 0 to 100.
        int Temp_Num = Random.Range(0, 101);
        // Selects one of the first six packages, cycling every six stages: stages 1, 7 and 13 all
        // use package 0. At stage 0 the result would be -1, but Start never enables rewards there.
        int Tresure = (Stage_Number - 1) % 6;
        // Counts how many tiers are unlocked: stages 1 to 6 give 1, 7 to 18 give 2, 19 to 30 give
        // 3, and 31 on give 4, the cap.
        int Key = ((Stage_Number + 5) / 12) + 1;
        if (Key > 4)
        {
            Key = 4; //스테이지 한계 상황. 4를 넘어서진 못한다.
        }
        // This becomes the index into Grade_Array and slotSprite: 0 Common, 1 Rare, 2 Unique, 3
        // Legendary.
        int Slot_Rank = 0; //아이템 갯수.
        int Plus_Var1 = 0;
        int Plus_Var2 = 0;
        int Plus_Var3 = 0;
        int Rand_Num = 0;
        int Plus_Var4 = 0;

        float SlotRank_Value = 0;

        string Get_Item_Count = "0";

        // These multipliers scale both the grade thresholds and the pick thresholds. The loss
        // sprite matches none of them and would leave 0.
        if (Result_RankSprite.sprite == Rank_Sprite[0]) //S승급시 보상 수량 +400%
        {
            SlotRank_Value = 5f;
        }
        else if (Result_RankSprite.sprite == Rank_Sprite[1]) //A승급시 보상 수량 +200%
        {
            SlotRank_Value = 3f;
        }
        else if (Result_RankSprite.sprite == Rank_Sprite[2]) //B승급시 보상 수량 +100%
        {
            SlotRank_Value = 2f;
        }
        else if (Result_RankSprite.sprite == Rank_Sprite[3]) //C승급시 보상 수량 +50%
        {
            SlotRank_Value = 1.5f;
        }
        else if (Result_RankSprite.sprite == Rank_Sprite[4]) //D승급시 보상 수량 +0%
        {
            SlotRank_Value = 1f;
        }

        // Plus_Var1 and Plus_Var2 shape the grade thresholds, while Plus_Var3 and Plus_Var4 shape
        // the pick thresholds. Each is larger on harder levels.
        if (PlayManager.Stage_Level == "Easy")
        {
            Plus_Var3 = 1;
            Plus_Var4 = 10;
            Plus_Var1 = 0;
            Plus_Var2 = 3;
        }
        else if (PlayManager.Stage_Level == "Normal")
        {
            Plus_Var3 = 10;
            Plus_Var4 = 20;
            Plus_Var1 = 0;
            Plus_Var2 = 8;
        }
        else if (PlayManager.Stage_Level == "Hard")
        {
            Plus_Var3 = 30;
            Plus_Var4 = 30;
            Plus_Var1 = 0;
            Plus_Var2 = 15;
        }

        // A roll up to 30 plus the saved clear stage picks section 0, the materials before '#'.
        // Anything higher picks section 1, the equipment after it, and also rolls an equipment
        // grade. With clear stage 10, rolls 0 to 40 give materials.
        if (Temp_Num <= 30 + PlayerPrefs.GetInt("KillTheBoss_ClearStage"))
        {
            Temp_Num = 0;
        }
        else if (Temp_Num <= 100) //100이하의 숫자.
        {
            Temp_Num = 1;
            for (int Temp_Index_i = 0; Temp_Index_i < 4; Temp_Index_i++)
            {
                // The grade threshold is (Plus_Var1 + Plus_Var2 * i + luck * 5) times the rank
                // multiplier. On Hard with luck 0 and multiplier 5, step 0 gives 0, so Legendary
                // only on a roll of exactly 0. Step 1 gives 75 for Unique, and step 2 gives 150
                // for Rare.
                Slot_Rank = (int)(Plus_Var1 + Plus_Var2 * Temp_Index_i) + (int)(Lucky_dream_Index * 5);
                //행운몽 행사가 적용중일 때에는 0~50까지 추가 수치로 작용된다.(적용시 행운몽이 어떤 수치값으로 나왔는지 몰라 0~50까지 따로 삽입)
                Slot_Rank = (int)(Slot_Rank * SlotRank_Value); ////////////////S, A, B, C, D 순위 판정에 의해서 갯수나 템 등급이 갱신된다.

                // The first step whose threshold reaches a 0 to 1000 roll sets the grade, going
                // from Legendary at step 0 down to Common at step 3.
                if (Slot_Rank >= Random.Range(0, 1000 + 1)) //아이템 갯수,숫자 등급 //
                {
                    if (Temp_Index_i == 0)
                    {
                        Slot_Rank = 3;
                    }
                    else if (Temp_Index_i == 1)
                    {
                        Slot_Rank = 2;
                    }
                    else if (Temp_Index_i == 2)
                    {
                        Slot_Rank = 1;
                    }
                    else if (Temp_Index_i == 3)
                    {
                        Slot_Rank = 0;
                    }
                    // Setting the counter past the bound ends the loop early, and it also keeps
                    // the step-3 check below from running.
                    Temp_Index_i = 4; //for구문 멈추기.
                }
                // Reaching the last step without a hit leaves Common.
                if (Temp_Index_i == 3) //아이템 갯수,숫자 등급 //
                {
                    Slot_Rank = 0; //Slot_Rank는 0~3임.
                    Temp_Index_i = 4; //for구문 멈추기.
                }
            }
        }

        // Each package string splits on '#' into a materials section and an equipment section.
        // Each section splits on '^' into four tiers, and each tier is a ';'-terminated list of
        // "Type-Name" entries.
        string Temp_Array = Item_Package[Tresure];
        string[] Second_Array = Temp_Array.Split('#');
        string[] Third_Array = Second_Array[Temp_Num].Split('^');
        string[] Fourth_Array = null; //보상 획득후 DB 삭제한 것들에 대한 마무리 배열
        string Newcomer_Array = string.Empty; //신규 시작 후 보상 획득후 DB 삭제한 것들의 보상 배열
        string[] NewbieGift_Array = null; //최종결과.
        int NewbieGift_Array_Length = 0; //배열 방 갯수.

        // The first pass only counts entries to size the array. Length - 1 drops the empty string
        // left after each tier's final ';'.
        for (int Temp_Index_i = 0; Temp_Index_i < Key; Temp_Index_i++)
        {
            // Tiers are read from the highest unlocked one down to tier 0, so higher-tier entries
            // sit earlier in the list and face lower pass thresholds.
            string[] Package_Array = Third_Array[(Key - 1) - Temp_Index_i].Split(';');
            NewbieGift_Array_Length += (Package_Array.Length - 1);
        }
        // Equipment rolls may also offer the one entry in Item_Package[6] whose leading "stage-"
        // number equals Stage_Number. A match adds one array slot.
        if (Temp_Num == 1) //숫자가 1이면, 신규 시작 후 보상 획득후 DB 삭제한 것들도 넣기.
        {
            Newcomer_Array = Item_Package[6];
            Fourth_Array = Newcomer_Array.Split(';');

            for (int Temp_Index_i = 0; Temp_Index_i < Fourth_Array.Length - 1; Temp_Index_i++)
            {
                string[] DoubleCheck_Array = Fourth_Array[Temp_Index_i].Split('-');
                int DoubleCheck_Stage = int.Parse(DoubleCheck_Array[0]);
                if (DoubleCheck_Stage == Stage_Number)
                {
                    NewbieGift_Array_Length++;
                    Temp_Index_i = Fourth_Array.Length; //반복문 종료.
                }
            }
        }
        //일반 보상 배열 설정 완료.
        NewbieGift_Array = new string[NewbieGift_Array_Length];
        // The length variable is reused as the write cursor while the array is filled.
        NewbieGift_Array_Length = 0;

        if (Temp_Num == 1) //신규 보상//
        {
            for (int Temp_Index_i = 0; Temp_Index_i < Fourth_Array.Length - 1; Temp_Index_i++)
            {
                string[] TakeTreasure_Array = Fourth_Array[Temp_Index_i].Split('-');
                int Treasure_Stage = int.Parse(TakeTreasure_Array[0]);
                // Both enum names are parsed for every entry checked, before the stage comparison.
                // Each entry up to the match must therefore name a valid WeaponType and
                // WeaponName.
                WeaponType Treasure_WeaponType = (WeaponType)System.Enum.Parse(typeof(WeaponType), TakeTreasure_Array[1]);
                WeaponName Treasure_WeaponName = (WeaponName)System.Enum.Parse(typeof(WeaponName), TakeTreasure_Array[2]);
                if (Treasure_Stage == Stage_Number)
                {
                    NewbieGift_Array[NewbieGift_Array_Length] = Treasure_WeaponType.ToString() + '-' + Treasure_WeaponName.ToString();
                    Temp_Index_i = Fourth_Array.Length; //보상 선착순도 만들었다면, for 문 멈추기.
                    NewbieGift_Array_Length++;
                }
            }
        }
        // Tier entries are appended after the stage entry, if any, in the same highest-tier-first
        // order used for counting.
        for (int Temp_Index_i = 0; Temp_Index_i < Key; Temp_Index_i++) //일반 보상 Array//
        {
            string[] Package_Array = Third_Array[(Key - 1) - Temp_Index_i].Split(';');
            for (int Temp_Index_j = 0; Temp_Index_j < Package_Array.Length - 1; Temp_Index_j++) //일반 보상 Array//
            {
                NewbieGift_Array[NewbieGift_Array_Length] = Package_Array[Temp_Index_j];
                NewbieGift_Array_Length++;
            }
        }
        NewbieGift_Array_Length--;

        // Walks the candidates in order and stops at the first one whose threshold reaches a 0 to
        // 1000 roll. The last candidate is taken if none passes, so some entry is always chosen
        // for a non-empty list.
        for (int Temp_Index_i = 0; Temp_Index_i < NewbieGift_Array.Length; Temp_Index_i++)
        {
            // For example, on Normal with rank multiplier 2, luck 0, materials and four
            // candidates, each threshold is (10 + 20 * i) * 2 + (10 / 4) * 10. That gives 45, 85
            // and 125 for i = 0 to 2, and the fourth is taken if reached.
            Rand_Num = (int)(Plus_Var3 + (float)Plus_Var4 * Temp_Index_i + (Lucky_dream_Index * 10f)); //*행운 몽//
            Rand_Num = (int)(Rand_Num * SlotRank_Value); //S, A, B, C, D에 따른 획득 판별//

            if (Temp_Num == 0) //기본 설정 아이템
            {
                Rand_Num = Rand_Num + (int)(((float)Plus_Var3 / (float)NewbieGift_Array.Length) * 10); //하단에 높여준 수치로 하여금, 기본 아이템에 대한 보상율을 높임.
            }
            else if (Temp_Num == 1) //신규 세탁 보상일 때의 수치 부여법.
            {
                // Equipment gets four times the section bonus of materials. It then adds a bonus
                // from one of three saved values, chosen by the number in the candidate's name.
                Rand_Num = Rand_Num + (int)(((float)(Plus_Var3 * 4) / (float)NewbieGift_Array.Length) * 10);

                string[] Newcomer_Value = NewbieGift_Array[Temp_Index_i].Split('-');
                WeaponName Temp_WeaponName = (WeaponName)System.Enum.Parse(typeof(WeaponName), Newcomer_Value[1]);
                // Substring(3) drops the first three characters of the enum name, so "No_15"
                // yields 15.
                int Temp_NewcomerValue = int.Parse(Temp_WeaponName.ToString().Substring(3));
                if (Temp_NewcomerValue == 1 || Temp_NewcomerValue == 2 || Temp_NewcomerValue == 3 ||
                    Temp_NewcomerValue == 4 || Temp_NewcomerValue == 9 || Temp_NewcomerValue == 10 ||
                    Temp_NewcomerValue == 13 || Temp_NewcomerValue == 15 || Temp_NewcomerValue == 18 ||
                    Temp_NewcomerValue == 19 || Temp_NewcomerValue == 23 || Temp_NewcomerValue == 26 ||
                    Temp_NewcomerValue == 27 || Temp_NewcomerValue == 28 ||
                    Temp_NewcomerValue == 34 || Temp_NewcomerValue == 37 || Temp_NewcomerValue == 38 ||
                    Temp_NewcomerValue == 39 || Temp_NewcomerValue == 45 || Temp_NewcomerValue == 46 ||
                    Temp_NewcomerValue == 47 || Temp_NewcomerValue == 52 || Temp_NewcomerValue == 53 ||
                    Temp_NewcomerValue == 54 || Temp_NewcomerValue == 57 || Temp_NewcomerValue == 58 ||
                    Temp_NewcomerValue == 59 || Temp_NewcomerValue == 65 || Temp_NewcomerValue == 66 ||
                    Temp_NewcomerValue == 69 || Temp_NewcomerValue == 70 || Temp_NewcomerValue == 76 ||
                    Temp_NewcomerValue == 77 || Temp_NewcomerValue == 80 || Temp_NewcomerValue == 81 ||
                    Temp_NewcomerValue == 86 || Temp_NewcomerValue == 87 || Temp_NewcomerValue == 88 ||
                    Temp_NewcomerValue == 91 || Temp_NewcomerValue == 92 ||
                    Temp_NewcomerValue == 98 || Temp_NewcomerValue == 99 || Temp_NewcomerValue == 102 ||
                    Temp_NewcomerValue == 103 || Temp_NewcomerValue == 109 || Temp_NewcomerValue == 110)
                {
                    // The numbers in this group add "Select Value" times 10.
                    Rand_Num += PlayerPrefs.GetInt("Select Value") * 10;
                }
                else if (Temp_NewcomerValue == 6 || Temp_NewcomerValue == 7 || Temp_NewcomerValue == 8 ||
                    Temp_NewcomerValue == 12 ||
                    Temp_NewcomerValue == 17 || Temp_NewcomerValue == 21 || Temp_NewcomerValue == 25 ||
                    Temp_NewcomerValue == 31 || Temp_NewcomerValue == 32 || Temp_NewcomerValue == 33 ||
                    Temp_NewcomerValue == 35 || Temp_NewcomerValue == 42 || Temp_NewcomerValue == 43 ||
                    Temp_NewcomerValue == 50 ||
                    Temp_NewcomerValue == 51 || Temp_NewcomerValue == 55 ||
                    Temp_NewcomerValue == 62 || Temp_NewcomerValue == 63 || Temp_NewcomerValue == 64 ||
                    Temp_NewcomerValue == 68 ||
                    Temp_NewcomerValue == 73 || Temp_NewcomerValue == 74 || Temp_NewcomerValue == 78 ||
                    Temp_NewcomerValue == 84 || Temp_NewcomerValue == 85 ||
                    Temp_NewcomerValue == 89 || Temp_NewcomerValue == 95 || Temp_NewcomerValue == 96 ||
                    Temp_NewcomerValue == 100 || Temp_NewcomerValue == 106 || Temp_NewcomerValue == 107 ||
                    Temp_NewcomerValue == 108 || Temp_NewcomerValue == 112)
                {
                    // The numbers in this group add "Stubborn Value" times 10.
                    Rand_Num += PlayerPrefs.GetInt("Stubborn Value") * 10;
                }
                else if (Temp_NewcomerValue == 5 || Temp_NewcomerValue == 11 || Temp_NewcomerValue == 14 ||
                    Temp_NewcomerValue == 16 || Temp_NewcomerValue == 20 || Temp_NewcomerValue == 22 ||
                    Temp_NewcomerValue == 24 || Temp_NewcomerValue == 29 || Temp_NewcomerValue == 30 ||
                    Temp_NewcomerValue == 36 || Temp_NewcomerValue == 40 || Temp_NewcomerValue == 41 ||
                    Temp_NewcomerValue == 44 || Temp_NewcomerValue == 48 || Temp_NewcomerValue == 49 ||
                    Temp_NewcomerValue == 56 || Temp_NewcomerValue == 60 || Temp_NewcomerValue == 61 ||
                    Temp_NewcomerValue == 67 || Temp_NewcomerValue == 71 || Temp_NewcomerValue == 72 ||
                    Temp_NewcomerValue == 75 || Temp_NewcomerValue == 79 || Temp_NewcomerValue == 82 ||
                    Temp_NewcomerValue == 83 || Temp_NewcomerValue == 90 || Temp_NewcomerValue == 93 ||
                    Temp_NewcomerValue == 94 || Temp_NewcomerValue == 97 || Temp_NewcomerValue == 101 ||
                    Temp_NewcomerValue == 104 || Temp_NewcomerValue == 105 || Temp_NewcomerValue == 111)
                {
                    // The numbers in this group add "Attachment Value" times 10. Numbers outside
                    // all three groups get no extra bonus.
                    Rand_Num += PlayerPrefs.GetInt("Attachment Value") * 10;
                }
            }

            // On success Rand_Num is reused to hold the chosen index, and the counter jumps past
            // the bound so the last-candidate check below cannot overwrite it.
            if (Rand_Num >= Random.Range(0, 1000 + 1))
            {
                Rand_Num = Temp_Index_i; //슬롯 갯수에 대한 선착순 숫자
                Temp_Index_i = NewbieGift_Array.Length;
            }
            if (Temp_Index_i == NewbieGift_Array.Length - 1)
            {
                Rand_Num = NewbieGift_Array.Length - 1; //슬롯 갯수에 대한 선착순 숫자
                Temp_Index_i = NewbieGift_Array.Length;
            }
        }

        // The chosen entry splits into "Type" and "Name", which are parsed into the enums to build
        // the Resources prefab path.
        string[] RewardData = NewbieGift_Array[Rand_Num].Split('-');

        WeaponType Temp_Type = (WeaponType)System.Enum.Parse(typeof(WeaponType), RewardData[0]);
        WeaponName Temp_Name = (WeaponName)System.Enum.Parse(typeof(WeaponName), RewardData[1]);


        GameObject BoxItem = null;
        // The prefab is instantiated only to read its Item component. It is destroyed at the end
        // of this method.
        if (Temp_Type == WeaponType.Sword)
        {
            BoxItem = Instantiate(Resources.Load<GameObject>("Play_Resources/Item_Prefab/1_Sword_Item/Sword-" + Temp_Name.ToString()));
        }
        else if (Temp_Type == WeaponType.Shield)
        {
            BoxItem = Instantiate(Resources.Load<GameObject>("Play_Resources/Item_Prefab/2_Shield_Item/Shield-" + Temp_Name.ToString()));
        }
        else if (Temp_Type == WeaponType.Armor)
        {
            BoxItem = Instantiate(Resources.Load<GameObject>("Play_Resources/Item_Prefab/3_Armor_Item/Armor-" + Temp_Name.ToString()));
        }
        else if (Temp_Type == WeaponType.Materials)
        {
            BoxItem = Instantiate(Resources.Load<GameObject>("Play_Resources/Item_Prefab/4_Materials_Item/Materials-" + Temp_Name.ToString()));
            // For materials the grade comes from the WeaponName value plus one rather than from
            // the roll: 1 to 12 gives Common, 13 to 21 Rare, 22 to 27 Unique and 28 to 31
            // Legendary. Other values keep the current Slot_Rank.
            if (1 <= (int)Temp_Name + 1 && (int)Temp_Name + 1 <= 12)
            {
                Slot_Rank = 0;
            }
            else if (13 <= (int)Temp_Name + 1 && (int)Temp_Name + 1 <= 21)
            {
                Slot_Rank = 1;
            }
            else if (22 <= (int)Temp_Name + 1 && (int)Temp_Name + 1 <= 27)
            {
                Slot_Rank = 2;
            }
            else if (28 <= (int)Temp_Name + 1 && (int)Temp_Name + 1 <= 31)
            {
                Slot_Rank = 3;
            }
        }

        //보상 등급 설정//
        string Temp_GradeString = Grade_Array[Slot_Rank];
        // The grade sets both the slot's frame sprite and the item's Grade, using the same index
        // order as Grade_Array.
        switch (Temp_GradeString)
        {
            case ("Common"):
                Temp_allSlots[Temp_Index].GetComponent<Image>().sprite = slotSprite[0];
                BoxItem.GetComponent<Item>().Grade = WeaponGrade.Common;
                break;
            case ("Rare"):
                Temp_allSlots[Temp_Index].GetComponent<Image>().sprite = slotSprite[1];
                BoxItem.GetComponent<Item>().Grade = WeaponGrade.Rare;
                break;
            case ("Unique"):
                Temp_allSlots[Temp_Index].GetComponent<Image>().sprite = slotSprite[2];
                BoxItem.GetComponent<Item>().Grade = WeaponGrade.Unique;
                break;
            case ("Legendary"):
                Temp_allSlots[Temp_Index].GetComponent<Image>().sprite = slotSprite[3];
                BoxItem.GetComponent<Item>().Grade = WeaponGrade.Legendary;
                break;
        }
        //보상 등급 설정//

        if (Temp_Type == WeaponType.Materials)
        {
            // The material count is a random integer from 1 up to sqrt(Plus_Var3 * multiplier^4 *
            // 3 * sqrt(stage * 3) / Grade_Worth^2.5) + 1 + "Collector Value". The upper argument
            // of Random.Range is excluded. On Easy with multiplier 1 at stage 3, if Grade_Worth
            // were 1, the root is sqrt(9) = 3 and the call is Range(1, 5), giving 1 to 4.
            BoxItem.GetComponent<Item>().Item_Value_Keyin(0);
            Slot_Rank = Random.Range(1, (int)(Mathf.Sqrt(Plus_Var3 * (SlotRank_Value * SlotRank_Value * SlotRank_Value * SlotRank_Value) * 3f *
                 Mathf.Sqrt(Stage_Number * 3f) / Mathf.Pow(BoxItem.GetComponent<Item>().Grade_Worth[Slot_Rank], 2.5f)) + 1 + 1 + PlayerPrefs.GetInt("Collector Value")));

            Get_Item_Count = Slot_Rank.ToString();
            if (int.Parse(Get_Item_Count) <= 0)
            {
                Get_Item_Count = "1";
            }
        }
        // Equipment keeps the count "0", while materials get their rolled count. The value goes
        // both into the item and into the slot's Slot_Value, which Reward_Gain_Action later passes
        // on.
        Temp_allSlots[Temp_Index].GetComponent<Reward_Slot>().AddItem(BoxItem.GetComponent<Item>());
        Temp_allSlots[Temp_Index].GetComponent<Reward_Slot>().CurrentItem.Item_Value_Keyin(int.Parse(Get_Item_Count));
        Temp_allSlots[Temp_Index].GetComponent<Reward_Slot>().Slot_Value_Keyin(Get_Item_Count);

        Destroy(BoxItem);

        return Temp_allSlots;
    }

    /// <summary>
    /// Serializes each non-empty slot as "index-Name-Type-Grade;" into the "content_Shop" key.
    /// Slots are read through their Shop_Slot component, so each entry in allSlots_Base needs one.
    /// </summary>
    public void SaveInventory() //보상 슬롯의 상황을 DB 처리를 한다.
    {
        string Reward_Array = string.Empty;

        for (int Temp_Index_i = 0; Temp_Index_i < allSlots_Base.Count; Temp_Index_i++)
        {
            Shop_Slot Temp_Script = allSlots_Base[Temp_Index_i].GetComponent<Shop_Slot>();
            if (!Temp_Script.IsEmpty)
            {
                Reward_Array += Temp_Index_i + "-" + Temp_Script.CurrentItem.Name.ToString() + "-" + Temp_Script.CurrentItem.Type.ToString() + "-" + Temp_Script.CurrentItem.Grade.ToString() + ";";
            }
        }
        PlayerPrefs.SetString("content_Shop", Reward_Array);
    }

    /// <summary>
    /// Moves the contents of the first three slots into one of the six orderings of three, each
    /// with equal chance. allSlots_Base must hold at least three entries.
    /// </summary>
    void Shuffle_Card()
    {
        string[] Change_K_Value = new string[3];
        Item[] Change_K_Item = new Item[3];

        // Values and items are captured before the slots are cleared, because ClearSlot empties
        // the slots they are read from.
        Change_K_Value[0] = allSlots_Base[0].GetComponent<Reward_Slot>().Slot_Value;
        Change_K_Value[1] = allSlots_Base[1].GetComponent<Reward_Slot>().Slot_Value;
        Change_K_Value[2] = allSlots_Base[2].GetComponent<Reward_Slot>().Slot_Value;
        Change_K_Item[0] = allSlots_Base[0].GetComponent<Reward_Slot>().CurrentItem;
        Change_K_Item[1] = allSlots_Base[1].GetComponent<Reward_Slot>().CurrentItem;
        Change_K_Item[2] = allSlots_Base[2].GetComponent<Reward_Slot>().CurrentItem;

        //기존 슬롯 초기화//
        allSlots_Base[0].GetComponent<Reward_Slot>().ClearSlot();
        allSlots_Base[1].GetComponent<Reward_Slot>().ClearSlot();
        allSlots_Base[2].GetComponent<Reward_Slot>().ClearSlot();

        // Range(0, 6) yields 0 to 5, one value per ordering.
        int Rand_num = Random.Range(0, 6);
        if (Rand_num == 0)
        {
            // Ordering 0 puts every card back in its own slot, so one shuffle in six leaves the
            // order unchanged.
            allSlots_Base[0].GetComponent<Reward_Slot>().AddItem(Change_K_Item[0]);
            allSlots_Base[0].GetComponent<Reward_Slot>().Slot_Value_Keyin(Change_K_Value[0]);
            allSlots_Base[1].GetComponent<Reward_Slot>().AddItem(Change_K_Item[1]);
            allSlots_Base[1].GetComponent<Reward_Slot>().Slot_Value_Keyin(Change_K_Value[1]);
            allSlots_Base[2].GetComponent<Reward_Slot>().AddItem(Change_K_Item[2]);
            allSlots_Base[2].GetComponent<Reward_Slot>().Slot_Value_Keyin(Change_K_Value[2]);
        }
        else if (Rand_num == 1)
        {
            allSlots_Base[0].GetComponent<Reward_Slot>().AddItem(Change_K_Item[0]);
            allSlots_Base[0].GetComponent<Reward_Slot>().Slot_Value_Keyin(Change_K_Value[0]);
            allSlots_Base[1].GetComponent<Reward_Slot>().AddItem(Change_K_Item[2]);
            allSlots_Base[1].GetComponent<Reward_Slot>().Slot_Value_Keyin(Change_K_Value[2]);
            allSlots_Base[2].GetComponent<Reward_Slot>().AddItem(Change_K_Item[1]);
            allSlots_Base[2].GetComponent<Reward_Slot>().Slot_Value_Keyin(Change_K_Value[1]);
        }
        else if (Rand_num == 2)
        {
            allSlots_Base[0].GetComponent<Reward_Slot>().AddItem(Change_K_Item[1]);
            allSlots_Base[0].GetComponent<Reward_Slot>().Slot_Value_Keyin(Change_K_Value[1]);
            allSlots_Base[1].GetComponent<Reward_Slot>().AddItem(Change_K_Item[0]);
            allSlots_Base[1].GetComponent<Reward_Slot>().Slot_Value_Keyin(Change_K_Value[0]);
            allSlots_Base[2].GetComponent<Reward_Slot>().AddItem(Change_K_Item[2]);
            allSlots_Base[2].GetComponent<Reward_Slot>().Slot_Value_Keyin(Change_K_Value[2]);
        }
        else if (Rand_num == 3)
        {
            allSlots_Base[0].GetComponent<Reward_Slot>().AddItem(Change_K_Item[1]);
            allSlots_Base[0].GetComponent<Reward_Slot>().Slot_Value_Keyin(Change_K_Value[1]);
            allSlots_Base[1].GetComponent<Reward_Slot>().AddItem(Change_K_Item[2]);
            allSlots_Base[1].GetComponent<Reward_Slot>().Slot_Value_Keyin(Change_K_Value[2]);
            allSlots_Base[2].GetComponent<Reward_Slot>().AddItem(Change_K_Item[0]);
            allSlots_Base[2].GetComponent<Reward_Slot>().Slot_Value_Keyin(Change_K_Value[0]);
        }
        else if (Rand_num == 4)
        {
            allSlots_Base[0].GetComponent<Reward_Slot>().AddItem(Change_K_Item[2]);
            allSlots_Base[0].GetComponent<Reward_Slot>().Slot_Value_Keyin(Change_K_Value[2]);
            allSlots_Base[1].GetComponent<Reward_Slot>().AddItem(Change_K_Item[0]);
            allSlots_Base[1].GetComponent<Reward_Slot>().Slot_Value_Keyin(Change_K_Value[0]);
            allSlots_Base[2].GetComponent<Reward_Slot>().AddItem(Change_K_Item[1]);
            allSlots_Base[2].GetComponent<Reward_Slot>().Slot_Value_Keyin(Change_K_Value[1]);
        }
        else if (Rand_num == 5)
        {
            allSlots_Base[0].GetComponent<Reward_Slot>().AddItem(Change_K_Item[2]);
            allSlots_Base[0].GetComponent<Reward_Slot>().Slot_Value_Keyin(Change_K_Value[2]);
            allSlots_Base[1].GetComponent<Reward_Slot>().AddItem(Change_K_Item[1]);
            allSlots_Base[1].GetComponent<Reward_Slot>().Slot_Value_Keyin(Change_K_Value[1]);
            allSlots_Base[2].GetComponent<Reward_Slot>().AddItem(Change_K_Item[0]);
            allSlots_Base[2].GetComponent<Reward_Slot>().Slot_Value_Keyin(Change_K_Value[0]);
        }
    }

    /// <summary>
    /// Sends the selected slot's item to Item_Create under the content key for its type: Sword,
    /// Shield, Armor or Materials. Unique and Legendary equipment, but not materials, also bump
    /// achievement counters.
    /// </summary>
    public void Reward_Gain_Action() //획득한 아이템에 대한 슬롯에 따라 소지 슬롯에 추가 또는 수량에 대한 추가(마무리 처리)//
    {
        if (!Reward_Slot_Copy.IsEmpty)
        {
            //** 각 배열에 검색할당해야만 원본 복제가능.
            if (Reward_Slot_Copy.CurrentItem.Type.ToString() == "Sword")
            {
                // Name, type and grade are passed as enum strings, and the count as the slot's
                // Slot_Value string.
                Item_Create.Item_PlaceEmpty("content_Sword", Reward_Slot_Copy.CurrentItem.Name.ToString(), Reward_Slot_Copy.CurrentItem.Type.ToString(), Reward_Slot_Copy.CurrentItem.Grade.ToString(), Reward_Slot_Copy.Slot_Value);
            }
            else if (Reward_Slot_Copy.CurrentItem.Type.ToString() == "Shield")
            {
                Item_Create.Item_PlaceEmpty("content_Shield", Reward_Slot_Copy.CurrentItem.Name.ToString(), Reward_Slot_Copy.CurrentItem.Type.ToString(), Reward_Slot_Copy.CurrentItem.Grade.ToString(), Reward_Slot_Copy.Slot_Value);
            }
            else if (Reward_Slot_Copy.CurrentItem.Type.ToString() == "Armor")
            {
                Item_Create.Item_PlaceEmpty("content_Armor", Reward_Slot_Copy.CurrentItem.Name.ToString(), Reward_Slot_Copy.CurrentItem.Type.ToString(), Reward_Slot_Copy.CurrentItem.Grade.ToString(), Reward_Slot_Copy.Slot_Value);
            }
            else if (Reward_Slot_Copy.CurrentItem.Type.ToString() == "Materials")
            {
                Item_Create.Item_PlaceEmpty("content_Materials", Reward_Slot_Copy.CurrentItem.Name.ToString(), Reward_Slot_Copy.CurrentItem.Type.ToString(), Reward_Slot_Copy.CurrentItem.Grade.ToString(), Reward_Slot_Copy.Slot_Value);
            }

            // Materials are skipped here, so their grades never count toward KillTheBoss_Living_9
            // or KillTheBoss_Living_10.
            if (Reward_Slot_Copy.CurrentItem.Type.ToString() != "Materials")
            {
                if (Reward_Slot_Copy.CurrentItem.Grade == WeaponGrade.Unique)
                {
                    PlayerPrefs.SetInt("KillTheBoss_Living_9", PlayerPrefs.GetInt("KillTheBoss_Living_9") + 1);
                }
                else if (Reward_Slot_Copy.CurrentItem.Grade == WeaponGrade.Legendary)
                {
                    PlayerPrefs.SetInt("KillTheBoss_Living_10", PlayerPrefs.GetInt("KillTheBoss_Living_10") + 1);
                }
            }
            //** 각 배열에 검색할당해야만 원본 복제가능.
        }
    }

    /// <summary>
    /// Switches the prompt to translation entry 4, the same entry used for the no-reward result
    /// message.
    /// </summary>
    public void Touch_Limit_On() //TRY OVER
    {
        Touch_RewardMent_Text.font = Json_Translation_Script.Return_Font("Code");
        Touch_RewardMent_Text.text = Json_Translation_Script.Translation_Play_Base(4);
    }

    /// <summary>
    /// A reshuffle costs 5 diamonds. Below that a notice popup opens; otherwise a yes/no popup
    /// opens with its Yes button bound to Reward_Shuffle_Apply.
    /// </summary>
    public void Reward_Shuffle_Purchase()
    {
        AudioSound.PlayOneShot(Entire_Button_Sound);

        int TempDia = PlayerPrefs.GetInt("KillTheBoss_Dia"); //섞기해도 되는지 판별.
        if (TempDia < 5)
        {
            Popup_Obj.SetActive(true);
            Notice_Popup.SetActive(true);
            Notice_Text.font = Json_Translation_Script.Return_Font("Dimbo");
            Notice_Text.text = Json_Translation_Script.Translation_Play_Base(7);
        }
        else if (TempDia >= 5)
        {
            Popup_Obj.SetActive(true);
            YesNo_Popup.SetActive(true);
            YesNo_Text.font = Json_Translation_Script.Return_Font("Dimbo");
            YesNo_Text.text = Json_Translation_Script.Translation_Play_Base(6);
            // Removing the existing listeners first keeps repeated opens from stacking several
            // Reward_Shuffle_Apply calls on one press.
            YesNo_Popup.transform.FindChild("Yes_Button").gameObject.GetComponent<Button>().onClick.RemoveAllListeners();
            YesNo_Popup.transform.FindChild("Yes_Button").gameObject.GetComponent<Button>().onClick.AddListener(Reward_Shuffle_Apply);
        }
    }

    void Reward_Shuffle_Apply()
    {
        // The 5 diamonds are deducted without checking the balance again; the check happened when
        // the popup opened. KillTheBoss_Living_8 counts purchases.
        PlayerPrefs.SetInt("KillTheBoss_Dia", PlayerPrefs.GetInt("KillTheBoss_Dia") - 5);
        PlayerPrefs.SetInt("KillTheBoss_Living_8", PlayerPrefs.GetInt("KillTheBoss_Living_8") + 1);

        Card_Select_Bool = true; //셔플했으니, 재선택 기회 제공.
        Card_Shuffle_Bool = false; //카드 셔플은 최초 1회만만 가능해야한다.

        Touch_RewardMent_Text.font = Json_Translation_Script.Return_Font("Code");
        Touch_RewardMent_Text.text = Json_Translation_Script.Translation_Play_Base(3);

        // Hiding the diamond marker signals that the paid option has been used.
        OneMore_Dia.SetActive(false);

        // Slot clicks are unbound during the shuffle animation. Reward_Card_AniEdit binds them
        // back to SlotSelect_Button.
        for (int Temp_i = 0; Temp_i < allSlots_Base.Count; Temp_i++)
        {
            allSlots_Base[Temp_i].GetComponent<Button>().onClick.RemoveAllListeners();
        }

        StartCoroutine(Reward_Card_SelectApply());
    }

    /// <summary>
    /// Plays the per-card animation on every slot except Current_Number and waits 1 s. It then
    /// stops the animators, plays the box shuffle animation, and after 2 s permutes the cards.
    /// </summary>
    IEnumerator Reward_Card_SelectApply()
    {
        for (int Temp_x = 0; Temp_x < allSlots_Base.Count; Temp_x++)
        {
            if (Temp_x != Current_Number)
            {
                allSlots_Base[Temp_x].gameObject.GetComponent<Animator>().enabled = true;
            }
        }
        yield return new WaitForSeconds(1f);
        for (int Temp_x = 0; Temp_x < allSlots_Base.Count; Temp_x++)
        {
            allSlots_Base[Temp_x].GetComponent<Animator>().enabled = false;
            // Turning each slot off and back on restarts its enable cycle after its animator has
            // been disabled.
            allSlots_Base[Temp_x].SetActive(false);
            allSlots_Base[Temp_x].SetActive(true);
        }

        Reward_Box_ani.enabled = true;
        Reward_Box_ani.Play("Reward_Box_Shuffle_ani");

        // The permutation is delayed so the cards change places while the box animation is
        // running.
        yield return new WaitForSeconds(2f);
        Shuffle_Card(); //셔플.
    }

    /// <summary>
    /// Rebinds each slot's button to its own Reward_Slot.SlotSelect_Button, clearing first so no
    /// listener is added twice. It also stops the box animator, which RewardItem_DelayTime and
    /// Reward_Card_SelectApply enable.
    /// </summary>
    public void Reward_Card_AniEdit()
    {
        for (int Temp_x = 0; Temp_x < allSlots_Base.Count; Temp_x++)
        {
            allSlots_Base[Temp_x].GetComponent<Button>().onClick.RemoveAllListeners();
            allSlots_Base[Temp_x].GetComponent<Button>().onClick.AddListener(allSlots_Base[Temp_x].GetComponent<Reward_Slot>().SlotSelect_Button);
        }
        // The animator stays off until the next RewardItem_DelayTime or Reward_Card_SelectApply
        // enables and plays it again.
        Reward_Box_ani.enabled = false;
    }

}
