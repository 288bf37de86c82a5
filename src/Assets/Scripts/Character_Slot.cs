/*
 * Drives one slot on a character board. It keeps the slot's unlock state and invested points in
 * PlayerPrefs under keys built from Charac_Title, prices the next point, and fills the shared
 * Character_Manager detail panel when the slot is clicked. String_Keyin supplies the localized
 * name, description and display marks, and ThisSlot_Open("Check") and ThisPoint_Write load saved
 * state; SlotDetail_Button reads all of these, so they should run before it.
 * ThisSlot_Point("Check") stores the next price in Slot_ImproveCost, which a later "Plus" charges,
 * while "Open", "Close", "Plus" and "Minus" also report level and gold changes to the
 * Profile_Panel script cached in Start. Enable_Color passes this slot's enabled and open state
 * down to one child slot.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Component on each slot button; its public fields are wired in the Inspector, while Max_Point,
/// Init_Value, Learn_LevelValue and NeedMin_TypeLevel are hidden from the Inspector and not
/// assigned anywhere in this class.
/// </summary>
public class Character_Slot : MonoBehaviour {

	/// <summary>
	/// Compared as an exact string throughout and used to build the saved keys "Character Open "
	/// plus title, "Character Point " plus title and title plus " Value", so renaming a slot's
	/// title loses its stored progress.
	/// </summary>
	public string Charac_Title;			// 캐릭터 이름 영어
	string Charac_Name;					// 캐릭터 이름 한글
	/// <summary>
	/// Must be exactly STRENGTH, AGILITY or LUCK for String_Keyin and the requirement label to
	/// match; it is also passed to Profile_Panel and prefixes the per-type " Entire Gold" key read
	/// by Reset.
	/// </summary>
	public string Charac_Type;			// 캐릭터 종류 (STRENGTH / AGILITY / LUCK)
	public GameObject CurrentPoint_Obj;	// 투자 포인트 최대치 / 현재수(Obj)
	public Text CurrentPoint_Text;		// 투자 포인트 최대치 / 현재수(Text)
	public Sprite Base_Image;			// 캐릭터 이미지
	/// <summary>
	/// Loaded from PlayerPrefs by ThisPoint_Write, so a value set in the Inspector is overwritten
	/// once that runs; SlotDetail_Button and the counter text read it.
	/// </summary>
	public int Current_Point;			// 캐릭터 투자 포인트 (현재값)
	/// <summary>
	/// Here it only affects display: SlotDetail_Button shows "Max" as the next value once
	/// Current_Point reaches it, and ThisSlot_Point does not read it.
	/// </summary>
	[HideInInspector] public int Max_Point;				// 캐릭터 투자 포인트 (최대값)
	string Character_Detail;			// 캐릭터 상세 설명
	string Front_Mark, Back_Mark, Unit;	// 캐릭터 수치 변동 / 변경 값 기호와 단위
	/// <summary>
	/// The displayed stat is Init_Value + Puls_Value * points, and ThisPoint_Write stores a scaled
	/// integer form of the same formula.
	/// </summary>
	[HideInInspector] public float Init_Value;			// 캐릭터 수치 변동 / 최초 값
	public float Puls_Value;			// 캐릭터 수치 변동 / 포인트 당 변동 값
	/// <summary>
	/// Acts as the unlock cost: Open subtracts it from the profile's remaining level, and it sets
	/// the cubed term in Character_Cost_Return.
	/// </summary>
	[HideInInspector] public int Learn_LevelValue;		// (Static) 캐릭터 해금에 필요한 레벨
	[HideInInspector] public int NeedMin_TypeLevel;		// 캐릭터 해금에 필요한 타잎 / 최소 레벨
	public bool Skill_Slot_1;			// 스킬창 이고 하부창 한개짜리라면 True
	public bool Skill_Slot_2;			// 스킬창 이고 하부창 두개짜리라면 True
	public bool Low_Slot;				// 스킬창 이면서 하부창이면 True	
	/// <summary>
	/// Read by Enable_Color to brighten or dim this slot and, together with Slot_OpenBool, to
	/// decide whether the child slot in LowSlot_Obj may be enabled.
	/// </summary>
	public bool Slot_EnableBool = false;// "배치"가 가능한가 (선행조건)
	/// <summary>
	/// True once the slot is unlocked; ThisSlot_Open keeps it in step with the saved "Open" flag,
	/// and it decides whether the point counter, price and gold icon are shown.
	/// </summary>
	public bool Slot_OpenBool = false;	// "배치"되었나?
	/// <summary>
	/// Optional child slot; when set it must carry a Character_Slot whose Improve_Link has an
	/// Image, because Enable_Color tints that Image.
	/// </summary>
	public GameObject LowSlot_Obj;		// 하위스킬이 있으면 "배치"
	public GameObject Improve_Link;		// 배치가 가능하다면 아이콘 색상을 강조하기

	/// <summary>
	/// Read only by the Reset branch here, where a level 1 slot pays back the whole per-type gold
	/// total.
	/// </summary>
	public int Slot_Lv;					// 가격 산출 위해 "배치"할 때만 저장해줌
	/// <summary>
	/// Filled by ThisSlot_Point("Check") and charged unchanged by "Plus", so it must be recomputed
	/// after each purchase to follow the rising price.
	/// </summary>
	public int Slot_ImproveCost;		// 이 슬롯 강화 비용
	/// <summary>
	/// Template for the floating gold text: ThisSlot_Point writes colour and text onto this object
	/// itself and then clones it, so the template keeps the last values written.
	/// </summary>
	public GameObject Text_Prefab;		// 강화 텍스트 프리팹
	public GameObject Gold_Point;		// 강화 로그 띄울 곳
	public GameObject Character_Manager;// 창조물 메니져
	public GameObject Profile_Panel;	// 프로필 패널
	/// <summary>
	/// Cached in Start; the Open, Close, Plus and Minus paths call into it, so they rely on Start
	/// having run first.
	/// </summary>
	Profile_Panel Profile_Script;		// 프로필 패널 제어권

	/// <summary>
	/// Taken from this GameObject in Start; SlotDetail_Button plays its click sound through it.
	/// </summary>
	[HideInInspector] public AudioSource AudioSound;	// 보드 효과음 루프에 사용할 플레이어
	public AudioClip Entire_Button_Sound;				//  보드 효과음 / 전체 검 글꼴 버튼

	// =========================================================================== Script

	void Start () {
		AudioSound = GetComponent<AudioSource> ();
		Profile_Script = Profile_Panel.GetComponent <Profile_Panel> ();

	}

	// 캐릭터 설명 띄우기
	public void SlotDetail_Button () {
		
		AudioSound.PlayOneShot (Entire_Button_Sound);	// 아이콘 클릭 사운드

		// The manager component is looked up on each click, and this slot is registered as its
		// current selection before the manager's own checks are called below.
		Character_Manager Character_Manager_Script = Character_Manager.GetComponent <Character_Manager> ();

		// 나 누른거에요
		Character_Manager_Script.Select_Slot = gameObject.GetComponent <Character_Slot> ();

		// 매니져 목록창
		Character_Manager_Script.Charac_Name_Text.text = Charac_Name;						// 캐릭터 이름
		Character_Manager_Script.Slot_Sprite.GetComponent <Image> ().sprite = Base_Image;	// 박스 이미지
		Character_Manager_Script.Character_Detail_Text.text = Character_Detail;				// 캐릭터 설명

		// 매니져 상세창
		if (Charac_Title != "Strike" && Charac_Title != "Emergency Potion" && Charac_Title != "Flags of the battlefield" && Charac_Title != "Self repair" && Charac_Title != "Disarming" && Charac_Title != "Triangle boomerang") {
			Character_Manager_Script.Before_Val_Text.text = Front_Mark + ( Init_Value + ( Puls_Value * Current_Point) ).ToString() + Back_Mark;	// 캐릭터 수치 변경 값
		} else {
			if ( Current_Point == 0 ) {
				Character_Manager_Script.Before_Val_Text.text = "-";
			} else if ( Current_Point != 0 ) {
				Character_Manager_Script.Before_Val_Text.text = Front_Mark + ( Init_Value + ( Puls_Value * Current_Point) ).ToString() + Back_Mark;	// 캐릭터 수치 변경 값
			}
		}
		Character_Manager_Script.Before_Unit_Text.text = Unit;																// 캐릭터 수치 단위

		// 고정 포인트가 아닐 경우
		if ( Max_Point > Current_Point ) {
			Character_Manager_Script.After_Val_Text.text = Front_Mark + (Init_Value + ( Puls_Value * (Current_Point + 1) ) ).ToString () + Back_Mark;	// 캐릭터 수치 변경 값
		} else if ( Max_Point <= Current_Point ) {
			Character_Manager_Script.After_Val_Text.text = "Max";
		}
		Character_Manager_Script.After_Unit_Text.text = Unit;																// 캐릭터 수치 단위

		// 해금 요구조건
		if (Charac_Type == "STRENGTH") {
			Character_Manager_Script.Need_CharacType_Text.text = Json_Translation_Script.Translation_Character (4);											// 캐릭터 종류
		} else if (Charac_Type == "AGILITY") {
			Character_Manager_Script.Need_CharacType_Text.text = Json_Translation_Script.Translation_Character (5);											// 캐릭터 종류
		} else if (Charac_Type == "LUCK") {
			Character_Manager_Script.Need_CharacType_Text.text = Json_Translation_Script.Translation_Character (6);											// 캐릭터 종류
		}

		Character_Manager_Script.NeedMin_PointText.text = NeedMin_TypeLevel.ToString ();																		// 캐릭터 최소 값
		// Plain string concatenation, so a level of 3 shows as "3ea".
		Character_Manager_Script.LevelValue_Text.text = Learn_LevelValue + "ea";																				// 캐릭터 해금에 필요한 레벨  값
	
		// 강화버튼에 관한 정보 판단
		Character_Manager_Script.ImproveButton_Check ();

		// 버튼 관련 정보 판단
		Character_Manager_Script.Undo_Button_Check ();

		// 스킬 활성화 여부 검사
		Character_Manager_Script.Skill_Activity_Check ();

		// ====================================================================== 구입 여부 판단
		if (Character_Manager_Script.ImproveButton_Bool == true) {
			Character_Manager_Script.Improve_Value_Text.color = hexColor (172, 210, 40, 255);
			if (Slot_OpenBool == false) {
				Character_Manager_Script.Improve_Gold_Text.color = hexColor (214, 219, 209, 255);
			} else if (Slot_OpenBool == true) {
				Character_Manager_Script.Improve_Gold_Text.color = hexColor (246, 184, 29, 255);
			}
		} else if (Character_Manager_Script.ImproveButton_Bool == false) {
			Character_Manager_Script.Improve_Value_Text.color = hexColor (31, 31, 31, 255);
			Character_Manager_Script.Improve_Gold_Text.color = hexColor (31, 31, 31, 255);
		}

		// Unopened slots show only the label at y 0 with the gold line hidden; opened slots raise
		// the value text by 6.7 units and show points as current/max (e.g. "2/5") plus the stored
		// price with its icon. That price is whatever the last "Check" produced.
		if (Slot_OpenBool == false) {
			Character_Manager_Script.Improve_Value_Obj.GetComponent <RectTransform> ().localPosition = new Vector3 (0, 0, 0);	// Improve_Value_Obj
			Character_Manager_Script.Improve_Value_Text.text = "Lenan";
			Character_Manager_Script.Improve_Gold_Text.text = "";
			Character_Manager_Script.Improve_Gold_Icon.enabled = false;
		} else if (Slot_OpenBool == true) {
			Character_Manager_Script.Improve_Value_Obj.GetComponent <RectTransform> ().localPosition = new Vector3 (0, 6.7f, 0);	// Improve_Value_Obj
			Character_Manager_Script.Improve_Value_Text.text = Current_Point.ToString () + "/" + Max_Point.ToString ();
			Character_Manager_Script.Improve_Gold_Text.text = Slot_ImproveCost.ToString (); 
			Character_Manager_Script.Improve_Gold_Icon.enabled = true;
		}
	}

	/// <summary>
	/// 해금 여부 확인, 열거나 닫기
	/// </summary>
	/// <param name="Temp_String">Temp_String Check = 해금여부 확인 / Open = 열기 / Close = 닫기</param>
	public void ThisSlot_Open (string Temp_String) {
		// A command other than the three listed matches no branch and changes nothing. Check
		// treats any saved value other than "Open", including a missing key, as closed.
		if ( Temp_String == "Check" ) {								// 해금 여부 확인
			if ( PlayerPrefs.GetString("Character Open " + Charac_Title ) == "Open" ) {
				Slot_OpenBool = true;
			} else if ( PlayerPrefs.GetString("Character Open " + Charac_Title ) != "Open" ) {
				Slot_OpenBool = false;
			}
		} else if ( Temp_String == "Open" ) {						// 열기
			// Unlocking spends Learn_LevelValue from the profile's remaining level (passed
			// negated) and adds the same amount to this type's box level; Close passes the
			// opposite signs, so an Open followed by a Close nets to zero.
			PlayerPrefs.SetString ("Character Open " + Charac_Title, "Open");
			Profile_Script.Cacul_RemainLevel (Learn_LevelValue * -1);
			Slot_OpenBool = true;

			Profile_Script.Cacul_BoxLevel (Charac_Type, Learn_LevelValue);
		} else if (Temp_String == "Close") {						// 닫기
			// Overwriting the flag with a value other than "Open" is enough for a later Check to
			// read the slot as closed.
			PlayerPrefs.SetString ("Character Open " + Charac_Title, "");
			Slot_OpenBool = false;
			Profile_Script.Cacul_RemainLevel (Learn_LevelValue);

			Profile_Script.Cacul_BoxLevel (Charac_Type, Learn_LevelValue * -1);
		}
	}

	/// <summary>
	/// 포인트 투자, 덜어내거나, 초기화
	/// </summary>
	/// <param name="Temp_Stirng">Temp_Stirng Check = 가격 산출 / Plus = 투자 / Minus = 덜어냄 / Reset = 초기화</param>
	public void ThisSlot_Point(string Temp_Stirng) {
		// Check prices the next point from the saved point count, and Plus then charges that
		// cached price. Only another Check after Plus moves Slot_ImproveCost up to the next,
		// higher price.
		if (Temp_Stirng == "Check") {								// 가격 산출
			Slot_ImproveCost = Character_Cost_Return();
		} else if (Temp_Stirng == "Plus") {							// 투자
			// The saved count goes up here, ahead of any later ThisPoint_Write; gold is debited by
			// the cached price, and the same amount is reported to the profile for this type.
			PlayerPrefs.SetInt ("Character Point " + Charac_Title, PlayerPrefs.GetInt ("Character Point " + Charac_Title) + 1);		// 포인트 현황 기록 / 증가
			PlayerPrefs.SetInt ("KillTheBoss_Gold", PlayerPrefs.GetInt ("KillTheBoss_Gold") - Slot_ImproveCost);						// 골드 차감
			Profile_Script.Cacul_BoxGold (Charac_Type, Slot_ImproveCost);																// 프로필용

			// The template is recoloured and relabelled before cloning, so the clone shows "-"
			// plus the price in the decrease colours.
			Text_Prefab.GetComponent <Text> ().color = hexColor (200, 53, 53, 255);									// 감소
			Text_Prefab.GetComponent <Outline> ().effectColor = hexColor (45, 6, 6, 255);											// 그림자 색상
			Text_Prefab.GetComponent <Text>().text = "-" + Slot_ImproveCost.ToString ();											// 감소

			// SetParent keeps the world transform by default, so the local position and scale are
			// reset afterwards to place the log at the Gold_Point origin at normal size.
			GameObject Point_Log = Instantiate (Text_Prefab) as GameObject;															// 증감 로그 띄우기
			Point_Log.transform.SetParent (Gold_Point.transform);																	// 슬롯 위로 보내기
			RectTransform P_Text = Point_Log.GetComponent<RectTransform>();															// 로그 RectTransform
			P_Text.localPosition = new Vector3 (0, 0, 0);																			// 로그 포지션
			P_Text.localScale = new Vector3 (1, 1, 1);																				// 비율
		} else if (Temp_Stirng == "Minus") {						// 덜어냄
			// The count is lowered first and the price computed after, so the refund equals what
			// Plus charged for that point when Check had priced it from the count before the
			// purchase. With Learn_LevelValue 1, going from 1 point to 0 refunds 50.
			PlayerPrefs.SetInt ("Character Point " + Charac_Title, PlayerPrefs.GetInt ("Character Point " + Charac_Title) - 1);			// 포인트 현황 기록 / 감소
			int Temp_Cost_Int = Character_Cost_Return() * 1;																			// 가격
			PlayerPrefs.SetInt ("KillTheBoss_Gold", PlayerPrefs.GetInt ("KillTheBoss_Gold") + Temp_Cost_Int);							// 골드 환급
			Profile_Script.Cacul_BoxGold (Charac_Type, Temp_Cost_Int * -1);																// 프로필용

			Text_Prefab.GetComponent <Text> ().color = hexColor (153, 203, 69, 255);													// 증가
			Text_Prefab.GetComponent <Outline> ().effectColor = hexColor (27, 58, 9, 255);											// 그림자 색상
			Text_Prefab.GetComponent <Text>().text = "+" + Temp_Cost_Int.ToString ();												// 증가

			GameObject Point_Log = Instantiate (Text_Prefab) as GameObject;															// 증감 로그 띄우기
			Point_Log.transform.SetParent (Gold_Point.transform);																	// 슬롯 위로 보내기
			RectTransform P_Text = Point_Log.GetComponent<RectTransform>();															// 로그 RectTransform
			P_Text.localPosition = new Vector3 (0, 0, 0);																			// 로그 포지션
			P_Text.localScale = new Vector3 (1, 1, 1);																				// 비율
		} else if (Temp_Stirng == "Reset") {						// 환원하기
			// Only the level 1 slot of a type pays out that type's saved gold total and zeroes it,
			// so resetting the other slots of the same type adds nothing more. Every slot then
			// clears its own points.
			if (Slot_Lv == 1) {																										// 1레벨 캐릭터라면 (다른 레벨 캐릭보다 먼저 초기화되니까 해보자)
				int Temp_Reset_Gold = PlayerPrefs.GetInt (Charac_Type + " Entire Gold") * 1;										// 골드 가져오고
				PlayerPrefs.SetInt (Charac_Type + " Entire Gold", 0);																// 골드 초기화
				PlayerPrefs.SetInt ("KillTheBoss_Gold", PlayerPrefs.GetInt ("KillTheBoss_Gold") + Temp_Reset_Gold);					// 골드 환급

				Text_Prefab.GetComponent <Text> ().color = hexColor (153, 203, 69, 255);											// 증가
				Text_Prefab.GetComponent <Outline> ().effectColor = hexColor (27, 58, 9, 255);										// 그림자 색상
				Text_Prefab.GetComponent <Text>().text = "+" + Temp_Reset_Gold.ToString ();											// 증가

				GameObject Point_Log = Instantiate (Text_Prefab) as GameObject;														// 증감 로그 띄우기
				Point_Log.transform.SetParent (Gold_Point.transform);																// 슬롯 위로 보내기
				RectTransform P_Text = Point_Log.GetComponent<RectTransform>();														// 로그 RectTransform
				P_Text.localPosition = new Vector3 (0, 0, 0);																		// 로그 포지션
				P_Text.localScale = new Vector3 (1, 1, 1);																			// 비율
			}
			// Points are cleared before closing, and closing only when the slot is open keeps
			// Close from returning the unlock level to the profile a second time.
			PlayerPrefs.SetInt ("Character Point " + Charac_Title, 0);														// 포인트 초기화
			if ( Slot_OpenBool == true ) {
				ThisSlot_Open("Close");
			}
		}
	}

	// 이 캐릭터가 가지는 가격
	int Character_Cost_Return() {
		// The price grows with the cube of Learn_LevelValue + 1 and linearly with the saved
		// points: with Learn_LevelValue 1 and 0 points, 2^3 * 25 * 2 = 400, minus 350 gives 50; at
		// 1 point, 2^3 * 25 * 3 = 600, minus 350 gives 250. The float is truncated to int before
		// subtracting.
		return (int)( Mathf.Pow (Learn_LevelValue + 1f, 3f) * 25f * (PlayerPrefs.GetInt ("Character Point " + Charac_Title) + 2f) ) - ( 350 );
	}

	// 하부슬롯에 배치가능 표시
	public void Enable_Color () {
		// Only the child's enable flag and its Improve_Link tint change here; the child's own slot
		// image is recoloured only when Enable_Color runs on the child.
		if (Slot_EnableBool == true) {																								// 해금 여부 확인 True
			gameObject.GetComponent <Image> ().color = hexColor (255, 255, 255, 255);												// 밝게
			if (LowSlot_Obj != null) {																								// 하부 스킬슬롯이 있다면
				Character_Slot LowSlot_Script = LowSlot_Obj.GetComponent <Character_Slot> ();										// 하부 스킬슬롯 정보 가져오기
				// The child becomes placeable only when this slot is both enabled and opened; an
				// enabled but unopened parent still disables and dims it.
				if (Slot_OpenBool == true) {																						// 배치가 되었다면 해금가능 여부도 열어주고 밝게처리하기
					LowSlot_Script.Slot_EnableBool = true;
					LowSlot_Script.Improve_Link.GetComponent <Image> ().color = hexColor (255, 255, 255, 255);
				} else if (Slot_OpenBool == false) {																				// 배치가 아직 안되었다면 해금여부도 닫아ㅜ기
					LowSlot_Script.Slot_EnableBool = false;
					LowSlot_Script.Improve_Link.GetComponent <Image> ().color = hexColor (100, 100, 100, 255);
				}
			}
		} else if (Slot_EnableBool == false) {																						// 해금 여부 확인 False
			// A disabled parent always disables and dims its child, whether or not the parent
			// itself is open.
			gameObject.GetComponent <Image> ().color = hexColor (150, 150, 150, 255);												// 기본 어둡게 처리
			if (LowSlot_Obj != null) {																								// 하부 스킬슬롯이 있다면
				Character_Slot LowSlot_Script = LowSlot_Obj.GetComponent <Character_Slot> ();										// 하부 스킬슬롯 정보 가져오기
				LowSlot_Script.Slot_EnableBool = false;																				// 해금여부 닫기
				LowSlot_Script.Improve_Link.GetComponent <Image> ().color = hexColor (100, 100, 100, 255);							// 어둡게 처리
			}
		}
	}

	// 투자 포인트를 수치에 반영하기
	public void ThisPoint_Write () {
		// Reads the saved count, writes the integer stat value under this title plus " Value",
		// then refreshes the counter; it needs to run after any point or unlock change for the
		// stored value and counter to match.
		Current_Point = PlayerPrefs.GetInt ("Character Point " + Charac_Title);

		// 수치 리팩토링 가져오기
		float Temp_Front_Mark = Init_Value;
		float Temp_Back_Mark = Puls_Value;

		// Destroy scales both the base and the per-point value by 100, the other listed titles
		// scale only the per-point value, and every remaining title stores the values unscaled.
		if ( Charac_Title == "Destroy" ) {
			Temp_Front_Mark = Temp_Front_Mark * 100;
		}

		if ( Charac_Title == "Corsair" || Charac_Title == "Raid" || Charac_Title == "Chance rabbit" || Charac_Title == "What scratch" || Charac_Title == "Opponent fathom" || Charac_Title == "Patience" || Charac_Title == "Annual ring" || Charac_Title == "Skin Craftsman" || Charac_Title == "Destroy" ) {
			Temp_Back_Mark = Temp_Back_Mark * 100;
		}

		// Each part is truncated separately: for Destroy with Init 0.5, Puls 0.25 and 3 points
		// this is 50 + (int)75 = 125, while an unscaled Init 2.5, Puls 1.5 and 3 points gives 2 +
		// (int)4.5 = 6.
		PlayerPrefs.SetInt (Charac_Title + " Value", (int)Temp_Front_Mark + (int)(Temp_Back_Mark * Current_Point));

		// 포인트 현황판 갱신하기
		if (Slot_OpenBool == true) {
			CurrentPoint_Obj.SetActive (true);
			CurrentPoint_Text.text = Current_Point.ToString () + "/" + Max_Point.ToString ();
		} else if (Slot_OpenBool == false) {
			CurrentPoint_Obj.SetActive (false);
		}
	}

	// 0~255 색상 값을 벡터로 변환
	private Vector4 hexColor(float r, float g, float b, float a) {
		// Divides each 0–255 channel by 255, so 255 maps to 1 and 153 to 0.6; the Vector4 is
		// assigned to Color fields through Unity's implicit conversion.
		Vector4 Hex_color = new Vector4 ((float)r/255, (float)g/255, (float)b/255, (float)a/255);
		return Hex_color;
	}

	// ==================================================================================================================================== 캐릭터 공용
	/// <summary>
	/// 캐릭터 이름, 설명, 수치 기호와 단위 설정하기
	/// </summary>
	public void String_Keyin () {
		// ==================================================================================================================================== STR
		if ( Charac_Type == "STRENGTH" ) {
			// STR Instant

			// Force
			if ( Charac_Title == "Force" ) {
				// Every branch fills the same four fields from the translation table and fixed
				// marks: Front_Mark goes before the number, Back_Mark right after it, and Unit
				// into its own label. A title not listed under its type leaves the earlier values
				// unchanged.
				Charac_Name = Json_Translation_Script.Translation_Character (11);
				Character_Detail = Json_Translation_Script.Translation_Character (32);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (137);
				Back_Mark = "Kg";
			// Attachment
			} else if ( Charac_Title == "Attachment" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (12);
				Character_Detail = Json_Translation_Script.Translation_Character (33);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (138);
				Back_Mark = "%";
			// Robust stamina
			} else if ( Charac_Title == "Robust stamina" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (13);
				Character_Detail = Json_Translation_Script.Translation_Character (34);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (139);
				Back_Mark = "";
			// Basic training
			} else if ( Charac_Title == "Basic training" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (14);
				Character_Detail = Json_Translation_Script.Translation_Character (35);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (140);
				Back_Mark = "";

			// STR Class
			// Ruse
			} else if ( Charac_Title == "Ruse" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (15);
				Character_Detail = Json_Translation_Script.Translation_Character (36);
				Front_Mark = "-";
				Unit = Json_Translation_Script.Translation_Character (141);
				Back_Mark = "";
			// Disarming
			} else if ( Charac_Title == "Disarming" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (16);
				Character_Detail = Json_Translation_Script.Translation_Character (37);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (142);
				Back_Mark = "Sec";
			// Evolving armor
			} else if ( Charac_Title == "Evolving armor" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (17);
				Character_Detail = Json_Translation_Script.Translation_Character (38);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (139);
				Back_Mark = "%";
			// Custom made
			} else if ( Charac_Title == "Custom made" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (18);
				Character_Detail = Json_Translation_Script.Translation_Character (39);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (140);
				Back_Mark = "%";
			// Life and death
			} else if ( Charac_Title == "Life and death" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (19);
				Character_Detail = Json_Translation_Script.Translation_Character (40);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (140);
				Back_Mark = "%";
			// Triangle boomerang
			} else if ( Charac_Title == "Triangle boomerang" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (20);
				Character_Detail = Json_Translation_Script.Translation_Character (41);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (140);
				Back_Mark = "";
			// Super strength
			} else if ( Charac_Title == "Super strength" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (21);
				Character_Detail = Json_Translation_Script.Translation_Character (42);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (137);
				Back_Mark = "Kg";
			// Destroy
			} else if ( Charac_Title == "Destroy" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (22);
				Character_Detail = Json_Translation_Script.Translation_Character (43);
				Front_Mark = "";
				// With an empty front mark the number shows without a sign, e.g. "5Sec".
				Unit = Json_Translation_Script.Translation_Character (150);
				Back_Mark = "Sec";
			// Patience
			} else if ( Charac_Title == "Patience" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (23);
				Character_Detail = Json_Translation_Script.Translation_Character (44);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (141);
				Back_Mark = "";
			// Hopefully the blood 
			} else if ( Charac_Title == "Hopefully the blood" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (24);
				Character_Detail = Json_Translation_Script.Translation_Character (45);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (143);
				Back_Mark = "%";
			// Gates of hell
			} else if ( Charac_Title == "Gates of hell" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (25);
				Character_Detail = Json_Translation_Script.Translation_Character (46);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (144);
				Back_Mark = "";
			// Penetrate
			} else if ( Charac_Title == "Penetrate" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (26);
				Character_Detail = Json_Translation_Script.Translation_Character (47);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (145);
				Back_Mark = "%";
			// Immunity
			} else if ( Charac_Title == "Immunity" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (27);
				Character_Detail = Json_Translation_Script.Translation_Character (48);
				Front_Mark = "-";
				Unit = Json_Translation_Script.Translation_Character (157);
				Back_Mark = "";
			// Combat Instinct
			} else if ( Charac_Title == "Combat Instinct" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (28);
				Character_Detail = Json_Translation_Script.Translation_Character (49);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (140);
				Back_Mark = "%";
			// Annual ring 
			} else if ( Charac_Title == "Annual ring" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (29);
				Character_Detail = Json_Translation_Script.Translation_Character (50);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (137);
				Back_Mark = "Kg";
			// Crazy Explosion
			} else if ( Charac_Title == "Crazy Explosion" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (30);
				Character_Detail = Json_Translation_Script.Translation_Character (51);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (140);
				Back_Mark = "";
			// Conversion
			} else if ( Charac_Title == "Conversion" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (31);
				Character_Detail = Json_Translation_Script.Translation_Character (52);
				Front_Mark = "*";
				Unit = Json_Translation_Script.Translation_Character (147);
				Back_Mark = "%";
			}
			// ==================================================================================================================================== DEX
		} else if ( Charac_Type == "AGILITY" ) {
			// DEX Instant

			// Shield
			if ( Charac_Title == "Shield" ) {
				// Same pattern for AGILITY titles; a title is matched only within the branch of
				// its own Charac_Type, since the type is tested first.
				Charac_Name = Json_Translation_Script.Translation_Character (53);
				Character_Detail = Json_Translation_Script.Translation_Character (74);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (148);
				Back_Mark = "";
			// Stubborn
			} else if ( Charac_Title == "Stubborn" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (54);
				Character_Detail = Json_Translation_Script.Translation_Character (75);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (138);
				Back_Mark = "%";
			// Iron jail
			} else if ( Charac_Title == "Iron jail" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (55);
				Character_Detail = Json_Translation_Script.Translation_Character (76);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (141);
				Back_Mark = "";
			// Double pace
			} else if ( Charac_Title == "Double pace" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (56);
				Character_Detail = Json_Translation_Script.Translation_Character (77);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (149);
				Back_Mark = "";

			// DEX Class
			// Flags of the battlefield
			} else if ( Charac_Title == "Flags of the battlefield" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (57);
				Character_Detail = Json_Translation_Script.Translation_Character (78);
				Front_Mark = "";
				Unit = Json_Translation_Script.Translation_Character (150);
				Back_Mark = "Sec";
			// Rapid sword
			} else if ( Charac_Title == "Rapid sword" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (58);
				Character_Detail = Json_Translation_Script.Translation_Character (79);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (151);
				Back_Mark = " %";
			// Repair
			} else if ( Charac_Title == "Repair" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (59);
				Character_Detail = Json_Translation_Script.Translation_Character (80);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (147);
				Back_Mark = "";
			// Corsair
			} else if ( Charac_Title == "Corsair" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (60);
				Character_Detail = Json_Translation_Script.Translation_Character (81);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (152);
				Back_Mark = "Sec";
			// Self repair
			} else if ( Charac_Title == "Self repair" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (61);
				Character_Detail = Json_Translation_Script.Translation_Character (82);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (148);
				Back_Mark = "%";
			// Repetition
			} else if ( Charac_Title == "Repetition" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (62);
				Character_Detail = Json_Translation_Script.Translation_Character (83);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (140);
				Back_Mark = "%";
			// Opponent fathom
			} else if ( Charac_Title == "Opponent fathom" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (63);
				Character_Detail = Json_Translation_Script.Translation_Character (84);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (153);
				Back_Mark = "Sec";
			// Skin Craftsman
			} else if ( Charac_Title == "Skin Craftsman" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (64);
				Character_Detail = Json_Translation_Script.Translation_Character (85);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (141);
				Back_Mark = "";
			// One shot two kill
			} else if ( Charac_Title == "One shot two kill" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (65);
				Character_Detail = Json_Translation_Script.Translation_Character (86);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (154);
				Back_Mark = "%";
			// Results of training
			} else if ( Charac_Title == "Results of training" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (66);
				Character_Detail = Json_Translation_Script.Translation_Character (87);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (170);
				Back_Mark = "Sec";
			// Warrior
			} else if ( Charac_Title == "Warrior" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (67);
				Character_Detail = Json_Translation_Script.Translation_Character (88);
				Front_Mark = "*";
				Unit = Json_Translation_Script.Translation_Character (155);
				Back_Mark = "%";
			// Trap
			} else if ( Charac_Title == "Trap" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (68);
				Character_Detail = Json_Translation_Script.Translation_Character (89);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (156);
				Back_Mark = "";
			// Showdown
			} else if ( Charac_Title == "Showdown" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (69);
				Character_Detail = Json_Translation_Script.Translation_Character (90);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (170);
				Back_Mark = "Sec";
			// Explosives
			} else if ( Charac_Title == "Explosives" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (70);
				Character_Detail = Json_Translation_Script.Translation_Character (91);
				Front_Mark = "";
				Unit = Json_Translation_Script.Translation_Character (156);
				Back_Mark = "";
			// Eunuch
			} else if ( Charac_Title == "Eunuch" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (71);
				Character_Detail = Json_Translation_Script.Translation_Character (92);
				Front_Mark = "-";
				Unit = Json_Translation_Script.Translation_Character (157);
				Back_Mark = "%";
			// Reward of losing
			} else if ( Charac_Title == "Reward of losing" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (72);
				Character_Detail = Json_Translation_Script.Translation_Character (93);
				Front_Mark = "*";
				Unit = Json_Translation_Script.Translation_Character (158);
				Back_Mark = "%";
			// Cumulative explosion
			} else if ( Charac_Title == "Cumulative explosion" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (73);
				Character_Detail = Json_Translation_Script.Translation_Character (94);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (140);
				Back_Mark = "";
			}
			// ==================================================================================================================================== LUK 
		} else if ( Charac_Type == "LUCK" ) {
			// LUK Instant

			// Bonus
			if ( Charac_Title == "Bonus" ) {
				// Same pattern for LUCK titles.
				Charac_Name = Json_Translation_Script.Translation_Character (95);
				Character_Detail = Json_Translation_Script.Translation_Character (116);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (159);
				Back_Mark = "%";
			// Select
			} else if ( Charac_Title == "Select" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (96);
				Character_Detail = Json_Translation_Script.Translation_Character (117);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (138);
				Back_Mark = "%";
			// Chance rabbit
			} else if ( Charac_Title == "Chance rabbit" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (97);
				Character_Detail = Json_Translation_Script.Translation_Character (118);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (160);
				Back_Mark = "%";
			// Strike
			} else if ( Charac_Title == "Strike" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (98);
				Character_Detail = Json_Translation_Script.Translation_Character (119);
				Front_Mark = "*";
				Unit = Json_Translation_Script.Translation_Character (140);
				Back_Mark = " %";
			// Long war
			} else if ( Charac_Title == "Long war" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (99);
				Character_Detail = Json_Translation_Script.Translation_Character (120);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (161);
				Back_Mark = "Sec";
			// What scratch
			} else if ( Charac_Title == "What scratch" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (100);
				Character_Detail = Json_Translation_Script.Translation_Character (121);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (143);
				Back_Mark = "%";
			// Collector
			} else if ( Charac_Title == "Collector" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (101);
				Character_Detail = Json_Translation_Script.Translation_Character (122);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (162);
				Back_Mark = "";

			// LUK Class
			// Raid
			} else if ( Charac_Title == "Raid" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (102);
				Character_Detail = Json_Translation_Script.Translation_Character (123);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (163);
				Back_Mark = "%c";
			// Catalysis
			} else if ( Charac_Title == "Catalysis" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (103);
				Character_Detail = Json_Translation_Script.Translation_Character (124);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (143);
				Back_Mark = "%";
			// Deadly
			} else if ( Charac_Title == "Deadly" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (104);
				Character_Detail = Json_Translation_Script.Translation_Character (125);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (164);
				Back_Mark = "%";
			// Emergency Potion
			} else if ( Charac_Title == "Emergency Potion" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (105);
				Character_Detail = Json_Translation_Script.Translation_Character (126);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (143);
				Back_Mark = "%";
			// Gash
			} else if ( Charac_Title == "Gash" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (106);
				Character_Detail = Json_Translation_Script.Translation_Character (127);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (171);
				Back_Mark = "%";
			// Fracture
			} else if ( Charac_Title == "Fracture" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (107);
				Character_Detail = Json_Translation_Script.Translation_Character (128);
				Front_Mark = "*";
				Unit = Json_Translation_Script.Translation_Character (140);
				Back_Mark = "%	";
			// Lucky dream
			} else if ( Charac_Title == "Lucky dream" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (108);
				Character_Detail = Json_Translation_Script.Translation_Character (129);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (138);
				Back_Mark = "%";
			// Lucky pocket
			} else if ( Charac_Title == "Lucky pocket" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (109);
				Character_Detail = Json_Translation_Script.Translation_Character (130);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (138);
				Back_Mark = "%";
			// Recovery
			} else if ( Charac_Title == "Recovery" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (110);
				Character_Detail = Json_Translation_Script.Translation_Character (131);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (143);
				Back_Mark = "";
			// Joke
			} else if ( Charac_Title == "Joke" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (111);
				Character_Detail = Json_Translation_Script.Translation_Character (132);
				// The front mark here is a word, so a value of 3 shows as "Max3".
				Front_Mark = "Max";
				Unit = Json_Translation_Script.Translation_Character (140);
				Back_Mark = "";
			// Double Track
			} else if ( Charac_Title == "Double Track" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (112);
				Character_Detail = Json_Translation_Script.Translation_Character (133);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (143);
				Back_Mark = "";
			// Blacksmith
			} else if ( Charac_Title == "Blacksmith" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (113);
				Character_Detail = Json_Translation_Script.Translation_Character (134);
				Front_Mark = "-";
				Unit = Json_Translation_Script.Translation_Character (167);
				Back_Mark = "%";
			// Craftsmanship
			} else if ( Charac_Title == "Craftsmanship" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (114);
				Character_Detail = Json_Translation_Script.Translation_Character (135);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (168);
				Back_Mark = "%";
			// Compensation of Position
			} else if ( Charac_Title == "Compensation of Position" ) {
				Charac_Name = Json_Translation_Script.Translation_Character (115);
				Character_Detail = Json_Translation_Script.Translation_Character (136);
				Front_Mark = "+";
				Unit = Json_Translation_Script.Translation_Character (169);
				Back_Mark = "%";
			}
		}
	}
}
