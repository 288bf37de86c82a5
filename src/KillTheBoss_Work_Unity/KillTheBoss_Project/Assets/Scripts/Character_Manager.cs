/*
 * Drives the character-growth screen, where Strength, Agility and Luck each have 21 upgrade slots,
 * shown in inspector-assigned arrays. Start reads each slot's limits and costs from
 * Json_Mechanism_Script, sets up fonts and translated labels, and then runs an activity pass for
 * every type. The Improve, Undo and Reset buttons act on the shared Select_Slot.
 * ImproveButton_Check and Undo_Button_Check must run first to set the flags that the button
 * handlers read. After any change, the handlers refresh the per-type totals, re-run the activity
 * pass for that type and redraw the selected slot's details. A paid "Deepen" option and a one-time
 * version reset both keep their state in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Character_Manager : MonoBehaviour 
{		
	// Character_Slot Variables
	[HideInInspector()] public Character_Slot Select_Slot;
	public GameObject Slot_Sprite;
	public Text Charac_Name_Text;
	public Text Character_Detail_Text;
	public Text Before_Val_Text;
	public Text Before_Unit_Text;
	public Text After_Val_Text;
	public Text After_Unit_Text;
	public Text Need_CharacType_Text;
	public Text NeedMin_PointText;
	public Text LevelValue_Text;
	public Text ConsumingLevel_Text;
	public GameObject Improve_Value_Obj;
	public Text Improve_Value_Text;
	public Text Improve_Gold_Text;
	public Image Improve_Gold_Icon;

	// Profile_Panel Variables
	public Text Strength_Text;
	public Text Agility_Text;
	public Text Luck_Text;
	public GameObject Profile_Panel;
	/// <summary>
	/// Fetched from Profile_Panel in Start, and Start does this before anything that reads type
	/// levels, remaining levels or gold through it.
	/// </summary>
	[HideInInspector()] public Profile_Panel Profile_Script;

	// Options Variables
	public bool ImproveButton_Bool;
	/// <summary>
	/// ImproveButton_Bool and UndoButton_Bool are results cached by the two *_Check methods, and
	/// Imporve_Button and Undo_Button do nothing useful unless the matching check has run for the
	/// current Select_Slot.
	/// </summary>
	public bool UndoButton_Bool;
	public GameObject UndoButton;
	public Text Masteries_Book_Text;
	public Text Undo_Text;
	public Text Reset_Text;
	public Text RemainLevel_Text;
	public Text Gold_Text;

	/// <summary>
	/// A template that Deepen_Button recolours and retexts before each Instantiate, so every clone
	/// starts with those settings.
	/// </summary>
	public GameObject Text_Prefab;
	/// <summary>
	/// The parent of the floating gold-change text spawned by Deepen_Button.
	/// </summary>
	public GameObject Gold_Point;

	public Door_Script Door_Script;

	// Popup Variables	
	public GameObject Popup_Obj;
	public GameObject YesNo_Popup;
	public GameObject Notice_Popup;
	public Text YesNo_Text;
	public Text Notice_Text;

	public GameObject CharacterPopup_Obj;
	public GameObject CharacterNotice_Popup;
	public Text Release_Text;

	AudioSource AudioSound;
	public AudioClip Entire_Button_Sound;
	public AudioClip Improve_Button_Sound;
	public AudioClip Undo_Button_Sound;

	/// <summary>
	/// Each of these three-element arrays is indexed 0 = Strength, 1 = Agility, 2 = Luck, the same
	/// order used for CharcDeep_Obj, CharcDeep_Free_Obj and Character_Sprite.
	/// </summary>
	public ScrollRect[] Character_Scroll = new ScrollRect[3];
	/// <summary>
	/// Slot index inside each 21-element array matches the offset into the mechanism data that
	/// Start uses for that type.
	/// </summary>
	public GameObject[] Strength_Obj = new GameObject[21];
	public GameObject[] Agility_Obj = new GameObject[21];
	public GameObject[] Luck_Obj = new GameObject[21];
	/// <summary>
	/// For each type, either the CharcDeep_Obj entry or the CharcDeep_Free_Obj entry is active,
	/// depending on whether that type's Deepen PlayerPrefs key holds "Free".
	/// </summary>
	public GameObject[] CharcDeep_Obj = new GameObject[3];
	public GameObject[] CharcDeep_Free_Obj = new GameObject[3];
	public Image[] Character_Image = new Image[2];
	public Sprite[] Character_Sprite = new Sprite[3];
	public Text[] Character_Text = new Text[3];

	/// <summary>
	/// Sets the global listener volume from a value kept on Intro_Script before any sound on this
	/// screen can play; the int converts implicitly to the float volume.
	/// </summary>
	void Awake()
	{		
		// Audio Initialization Method
		AudioListener.volume = Intro_Script.Static_Volume_Int;
	}

	/// <summary>
	/// Order matters: Profile_Script must be assigned before EachBox_TotalLevel and the activity
	/// checks use it, and the slot data must be loaded before the activity checks compare
	/// NeedMin_TypeLevel.
	/// </summary>
	void Start ()
	{		
		// Audio Initialization Component
		AudioSound = GetComponent<AudioSource>();

		// Door_Open_Method Call
		Door_Script.Door_Open_Method();
			
		// GetComponent<Profile_Panel>()
		Profile_Script = Profile_Panel.GetComponent<Profile_Panel>();
        
		// EachBox_TotalLevel Call
		EachBox_TotalLevel();

		// Fonth_Font, Dimbo_Font Setting
		Charac_Name_Text.font = Json_Translation_Script.Return_Font("Fonth");
		Character_Detail_Text.font = Json_Translation_Script.Return_Font("Dimbo");
		Before_Unit_Text.font = Json_Translation_Script.Return_Font("Dimbo");
		After_Unit_Text.font = Json_Translation_Script.Return_Font("Dimbo");
		Need_CharacType_Text.font = Json_Translation_Script.Return_Font("Dimbo");
		NeedMin_PointText.font = Json_Translation_Script.Return_Font("Fonth");
		Strength_Text.font = Json_Translation_Script.Return_Font("Code");
		Agility_Text.font = Json_Translation_Script.Return_Font("Code");
		Luck_Text.font = Json_Translation_Script.Return_Font("Code");
		Masteries_Book_Text.font = Json_Translation_Script.Return_Font("Dimbo");
	    ConsumingLevel_Text.font = Json_Translation_Script.Return_Font("Fonth");
		Undo_Text.font = Json_Translation_Script.Return_Font("Fonth");
		Reset_Text.font = Json_Translation_Script.Return_Font("Fonth");

		// Json Translation Setting
		Masteries_Book_Text.text = Json_Translation_Script.Translation_Character(0);
		ConsumingLevel_Text.text = Json_Translation_Script.Translation_Character(7);
		Undo_Text.text = Json_Translation_Script.Translation_Character(8);
		Reset_Text.text = Json_Translation_Script.Translation_Character(9);

		// Slot_Num Indexing
		for(int Temp_int = 0; Temp_int < 21; Temp_int++)
        {
			// Json Character Mechanism Setting
			Strength_Obj[Temp_int].GetComponent<Character_Slot>().Max_Point = Json_Mechanism_Script.Character_Mechanism_Int("Max_Point", 0 + Temp_int);
			// Strength slots read mechanism rows 0–20, so slot Temp_int maps directly to row
			// Temp_int.
			Strength_Obj[Temp_int].GetComponent<Character_Slot>().Init_Value = Json_Mechanism_Script.Character_Mechanism_Int("Init_Value", 0 + Temp_int);
			Strength_Obj[Temp_int].GetComponent<Character_Slot>().Learn_LevelValue = Json_Mechanism_Script.Character_Mechanism_Int("Learn_Point", 0 + Temp_int);
			Strength_Obj[Temp_int].GetComponent<Character_Slot>().NeedMin_TypeLevel = Json_Mechanism_Script.Character_Mechanism_Int("Requit_Point", 0 + Temp_int);
					
			// Agility rows are offset by 21 and Luck rows by 42, so for Temp_int = 5 Agility reads
			// row 26 and Luck reads row 47, covering 63 rows in all.
			Agility_Obj[Temp_int].GetComponent<Character_Slot>().Max_Point = Json_Mechanism_Script.Character_Mechanism_Int("Max_Point", 21 + Temp_int);
			Agility_Obj[Temp_int].GetComponent<Character_Slot>().Init_Value = Json_Mechanism_Script.Character_Mechanism_Int("Init_Value", 21 + Temp_int);
			Agility_Obj[Temp_int].GetComponent<Character_Slot>().Learn_LevelValue = Json_Mechanism_Script.Character_Mechanism_Int("Learn_Point", 21 + Temp_int);
			Agility_Obj[Temp_int].GetComponent<Character_Slot>().NeedMin_TypeLevel = Json_Mechanism_Script.Character_Mechanism_Int("Requit_Point", 21 + Temp_int);
					
			Luck_Obj[Temp_int].GetComponent<Character_Slot>().Max_Point = Json_Mechanism_Script.Character_Mechanism_Int("Max_Point", 42 + Temp_int);
			Luck_Obj[Temp_int].GetComponent<Character_Slot>().Init_Value = Json_Mechanism_Script.Character_Mechanism_Int("Init_Value", 42 + Temp_int);
			Luck_Obj[Temp_int].GetComponent<Character_Slot>().Learn_LevelValue = Json_Mechanism_Script.Character_Mechanism_Int("Learn_Point", 42 + Temp_int);
			Luck_Obj[Temp_int].GetComponent<Character_Slot>().NeedMin_TypeLevel = Json_Mechanism_Script.Character_Mechanism_Int("Requit_Point", 42 + Temp_int);
		}

		// ScrollRect Enable False, True 
		// 캐릭터 해방이 불가능 할 때는 Scroll을 비활성화 할 수 있도록 만들어 주었음
		for(int Temp_1_int = 0; Temp_1_int < 3; Temp_1_int++)
        {
			// A stored player level of 12 or more enables all three scroll views; anything lower,
			// including a missing key that reads as 0, disables them.
			if(PlayerPrefs.GetInt("KillTheBoss_Player_Level") >= 12)
            {
				Character_Scroll[Temp_1_int].enabled = true;
            }
			else if(PlayerPrefs.GetInt("KillTheBoss_Player_Level") < 12)
            {
				Character_Scroll[Temp_1_int].enabled = false;
            }
		}

		// All three types are checked because at start no slot has had its lock, colour or text
		// state computed yet.
		Characters_SlotActivity_Check("STRENGTH");
		Characters_SlotActivity_Check("AGILITY");
		Characters_SlotActivity_Check("LUCK");

		// Strength_Obj[0] Require TextSetting
		Select_Slot = Strength_Obj[0].GetComponent<Character_Slot>();
		// The slot's AudioSource is assigned here so it exists before SlotDetail_Button runs for
		// the first selection.
		Select_Slot.AudioSound = Select_Slot.GetComponent<AudioSource>();
		Select_Slot.String_Keyin();
		Select_Slot.SlotDetail_Button();
	
		// Character_Ver 2 Changing Version
		if(PlayerPrefs.GetInt("KillTheBoss_Character_Ver") != 2)
        {
			// Runs the reset coroutine only while the stored version is not 2; the coroutine
			// writes 2 when it finishes, so the reset happens once per save.
			StartCoroutine(Character_Deep_Check());
		}

		// Deepen_Init Call
		Deepen_Init();
	}

	/// <summary>
	/// Escape (the Android back key) passes the "KillTheBoss_Main" name to the door script on every
	/// press, with no debounce.
	/// </summary>
	void Update()
	{
		// Android Escape Key
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// Door_Close_Method Call
			Door_Script.Door_Close_Method("KillTheBoss_Main");
		}
	}

	/// <summary>
	/// Recomputes lock state and display for all 21 slots of one type from that type's current
	/// total level; Temp_BoxType must be "STRENGTH", "AGILITY" or "LUCK", because any other value
	/// leaves Slot_Script null.
	/// </summary>
	public void Characters_SlotActivity_Check(string Temp_BoxType)
	{		
		// Variables
		int Temp_int = 0;
		// The type's total level is read once and compared against every slot's NeedMin_TypeLevel.
		Temp_int = Profile_Script.BoxLevel_Return(Temp_BoxType);

		Character_Slot Slot_Script = null;

		for(int Temp_x = 0; Temp_x < 21; Temp_x++)
		{			
			if(Temp_BoxType == "STRENGTH")
			{
				Slot_Script = Strength_Obj[Temp_x].GetComponent<Character_Slot>();
			}
			else if(Temp_BoxType == "AGILITY")
			{
				Slot_Script = Agility_Obj[Temp_x].GetComponent<Character_Slot>();
			}
			else if(Temp_BoxType == "LUCK")
			{
				Slot_Script = Luck_Obj[Temp_x].GetComponent<Character_Slot>();
			}

			// NeedMin_TypeLevel과 같거나 크다면 Unlock_Image 비활성화
			if(Temp_int >= Slot_Script.NeedMin_TypeLevel && !Slot_Script.Low_Slot)
			{
				// A slot unlocks when the type level reaches its requirement, for example level 6
				// against NeedMin_TypeLevel 6; slots flagged Low_Slot are skipped here and keep
				// whatever Slot_EnableBool they already had.
				Slot_Script.Slot_EnableBool = true;
			}
			else if(Temp_int < Slot_Script.NeedMin_TypeLevel && !Slot_Script.Low_Slot)
			{
				Slot_Script.Slot_EnableBool = false;
			}

			// ThisSlot_Open Method Call
			Slot_Script.ThisSlot_Open("Check");
						
			// Enable_Color Method Call
			Slot_Script.Enable_Color();

			// String_Keyin Method Call
			Slot_Script.String_Keyin();

			// ThisPoint_Write Method Call
			Slot_Script.ThisPoint_Write();
		}
	}

	/// <summary>
	/// Decides whether the Improve button may act on Select_Slot and stores the answer in
	/// ImproveButton_Bool, which starts false, so every path that isn't explicitly allowed leaves
	/// the button disabled.
	/// </summary>
	public void ImproveButton_Check()
	{		
		ImproveButton_Bool = false;
		
		// Slot_EnableBool이 true여도
		// 하위 스킬이 false 면 클릭 안되게
		if(Select_Slot.Slot_EnableBool)
		{			
			// ThisSlot_Open Method Call
			Select_Slot.ThisSlot_Open("Check");
		
			// This is the unopened-slot path: opening costs Learn_LevelValue from the remaining
			// levels, and the branches below add the group and Deepen rules.
			if(!Select_Slot.Slot_OpenBool)
			{
				// 습득 레벨이 랭크 상승 가능치(Remain_Level)과 같거나 작은 것 판정
				if(Profile_Script.RemainLevel_Return() >= Select_Slot.Learn_LevelValue)
				{
					// 특성슬롯 열림 : true
					// 특성슬롯 대체 진행 : false

					if(Select_Slot.Skill_Slot_1)
					{
						// 포스 - 특성 1
						// 포스 - 특성 2
						// 어질 - 특성 1
						// 어질 - 특성 2
						// 럭키 - 특성 1
						// 럭키 - 특성 2

						bool Exchange_Bool = false;

						// The six Skill_Slot_1 slots across all three types are mutually
						// exclusive: if any other one is already open, this one can't be opened.
						// The !Exchange_Bool guard stops at the first open slot found, so later
						// lines can't reset it to false.
						if(Select_Slot != Strength_Obj[5].GetComponent<Character_Slot>() && !Exchange_Bool)
							Exchange_Bool = Strength_Obj[5].GetComponent<Character_Slot>().Slot_OpenBool;
						if(Select_Slot != Strength_Obj[9].GetComponent<Character_Slot>() && !Exchange_Bool)
							Exchange_Bool = Strength_Obj[9].GetComponent<Character_Slot>().Slot_OpenBool;
						if(Select_Slot != Agility_Obj[4].GetComponent<Character_Slot>() && !Exchange_Bool)
							Exchange_Bool = Agility_Obj[4].GetComponent<Character_Slot>().Slot_OpenBool;
						if(Select_Slot != Agility_Obj[8].GetComponent<Character_Slot>() && !Exchange_Bool)
							Exchange_Bool = Agility_Obj[8].GetComponent<Character_Slot>().Slot_OpenBool;
						if(Select_Slot != Luck_Obj[3].GetComponent<Character_Slot>() && !Exchange_Bool)
							Exchange_Bool = Luck_Obj[3].GetComponent<Character_Slot>().Slot_OpenBool;
						if(Select_Slot != Luck_Obj[10].GetComponent<Character_Slot>() && !Exchange_Bool)
							Exchange_Bool = Luck_Obj[10].GetComponent<Character_Slot>().Slot_OpenBool;

						// Opening is allowed only when no other group member is open and the
						// remaining levels still cover the learn cost.
						if(!Exchange_Bool && Select_Slot.Learn_LevelValue <= Profile_Script.RemainLevel_Return())
						{
							ImproveButton_Bool = true;
						}
					}
					else if(Select_Slot.Skill_Slot_2)
					{
						// 포스 - 특성 3
						// 포스 - 특성 4
						// 어질 - 특성 3
						// 어질 - 특성 4
						// 럭키 - 특성 3
						// 럭키 - 특성 4

						bool Exchange_Bool = false;

						// This is the same exclusivity rule for the second group of six: Strength
						// 14 and 19, Agility 14 and 20, Luck 14 and 17.
						if(Select_Slot != Strength_Obj[14].GetComponent<Character_Slot>() && !Exchange_Bool)
							Exchange_Bool = Strength_Obj[14].GetComponent<Character_Slot>().Slot_OpenBool;
						if(Select_Slot != Strength_Obj[19].GetComponent<Character_Slot>() && !Exchange_Bool)
							Exchange_Bool = Strength_Obj[19].GetComponent<Character_Slot>().Slot_OpenBool;
						if(Select_Slot != Agility_Obj[14].GetComponent<Character_Slot>() && !Exchange_Bool)
							Exchange_Bool = Agility_Obj[14].GetComponent<Character_Slot>().Slot_OpenBool;
						if(Select_Slot != Agility_Obj[20].GetComponent<Character_Slot>() && !Exchange_Bool)
							Exchange_Bool = Agility_Obj[20].GetComponent<Character_Slot>().Slot_OpenBool;
						if(Select_Slot != Luck_Obj[14].GetComponent<Character_Slot>() && !Exchange_Bool)
							Exchange_Bool = Luck_Obj[14].GetComponent<Character_Slot>().Slot_OpenBool;
						if(Select_Slot != Luck_Obj[17].GetComponent<Character_Slot>() && !Exchange_Bool)
							Exchange_Bool = Luck_Obj[17].GetComponent<Character_Slot>().Slot_OpenBool;

						if(!Exchange_Bool && Select_Slot.Learn_LevelValue <= Profile_Script.RemainLevel_Return())
						{
							ImproveButton_Bool = true;
						}
					}
					// Slot_Lv 6을 넘는 슬롯은 용기의 정수가 무료일 때만 습득 가능
					else if(Select_Slot.Slot_Lv > 6)
					{
						// 용기의 정수 무료가 가능하고 포스에 속해 있다면
						if(Select_Slot.Charac_Type == "STRENGTH" && PlayerPrefs.GetString("KillTheBoss_DeepenSTRENGTH") == "Free")
						{
							// Slots above level 6 ignore the learn cost here and open only when
							// their own type's Deepen key is "Free"; a Free flag on a different
							// type does not help.
							ImproveButton_Bool = true;
						}
						else if(Select_Slot.Charac_Type == "AGILITY" && PlayerPrefs.GetString("KillTheBoss_DeepenAGILITY") == "Free")
						{
							ImproveButton_Bool = true;
						}
						else if(Select_Slot.Charac_Type == "LUCK" && PlayerPrefs.GetString("KillTheBoss_DeepenLUCK") == "Free")
						{
							ImproveButton_Bool = true;
						}
					}
					// 특성이 아니고, 습득 가능한 레벨이며, Slot_Lv 6보다 작거나 같다면
					else if(!Select_Slot.Skill_Slot_2 && Select_Slot.Learn_LevelValue <= Profile_Script.RemainLevel_Return() && Select_Slot.Slot_Lv <= 6)
					{
						// Ordinary slots at level 6 or below open whenever the remaining levels
						// cover Learn_LevelValue, for example 3 remaining against a cost of 3.
						ImproveButton_Bool = true;
					}
				}
			
			}
			else if(Select_Slot.Slot_OpenBool)
			{
				// An open slot can be raised only while Current_Point is below Max_Point, and then
				// only if the gold on hand covers Slot_ImproveCost.
				if(Select_Slot.Current_Point < Select_Slot.Max_Point)
				{
					// ThisSlot_Point 체크 : 명령 값 대신 체크로 대체
					Select_Slot.ThisSlot_Point("Check");

					// 향상 비용 보유치와 같거나 크다면 강화버튼 활성화
					if(Select_Slot.Slot_ImproveCost <= Profile_Script.Entire_Gold_Return())
					{
						// ThisSlot_Point("Check") is called before Slot_ImproveCost is compared,
						// and the button enables when cost <= gold, so equal amounts pass.
						ImproveButton_Bool = true;
					}
				}
				else if(Select_Slot.Current_Point >= Select_Slot.Max_Point)
				{					
					ImproveButton_Bool = false;	// 향상 가능치 도달로 비활성화
				}
			}			
		}
	}

	/// <summary>
	/// Sets UndoButton_Bool for Select_Slot and tints the Undo button to match, so it must be
	/// called again whenever the selection or slot state changes.
	/// </summary>
	public void Undo_Button_Check()
	{		
		int Temp_int = 0;
		// The type's current total level is needed below to test whether removing this slot would
		// drop other open slots under their requirement.
		Temp_int = Profile_Script.BoxLevel_Return(Select_Slot.Charac_Type);

		UndoButton_Bool = true;

		if(!Select_Slot.Slot_OpenBool)
		{
			// A slot that was never opened has nothing to undo.
			UndoButton_Bool = false;
		}

		// A slot with no points left whose LowSlot_Obj is open can't be closed, because at zero
		// points Undo would close the slot itself.
		if(Select_Slot.LowSlot_Obj != null && Select_Slot.LowSlot_Obj.GetComponent<Character_Slot>().Slot_OpenBool && Select_Slot.Current_Point == 0)
		{
			UndoButton_Bool = false;
		}

		// 반품 문제는 UndoButton_Bool이 true일때만 체크
		if(UndoButton_Bool)
		{
			Character_Slot Slot_Script = null;

			for(int Temp_x = 0; Temp_x < 21; Temp_x++)
			{
				if(Select_Slot.Charac_Type == "STRENGTH")
				{
					Slot_Script = Strength_Obj[Temp_x].GetComponent<Character_Slot>();
				}
				else if(Select_Slot.Charac_Type == "AGILITY")
				{
					Slot_Script = Agility_Obj[Temp_x].GetComponent<Character_Slot>();
				}
				else if(Select_Slot.Charac_Type == "LUCK")
				{
					Slot_Script = Luck_Obj[Temp_x].GetComponent<Character_Slot>();
				}

				if(Slot_Script == Select_Slot) continue;	// 자기 자신은 체크해서 뭐함?
								
				// 체크표시
				if(Temp_int - (Select_Slot.Learn_LevelValue + Slot_Script.Learn_LevelValue) < Slot_Script.NeedMin_TypeLevel && Slot_Script.NeedMin_TypeLevel > 0 && Select_Slot.Current_Point == 0 && Slot_Script.Slot_OpenBool)
				// 선택된 슬롯에 보유한 포인트는 0이고, 다른 슬롯에 NeedMin_TypeLevel보다 큰 슬롯에 체크되어 있으면 true
				{					
					// When Select_Slot has 0 points, undoing it would close it; the undo is
					// blocked if the level left after subtracting both slots' learn costs falls
					// below another open slot's requirement. Example: type level 10, learn costs 2
					// and 3, requirement 6 gives 10 - 5 = 5 < 6, so the undo is blocked.
					UndoButton_Bool = false;
				}
			}
		}

		if(UndoButton_Bool)
		{
			// An enabled Undo gets a white background and green text, and a disabled one gets grey
			// and a darker green; hexColor scales the 0–255 channels down to 0–1.
			UndoButton.GetComponent<Image>().color = hexColor(255, 255, 255, 255);
			Undo_Text.GetComponent<Text>().color = hexColor(59, 88, 3, 255);
		}
		else if(!UndoButton_Bool)
		{
			UndoButton.GetComponent<Image>().color = hexColor(100, 100, 100, 255);
			Undo_Text.GetComponent<Text>().color = hexColor(20, 37, 3, 255);
		}

	}

	/// <summary>
	/// Each of the two exclusive slot groups has a mask on child 1 of each slot object. When no
	/// member is open, every mask is hidden. When any member is open, every mask is shown, and then
	/// the first open member, in the listed order, is unmasked.
	/// </summary>
	public void Skill_Activity_Check()
	{
		// Mask Off 할 때
		if(!Strength_Obj[5].GetComponent<Character_Slot>().Slot_OpenBool
		  && !Strength_Obj[9].GetComponent<Character_Slot>().Slot_OpenBool
		  && !Agility_Obj[4].GetComponent<Character_Slot>().Slot_OpenBool
		  && !Agility_Obj[8].GetComponent<Character_Slot>().Slot_OpenBool
		    && !Luck_Obj[3].GetComponent<Character_Slot>().Slot_OpenBool
		    && !Luck_Obj[10].GetComponent<Character_Slot>().Slot_OpenBool)
		{
			// No member of the first group is open, so nothing is masked and every slot in the
			// group stays selectable.
			Strength_Obj[5].transform.GetChild(1).gameObject.SetActive(false);
			Strength_Obj[9].transform.GetChild(1).gameObject.SetActive(false);
			Agility_Obj[4].transform.GetChild(1).gameObject.SetActive(false);
			Agility_Obj[8].transform.GetChild(1).gameObject.SetActive(false);
			Luck_Obj[3].transform.GetChild(1).gameObject.SetActive(false);
			Luck_Obj[10].transform.GetChild(1).gameObject.SetActive(false);
		}
		else if(Strength_Obj[5].GetComponent<Character_Slot>().Slot_OpenBool
		  || Strength_Obj[9].GetComponent<Character_Slot>().Slot_OpenBool
		  || Agility_Obj[4].GetComponent<Character_Slot>().Slot_OpenBool
		  || Agility_Obj[8].GetComponent<Character_Slot>().Slot_OpenBool
		    || Luck_Obj[3].GetComponent<Character_Slot>().Slot_OpenBool
		    || Luck_Obj[10].GetComponent<Character_Slot>().Slot_OpenBool)
		{
			// At least one member is open, so all six get masked before the open one is uncovered
			// below.
			Strength_Obj[5].transform.GetChild(1).gameObject.SetActive(true);
			Strength_Obj[9].transform.GetChild(1).gameObject.SetActive(true);
			Agility_Obj[4].transform.GetChild(1).gameObject.SetActive(true);
			Agility_Obj[8].transform.GetChild(1).gameObject.SetActive(true);
			Luck_Obj[3].transform.GetChild(1).gameObject.SetActive(true);
			Luck_Obj[10].transform.GetChild(1).gameObject.SetActive(true);
		}

		// Mask Off 할 때
		if(Strength_Obj[5].GetComponent<Character_Slot>().Slot_OpenBool)
		{
			// Only the first open slot in this else-if order is unmasked, because the chain stops
			// at the first match.
			Strength_Obj[5].transform.GetChild(1).gameObject.SetActive(false);
		}
		else if(Strength_Obj[9].GetComponent<Character_Slot>().Slot_OpenBool)
		{
			Strength_Obj[9].transform.GetChild(1).gameObject.SetActive(false);
		}
		else if(Agility_Obj[4].GetComponent<Character_Slot>().Slot_OpenBool)
		{
			Agility_Obj[4].transform.GetChild(1).gameObject.SetActive(false);
		}
		else if(Agility_Obj[8].GetComponent<Character_Slot>().Slot_OpenBool)
		{
			Agility_Obj[8].transform.GetChild(1).gameObject.SetActive(false);
		}
		else if(Luck_Obj[3].GetComponent<Character_Slot>().Slot_OpenBool)
		{
			Luck_Obj[3].transform.GetChild(1).gameObject.SetActive(false);
		}
		else if(Luck_Obj[10].GetComponent<Character_Slot>().Slot_OpenBool)
		{
			Luck_Obj[10].transform.GetChild(1).gameObject.SetActive(false);
		}

		// Mask Off 할 때
		if(!Strength_Obj[14].GetComponent<Character_Slot>().Slot_OpenBool
		  && !Strength_Obj[19].GetComponent<Character_Slot>().Slot_OpenBool
		  && !Agility_Obj[14].GetComponent<Character_Slot>().Slot_OpenBool
		  && !Agility_Obj[20].GetComponent<Character_Slot>().Slot_OpenBool
		    && !Luck_Obj[14].GetComponent<Character_Slot>().Slot_OpenBool
		    && !Luck_Obj[17].GetComponent<Character_Slot>().Slot_OpenBool)
		{
			// The same logic applies to the second group of six.
			Strength_Obj[14].transform.GetChild(1).gameObject.SetActive(false);
			Strength_Obj[19].transform.GetChild(1).gameObject.SetActive(false);
			Agility_Obj[14].transform.GetChild(1).gameObject.SetActive(false);
			Agility_Obj[20].transform.GetChild(1).gameObject.SetActive(false);
			Luck_Obj[14].transform.GetChild(1).gameObject.SetActive(false);
			Luck_Obj[17].transform.GetChild(1).gameObject.SetActive(false);
		}
		else if(Strength_Obj[14].GetComponent<Character_Slot>().Slot_OpenBool
		  || Strength_Obj[19].GetComponent<Character_Slot>().Slot_OpenBool
		  || Agility_Obj[14].GetComponent<Character_Slot>().Slot_OpenBool
		  || Agility_Obj[20].GetComponent<Character_Slot>().Slot_OpenBool
		    || Luck_Obj[14].GetComponent<Character_Slot>().Slot_OpenBool
		    || Luck_Obj[17].GetComponent<Character_Slot>().Slot_OpenBool)
		{
			Strength_Obj[14].transform.GetChild(1).gameObject.SetActive(true);
			Strength_Obj[19].transform.GetChild(1).gameObject.SetActive(true);
			Agility_Obj[14].transform.GetChild(1).gameObject.SetActive(true);
			Agility_Obj[20].transform.GetChild(1).gameObject.SetActive(true);
			Luck_Obj[14].transform.GetChild(1).gameObject.SetActive(true);
			Luck_Obj[17].transform.GetChild(1).gameObject.SetActive(true);
		}

		// Mask Off 할 때
		if(Strength_Obj[14].GetComponent<Character_Slot>().Slot_OpenBool)
		{
			// As in the first group, only the first open member in this order has its mask
			// removed.
			Strength_Obj[14].transform.GetChild(1).gameObject.SetActive(false);
		}
		else if(Strength_Obj[19].GetComponent<Character_Slot>().Slot_OpenBool)
		{
			Strength_Obj[19].transform.GetChild(1).gameObject.SetActive(false);
		}
		else if(Agility_Obj[14].GetComponent<Character_Slot>().Slot_OpenBool)
		{
			Agility_Obj[14].transform.GetChild(1).gameObject.SetActive(false);
		}
		else if(Agility_Obj[20].GetComponent<Character_Slot>().Slot_OpenBool)
		{
			Agility_Obj[20].transform.GetChild(1).gameObject.SetActive(false);
		}
		else if(Luck_Obj[14].GetComponent<Character_Slot>().Slot_OpenBool)
		{
			Luck_Obj[14].transform.GetChild(1).gameObject.SetActive(false);
		}
		else if(Luck_Obj[17].GetComponent<Character_Slot>().Slot_OpenBool)
		{
			Luck_Obj[17].transform.GetChild(1).gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Acts on the ImproveButton_Bool left by the last ImproveButton_Check call and does nothing
	/// else when it is false.
	/// </summary>
	public void Imporve_Button()
	{		
		// The sound plays on every press, including presses that change nothing.
		AudioSound.PlayOneShot (Improve_Button_Sound);

		if(ImproveButton_Bool)
		{		
			// A closed slot is opened, and an open slot gains one point; the two cases match the
			// two branches of ImproveButton_Check.
			if(!Select_Slot.Slot_OpenBool)
			{			
				// ThisSlot_Open : Error Message Popup 적용 Method
				Select_Slot.ThisSlot_Open("Open");
			}
			else if(Select_Slot.Slot_OpenBool)
			{			
				// After the change, totals, the type's slot states and the detail panel are
				// refreshed in that order, so the detail panel reads the updated values.
				Select_Slot.ThisSlot_Point("Plus");
			}

			// EachBox_TotalLevel Update : 강화 버튼으로 값 변화
			EachBox_TotalLevel();

			// Get_CharacType_Points Update : 강화 버튼으로 TotalLevel 변화
			Characters_SlotActivity_Check(Select_Slot.Charac_Type);

			// ThisSlot_Information Update : 강화 버튼으로 들어간 모든 텍스트 값 UI 변화 적용
			Select_Slot.SlotDetail_Button();
		}
		else if(!ImproveButton_Bool)
		{			
		}
	}
	
	/// <summary>
	/// Mirrors Imporve_Button, using the UndoButton_Bool left by the last Undo_Button_Check.
	/// </summary>
	public void Undo_Button()
	{		
		AudioSound.PlayOneShot (Undo_Button_Sound);
	
		if(UndoButton_Bool)
		{		
			// With 0 points the slot itself is closed, and otherwise a single point is removed, so
			// repeated presses drain the points first and then close the slot.
			if(Select_Slot.Current_Point == 0)
			{				
				// ThisSlot_Open : Error Message Popup 적용 Method
				Select_Slot.ThisSlot_Open("Close");
			}
			else if(Select_Slot.Current_Point >= 1)
			{			
				Select_Slot.ThisSlot_Point("Minus");
			}

			//타입별 전체 레벨 갱신
			EachBox_TotalLevel();
 
			//슬롯 활성화 갱신
			Characters_SlotActivity_Check(Select_Slot.Charac_Type);

			//선택한 슬롯 정보 갱신
			Select_Slot.SlotDetail_Button();
		}
		else if(!UndoButton_Bool)
		{			
		}
	}

	/// <summary>
	/// Opens the shared yes/no popup; the reset runs only when its confirm button (child 1) is
	/// pressed.
	/// </summary>
	public void Reset_Popup()
	{		
		AudioSound.PlayOneShot (Entire_Button_Sound);

		Popup_Obj.SetActive(true);
		YesNo_Popup.SetActive(true);
		Notice_Popup.SetActive(false);

		YesNo_Text.font = Json_Translation_Script.Return_Font("Fonth");
		YesNo_Text.text = Json_Translation_Script.Translation_Character(10);
		// Listeners are cleared first because the same popup button is reused by other dialogs,
		// and without this every opening would add another Reset_Button call.
		YesNo_Popup.transform.GetChild(1).gameObject.GetComponent<Button>().onClick.RemoveAllListeners();
		YesNo_Popup.transform.GetChild(1).gameObject.GetComponent<Button>().onClick.AddListener(Reset_Button);
	}

	/// <summary>
	/// Resets only the type of the currently selected slot and leaves the other two types alone.
	/// </summary>
	void Reset_Button()
	{		
		AudioSound.PlayOneShot (Undo_Button_Sound);

		Reset_Button_Activity(Select_Slot.Charac_Type);
	
		//타입별 전체 레벨 갱신
		EachBox_TotalLevel();

		//슬롯 활성화 갱신
		Characters_SlotActivity_Check(Select_Slot.Charac_Type);

		//선택한 슬롯 정보 갱신
		Select_Slot.SlotDetail_Button();
	}

	/// <summary>
	/// Calls ThisSlot_Point("Reset") on all 21 slots of Temp_Type, which must be one of the three
	/// type names or Slot_Script stays null.
	/// </summary>
	void Reset_Button_Activity(string Temp_Type)
	{		
		Character_Slot Slot_Script = null;

		for(int Temp_x = 0; Temp_x < 21; Temp_x++)
		{
			if(Temp_Type == "STRENGTH")
			{
				Slot_Script = Strength_Obj[Temp_x].GetComponent<Character_Slot>();
			}
			else if(Temp_Type == "AGILITY")
			{
				Slot_Script = Agility_Obj[Temp_x].GetComponent<Character_Slot>();
			}
			else if(Temp_Type == "LUCK")
			{
				Slot_Script = Luck_Obj[Temp_x].GetComponent<Character_Slot>();
			}

			Slot_Script.ThisSlot_Point("Reset");
		}
	}

	/// <summary>
	/// Redraws the per-type level labels, remaining levels and gold from Profile_Script, and writes
	/// the three type levels plus their sum to PlayerPrefs.
	/// </summary>
	void EachBox_TotalLevel()
	{		
		// STRENGTH, AGILITY, LUCK TEXT : Cost Update
		Strength_Text.text = Json_Translation_Script.Translation_Character(1) + Profile_Script.BoxLevel_Return("STRENGTH").ToString();
		Agility_Text.text = Json_Translation_Script.Translation_Character(2) + Profile_Script.BoxLevel_Return("AGILITY").ToString();
		Luck_Text.text = Json_Translation_Script.Translation_Character(3) + Profile_Script.BoxLevel_Return("LUCK").ToString();
		
		// Strength, Agility, Luck, Overall Growth Update
		PlayerPrefs.SetInt("KillTheBoss_Growth_7", Profile_Script.BoxLevel_Return("STRENGTH"));
		PlayerPrefs.SetInt("KillTheBoss_Growth_8", Profile_Script.BoxLevel_Return("AGILITY"));
		PlayerPrefs.SetInt("KillTheBoss_Growth_9", Profile_Script.BoxLevel_Return("LUCK"));
		// Growth_10 stores the sum of all three types, for example 4 + 3 + 2 = 9.
		PlayerPrefs.SetInt("KillTheBoss_Growth_10", Profile_Script.BoxLevel_Return("STRENGTH") + Profile_Script.BoxLevel_Return("AGILITY") + Profile_Script.BoxLevel_Return("LUCK"));

		// RemainLevel_Text : 보유 레벨 업데이트
		RemainLevel_Text.text = Profile_Script.RemainLevel_Return().ToString() + "EA";
		
		// Gold_Text 
		Gold_Text.text = Profile_Script.Entire_Gold_Return().ToString();
	}

	/// <summary>
	/// Shows every type as locked, then switches the display of at most one type to free.
	/// </summary>
	void Deepen_Init()
    {
		CharcDeep_Obj[0].SetActive(true);
		CharcDeep_Obj[1].SetActive(true);
		CharcDeep_Obj[2].SetActive(true);
		CharcDeep_Free_Obj[0].SetActive(false);
		CharcDeep_Free_Obj[1].SetActive(false);
		CharcDeep_Free_Obj[2].SetActive(false);

		// Because this is an else-if chain, if more than one key read "Free", only the first in
		// Strength, Agility, Luck order would be shown as free.
		if(PlayerPrefs.GetString("KillTheBoss_DeepenSTRENGTH") == "Free")
        {
			CharcDeep_Obj[0].SetActive(false);
			CharcDeep_Free_Obj[0].SetActive(true);
		}
		else if(PlayerPrefs.GetString("KillTheBoss_DeepenAGILITY") == "Free")
		{
			CharcDeep_Obj[1].SetActive(false);
			CharcDeep_Free_Obj[1].SetActive(true);
		}
		else if(PlayerPrefs.GetString("KillTheBoss_DeepenLUCK") == "Free")
		{
			CharcDeep_Obj[2].SetActive(false);
			CharcDeep_Free_Obj[2].SetActive(true);
		}
    }

	/// <summary>
	/// Fills the Deepen confirmation popup with the chosen type's label, colour and sprite, and
	/// wires the confirm button (child 3) to buy that type.
	/// </summary>
	public void Deepen_Popup(string Temp_String)
    {
		AudioSound.PlayOneShot(Entire_Button_Sound);

		CharacterPopup_Obj.SetActive(true);
		CharacterNotice_Popup.SetActive(true);

		Character_Text[0].font = Json_Translation_Script.Return_Font("Fonth");
		Character_Text[1].font = Json_Translation_Script.Return_Font("Dimbo");
		Character_Text[2].font = Json_Translation_Script.Return_Font("Dimbo");

		// Temp_String selects sprite index 0, 1 or 2; any other string leaves the previous title,
		// colour and images in place.
		if (Temp_String == "STRENGTH")
        {			
			Character_Text[0].text = Json_Translation_Script.Translation_Character(1) + " " + Json_Translation_Script.Translation_Main_Etc(1);
			Character_Text[0].color = hexColor(210, 66, 40, 255);
			Character_Image[0].sprite = Character_Sprite[0];
			Character_Image[1].sprite = Character_Sprite[0];
		}
		else if(Temp_String == "AGILITY")
		{
			Character_Text[0].text = Json_Translation_Script.Translation_Character(2) + " " + Json_Translation_Script.Translation_Main_Etc(1);
			Character_Text[0].color = hexColor(40, 119, 210, 255);
			Character_Image[0].sprite = Character_Sprite[1];
			Character_Image[1].sprite = Character_Sprite[1];
		}
		else if(Temp_String == "LUCK")
		{
			Character_Text[0].text = Json_Translation_Script.Translation_Character(3) + " " + Json_Translation_Script.Translation_Main_Etc(1);
			Character_Text[0].color = hexColor(141, 67, 218, 255);
			Character_Image[0].sprite = Character_Sprite[2];
			Character_Image[1].sprite = Character_Sprite[2];
		}

		Character_Text[1].text = Json_Translation_Script.Translation_Character(173);		
		Character_Text[2].text = Json_Translation_Script.Translation_Character(174);

		Release_Text.font = Json_Translation_Script.Return_Font("Fonth");
		Release_Text.text = Json_Translation_Script.Translation_Character(175);
		CharacterNotice_Popup.transform.GetChild(3).gameObject.GetComponent<Button>().onClick.RemoveAllListeners();
		// The anonymous delegate captures Temp_String, and clearing listeners first means only the
		// latest choice is bought when the button is pressed.
		CharacterNotice_Popup.transform.GetChild(3).gameObject.GetComponent<Button>().onClick.AddListener(delegate { Deepen_Button(Temp_String); });
	}
	
	/// <summary>
	/// Closes the Deepen popup without buying anything.
	/// </summary>
	public void Deepen_PopupOff()
    {
		AudioSound.PlayOneShot(Entire_Button_Sound);

		CharacterPopup_Obj.SetActive(false);		
	}

	/// <summary>
	/// Buys "Free" status for one type. Any type that was already free has its slots reset and is
	/// set back to "Lock", so at most one type stays free after this runs.
	/// </summary>
	void Deepen_Button(string Temp_String)
    {
		AudioSound.PlayOneShot(Undo_Button_Sound);

		int Entire_Gold = Profile_Script.Entire_Gold_Return();
		// The price is fixed, and the purchase goes through when gold on hand is at least that
		// amount.
		int Gold = 250000;

		if (Entire_Gold >= Gold)
		{
			// Slots learned under the old free status are cleared before that status is removed,
			// since above-level-6 slots require it.
			if (PlayerPrefs.GetString("KillTheBoss_DeepenSTRENGTH") == "Free" || PlayerPrefs.GetString("KillTheBoss_DeepenAGILITY") == "Free" || PlayerPrefs.GetString("KillTheBoss_DeepenLUCK") == "Free")
			{
				Character_Slot Slot_Script = null;

				// 기존 무료 타입의 슬롯 포인트 초기화
				for(int Temp_x = 0; Temp_x < 21; Temp_x++)
                {
					// The free type is re-tested on each pass, but nothing changes the keys inside
					// the loop, so the same type is reset on all 21 passes.
					if(PlayerPrefs.GetString("KillTheBoss_DeepenSTRENGTH") == "Free")
                    {
						Slot_Script = Strength_Obj[Temp_x].GetComponent<Character_Slot>();
						Slot_Script.ThisSlot_Point("Reset");
					}
					else if (PlayerPrefs.GetString("KillTheBoss_DeepenAGILITY") == "Free")
                    {
						Slot_Script = Agility_Obj[Temp_x].GetComponent<Character_Slot>();
						Slot_Script.ThisSlot_Point("Reset");
					}
					else if (PlayerPrefs.GetString("KillTheBoss_DeepenLUCK") == "Free")
                    {
						Slot_Script = Luck_Obj[Temp_x].GetComponent<Character_Slot>();
						Slot_Script.ThisSlot_Point("Reset");
					}
				}

				// 버튼 기록 방식
				if (PlayerPrefs.GetString("KillTheBoss_DeepenSTRENGTH") == "Free")
                {
					// The old free type is set back to "Lock" and its display swapped back before
					// the new type is marked.
					PlayerPrefs.SetString("KillTheBoss_DeepenSTRENGTH", "Lock" );
					CharcDeep_Obj[0].SetActive(true);
					CharcDeep_Free_Obj[0].SetActive(false);
				}
				else if (PlayerPrefs.GetString("KillTheBoss_DeepenAGILITY") == "Free")
                {
					PlayerPrefs.SetString("KillTheBoss_DeepenAGILITY", "Lock");
					CharcDeep_Obj[1].SetActive(true);
					CharcDeep_Free_Obj[1].SetActive(false);
				}
				else if (PlayerPrefs.GetString("KillTheBoss_DeepenLUCK") == "Free")
                {
					PlayerPrefs.SetString("KillTheBoss_DeepenLUCK", "Lock");
					CharcDeep_Obj[2].SetActive(true);
					CharcDeep_Free_Obj[2].SetActive(false);
				}

				// 타입별 전체 레벨 갱신
				EachBox_TotalLevel();
				// 슬롯 활성화 갱신
				Characters_SlotActivity_Check("STRENGTH");
				Characters_SlotActivity_Check("AGILITY");
				Characters_SlotActivity_Check("LUCK");
				// 선택한 슬롯 정보 갱신
				Select_Slot.SlotDetail_Button();
			}

			// Gold is deducted directly from the PlayerPrefs key, not through Profile_Script.
			PlayerPrefs.SetInt("KillTheBoss_Gold", PlayerPrefs.GetInt("KillTheBoss_Gold") - Gold);

			// The prefab is coloured red and given the negative amount before cloning, so the
			// spawned text shows, for example, -250000.
			Text_Prefab.GetComponent<Text>().color = hexColor(200, 53, 53, 255);
			Text_Prefab.GetComponent<Outline>().effectColor = hexColor(45, 6, 6, 255);
			Text_Prefab.GetComponent<Text>().text = (Gold * -1).ToString();

			// The clone is parented under Gold_Point and then reset to local origin and unit
			// scale, so it appears at that point whatever the parent's scale.
			GameObject Temp_Gold = Instantiate(Text_Prefab) as GameObject;
			Temp_Gold.transform.SetParent(Gold_Point.transform);

			RectTransform Rect_Transform = Temp_Gold.GetComponent<RectTransform>();
			Rect_Transform.localPosition = new Vector3(0, 0, 0);
			Rect_Transform.localScale = new Vector3(1, 1, 1);

			Gold_Text.text = Profile_Script.Entire_Gold_Return().ToString();

			// Marking the new type as free happens last, after any previous free type has been
			// reset and locked.
			if(Temp_String == "STRENGTH")
            {
				PlayerPrefs.SetString("KillTheBoss_DeepenSTRENGTH", "Free");
				CharcDeep_Obj[0].SetActive(false);
				CharcDeep_Free_Obj[0].SetActive(true);
			}
			else if(Temp_String == "AGILITY")
            {
				PlayerPrefs.SetString("KillTheBoss_DeepenAGILITY", "Free");
				CharcDeep_Obj[1].SetActive(false);
				CharcDeep_Free_Obj[1].SetActive(true);
			}
			else if(Temp_String == "LUCK")
            {
				PlayerPrefs.SetString("KillTheBoss_DeepenLUCK", "Free");
				CharcDeep_Obj[2].SetActive(false);
				CharcDeep_Free_Obj[2].SetActive(true);
			}

		}
		else if (Entire_Gold < Gold)
		{
			// Without enough gold, the generic notice popup shows a translated message and nothing
			// is charged.
			Popup_Obj.SetActive(true);
			YesNo_Popup.SetActive(false);
			Notice_Popup.SetActive(true);
			Notice_Text.font = Json_Translation_Script.Return_Font("Fonth");
			Notice_Text.text = Json_Translation_Script.Translation_Main_Etc(31);
		}

		// The Deepen popup closes on both the success path and the failure path.
		CharacterPopup_Obj.SetActive(false);
	}

	/// <summary>
	/// A one-time migration that resets all 63 slots across the three types and rebuilds the level
	/// pools from the player level.
	/// </summary>
	IEnumerator Character_Deep_Check()
    {
		// The half-second wait lets the rest of Start and the first frames finish before the slots
		// are reset.
		yield return new WaitForSeconds(0.5f);

		Character_Slot Slot_Script = null;

		for(int Temp_x = 0; Temp_x < 21; Temp_x++)
		{
			Slot_Script = Strength_Obj[Temp_x].GetComponent<Character_Slot>();
			Slot_Script.ThisSlot_Point("Reset");

			Slot_Script = Agility_Obj[Temp_x].GetComponent<Character_Slot>();
			Slot_Script.ThisSlot_Point("Reset");

			Slot_Script = Luck_Obj[Temp_x].GetComponent<Character_Slot>();
			Slot_Script.ThisSlot_Point("Reset");
		}

		// Both the total and remaining pools become player level minus 1, for example 19 at level
		// 20, and the three type point counts are cleared to 0.
		PlayerPrefs.SetInt("KillTheBoss_TotalLevel", PlayerPrefs.GetInt("KillTheBoss_Player_Level") - 1);
		PlayerPrefs.SetInt("KillTheBoss_RemainLevel", PlayerPrefs.GetInt("KillTheBoss_Player_Level") - 1);
		PlayerPrefs.SetInt("STRENGTH Entire Point", 0);
		PlayerPrefs.SetInt("AGILITY Entire Point", 0);
		PlayerPrefs.SetInt("LUCK Entire Point", 0);

		// 타입별 전체 레벨 갱신
		EachBox_TotalLevel();
		// 슬롯 활성화 갱신
		Characters_SlotActivity_Check("STRENGTH");
		Characters_SlotActivity_Check("AGILITY");
		Characters_SlotActivity_Check("LUCK");
		// 선택한 슬롯 정보 갱신
		Select_Slot.SlotDetail_Button();

		// Written last, so the migration repeats on the next start if it was interrupted before
		// this line.
		PlayerPrefs.SetInt("KillTheBoss_Character_Ver", 2);
	}

	// Color Range RGB Down to 1
	Vector4 hexColor(float r, float g, float b, float a)
	{
		// Each channel is divided by 255 into the 0–1 range, for example 59 becomes about 0.231,
		// and Unity converts the Vector4 to a Color on assignment.
		Vector4 Temp_Color = new Vector4(r / 255, g / 255, b/ 255, a / 255);
		return Temp_Color;
	}
}
