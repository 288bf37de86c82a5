using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Runs the potion button, the base and deepen skill buttons with their cooldown images, and the
/// combo counter during a fight. Update drives all of it frame by frame.
/// </summary>
public class PlayEtc_Pot_Com_Ski_Script : MonoBehaviour {

	//----------------------------------------------------비저블

	public GameObject Player_HpObj;

	private float Potion_ChaLevel;			//촉매
	private int Potion_RecoveryAmount;		//포션 체력회복양
	private bool Potion_Bool;				//포션사용버튼용도 불
	public Image Potion_Controll;			//포션 쿨타임 컨트롤이미지

	/// <summary>
	/// Fixed at 10 seconds, which makes Potion_CoolTime_Max 0.1.
	/// </summary>
	private float Potion_CoolDown = 10;		//포션 최초 시간 10초
	private float Potion_CoolTime;			//포션 사용 하고 쿨타임
	private float Potion_CoolTime_Max;		//포션 쿨타임 1초 기준 비율
	

	public delegate void PotionEvent ();									//콤비네이션 포션 딜리게이트
	public event PotionEvent Potion_Time;

	private int Poiton_Number;				//포션 갯수
	public Text Poiton_NumText;				//포션 갯수 텍스트


	/// <summary>
	/// Index 0 is the empty-slot sprite, 1 to 6 are base skills and 7 to 12 are deepen skills, so
	/// all 13 entries are used.
	/// </summary>
	public Sprite[] Skill_Spirte = new Sprite[13];			//스킬 스프라이트 이미지

	public GameObject Player_Potion_Base_Prefab;			//포션 베이스 프리팹

	private GameObject Potion_Instantiate;					//인스턴시에이트

	/// <summary>
	/// Static, so the value is shared by all instances and outlives a scene load. Start sets it
	/// back to 0.
	/// </summary>
	public static int Combo_Number;							//콤보 숫자
	private int Combo_NumberCopy;							//콤보 숫자 확인용 변수
	public GameObject Combo_NumObj;							//콤보 보여주는 오브젝트
	public Text Combo_NumText;								//콤보 텍스트

	private float Combo_Time;								//콤보 타이머
	[HideInInspector]
	public float Combo_Rate;								//콤보 지속시간

	/// <summary>
	/// Static total of combo bonus steps. Combo_Text_Method clears it whenever the combo is 0.
	/// </summary>
	public static int Combo_AddDamage;						//콤보로 추가되는 데미지
	private int Combo_AddDamage_Val;						//촉매에 따른 콤보 추가데미지 량

	public int Combo_Max;									//콤보 최대치
	private int Combo_Max_Copy;								//콤보 최대치 확인용

	public GameObject Skill_Deepen_Obj;					//숙련 스킬오브젝트

	public Image Skill_Icon;								//스킬 아이콘 이미지
	public Image Skill_Icon_Deepen;							//숙련 스킬 아이콘 이미지

	private bool Skill_Bool;								//스킬 사용 불 체크
	private bool Skill_Bool_Deepen;							//숙련스킬 사용 불    체크

	public Image Skill_Controll;							//스킬 쿨타임 컨트롤 이미지
	public Image Skill_Controll_Deepen;						//숙련스킬 쿨타임 컨트롤 이미지

	public delegate void SkillEvent ();									//스킬딜리게이트
	public event SkillEvent Skill_Time;

	private float Skill_CoolTime;							//스킬 쿨타임 컨트롤 시간
	private float Skill_CoolTime_Max;						//스킬 쿨타임 맥시멈

	private float SKill_CoolDown;							//스킬 쿨타임 최초 설정값

	public event SkillEvent Skill_Time_Deepen;								// 숙련 스킬 타임

	private float Skill_CoolTime_Deepen;					//숙련스킬 쿨타임 컨트롤 시간
	private float Skill_CoolTime_Max_Deepen;				//숙련스킬 쿨타임 맥시멈

	private float SKill_CoolDown_Deepen;					//숙련스킬 쿨타임 최초 설정값

	private int Skill_Number;								//스킬 번호
	private int Skill_Index;								//스킬 인덱스 -- 스킬의 강도, 범위등을 표시하는 숫자 

	private int Skill_Number_Deepen;						//숙련스킬 번호
	private int Skill_Index_Deepen;							//숙련 스킬 인덱스

	public Player_AttackTable_Script Player_AttackTable_Script;	//플레이어 공격 저장 스크립트
	public Player_Hpbar_Script Player_Hpbar_Script;			//플레이어 체력스크립트
	public WayPoint_Top_Script WayPoint_Top_Script;			//타일갯수 가져올려고...
	public GameObject Boss_Obj;								//보스 오브젝트
	public GameObject Player_Move_Obj;						//플레이어 무브 오브젝트
	private GameObject Skill_Instantiate;					//스킬 인스턴시에이트
	public GameObject Skill_No1_Prefab;						//스킬 넘버1번(방어무력화) 프리팹
	public GameObject Skill_No3_Prefab;						//스킬 넘버3번(이동지점설치) 프리팹
	public GameObject Skill_No3_Departure_Prefab;			//스킬 넘버3번(이동지점설치) 출발지점 프리팹
	public GameObject Skill_No3_Arrival_Prefab;				//스킬 넘버3번(이동지점설치) 도착지점 프리팹

	private GameObject Path_Advance;						//경로 가져오는용도 전진
	private GameObject Path_Backward;						//경로 가져오는용도 후진
	private bool Skill_Num3_Bool;							//스킬3번쓸때 경로저장용 경로를 저장하면 참으로 전환 다른 이동지점을 설치하면 거짓으로 전환됨
	public GameObject Skill_No4_Prefab;						//스킬 넘버4번(자동배리어수선) 프리팹
	public GameObject Skill_No6_Prefab;						//스킬 넘버6번(응급포션제조) 프리팹
	public GameObject Skill_No7_Prefab;						//스킬 숙련 넘버1번(지옥의 문) 프리팹
	public GameObject Skill_No8_Prefab;						//스킬 숙련 넘버2번(광란의 폭발) 프리팹
	public static int Skill_No8_AddDamage;					//숙련 스킬 넘버 2번 추가데미지 수치
	public GameObject Skill_No9_Prefab;						//스킬 숙련 넘버3번(전사소환) 프리팹
	public GameObject Skill_No10_Prefab;					//스킬 숙련 넘버4번(쌓이는 폭발) 프리팹
	public GameObject Skill_No11_Prefab;					//스킬 숙련 넘버5번(행운대추가) 프리팹

	[HideInInspector]
	public int Lucky_dream_add;								//행운의 꿈 스킬 끝날때 까지 적용되는 금액 저장용 
	public GameObject Skill_No12_Prefab;					//스킬 숙련 넘버6번(새벽의 연계공격) 프리팹
	private int Trap_Combo;									//스킬 함정 설치용 콤보 체크
	public GameObject WayTrap_Obj;							//웨이 트랩 오브젝트

	public Animator Player_Potion_ani;						//포션버튼 애니메이션
	public Animator Player_Skill_ani;						//스킬버튼1 애니메이션
	public Animator Player_Skill_ani_Deepen;				//스킬버튼1-2 애니메이션

	private AudioSource AudioSound;							//플레이어 포션, 스킬 사운드 용도

	public AudioClip Player_Base_Potion_Sound;				//플레이어 베이스 포션 사운드
	/// <summary>
	/// Entries 0 to 5 match base skills 1 to 6, and 6 to 11 match deepen skills 1 to 6.
	/// </summary>
	public AudioClip[] Player_Skill_Sound = new AudioClip[12];				//플레이어 스킬 사운드


	void Start () {

		AudioSound = GetComponent<AudioSource> ();

		// Stored as a whole percent, so 50 becomes 0.5.
		Potion_ChaLevel = PlayerPrefs.GetInt ("Catalysis Value") * 0.01f;							//촉매 수치 불러오기

		Poiton_Number = PlayerPrefs.GetInt ("KillTheBoss_Potion_Number");						//포션 갯수
		Poiton_NumText.text = Poiton_Number.ToString ();									//포션 갯수 텍스트

		Potion_Bool = true;																	//포션 첫 시작 불 참으로 설정
		Potion_Controll.fillAmount = 0;														//포션 쿨타임 침 처음엔 0

		Skill_Check_Mehtod ();																//스킬 체크 메소드 실행 
		// An event with no handlers is null, so Update skips these until a button adds a cooldown
		// handler.
		Skill_Time = null; 																	//스킬 타임 초기화
		Skill_Time_Deepen = null;															//스킬 타임 초기화

		// Skill 3 and the no-skill case never set a cooldown in Skill_Check_Mehtod, so the value
		// is 0 here. The 1 second floor keeps 1f / SKill_CoolDown in Skill_Button finite.
		if (SKill_CoolDown < 1) {
			SKill_CoolDown = 1;																//스킬 쿨다운 타임 1초로 초기화
		}
		if (SKill_CoolDown_Deepen < 1) {
			SKill_CoolDown_Deepen = 1;														//스킬2 쿨다운 타임 1초로 초기화
		}

		Combo_Number = 0;																	//콤보 숫자
		Combo_NumberCopy = 0;
		Combo_NumText.text = Combo_Number.ToString ();										//콤보 텍스트표시

		// The bonus per step is total attack times Repetition Value as a percent, truncated.
		// Example: 150 + 50 attack at 3 gives (int)(200 * 0.03) = 6.
		Combo_AddDamage_Val = (int)((PlayerPrefs.GetInt ("KillTheBoss_Sword_AtkPower") + PlayerPrefs.GetInt ("KillTheBoss_Value_AtkPower")) 
			* PlayerPrefs.GetInt ("Repetition Value") * 0.01f);	//콤보로 인한 추가 데미지 수치 계산

		// A floor of 1 applies when Repetition Value is positive but truncation gave 0, e.g. 20
		// attack at 3 percent.
		if (PlayerPrefs.GetInt ("Repetition Value") > 0 && Combo_AddDamage_Val <= 0) {			//콤보로 인한 추가 데미지가 0일때
			Combo_AddDamage_Val = 1;															//콤보로 인한 추가데미지 수치가 0이 되면 문제가 생겨서 1로 설정
		}

		Player_Potion_ani.SetBool ("Potion_Able", false);									//포션버튼 애니메이션
		Player_Skill_ani.SetBool ("Skill_EnAble", false);									//스킬버튼 애니메이션
		Player_Skill_ani.SetBool ("Skill_DisAble", false);
		Player_Skill_ani.SetBool ("Skill_Empty", false);

		Player_Skill_ani_Deepen.SetBool ("Skill_EnAble", false);							//스킬버튼1-2 애니메이션
		Player_Skill_ani_Deepen.SetBool ("Skill_DisAble", false);
		Player_Skill_ani_Deepen.SetBool ("Skill_Empty", false);

		if (!Skill_Bool) {
			Player_Skill_ani.SetBool ("Skill_Empty", true);
		}
		if (!Skill_Bool_Deepen) {															//베이스 스킬이 있을때와 없을때, 숙련 스킬이 있을때 없을때 애니메이션 가져옴
			Player_Skill_ani_Deepen.SetBool ("Skill_Empty", true);
		}

		Skill_Num3_Bool = false;															//3번 스킬 스킬 중복 방지

		Skill_No8_AddDamage = 0;															//스킬 2번 숙련으로 올라가는 데미지 초기화

		if (PlayerPrefs.GetInt ("Character Point Trap") > 0) {								//스킬 함정 보유중일때
			Trap_Combo = PlayerPrefs.GetInt ("Trap Value");									//스킬 함정 설치용 콤보정보
		}
	}

	void Update () {
		// The order is base skill, deepen skill, potion cooldown, then combo display. Each handler
		// may set its own event to null during the call.
		if (Skill_Time != null) {
			Skill_Time ();																	//스킬 타임 스킬 쿨타임 시작시 호출
		}
		if (Skill_Time_Deepen != null) {
			Skill_Time_Deepen ();															//숙련 스킬 타임 숙련스킬 쿨타임 시작시 호출
		}
		if (Potion_Time != null) {
			Potion_Time ();																	//포션 타임 포션 쿨타임 시작시 호출
		}
		Combo_Text_Method ();																//콤보 메소드
	}
	public void Potion_Button(){														//포션 버튼 눌럿을때 실행 메소드

		if (Potion_Bool) {																//포션 사용 불       불이 참일때
			if (Poiton_Number > 0) {													//포션 갯수가 1개 이상일때

				// Healing comes in ticks every 0.5 seconds until DelayTime cancels the invoke 5
				// seconds later. That is why the heal is bounded by the coroutine and not by the
				// cooldown.
				InvokeRepeating ("Potion_Method", 0.5f, 0.5f);							//포션제조 메소드를 0.5초 후부터 0.5초 마다 실행한다.

				StartCoroutine (DelayTime (5));

				Potion_Instantiate = Instantiate (Player_Potion_Base_Prefab,Player_HpObj.transform.position, 		//인스턴시에이트 기본 회복 프리팹을 소환한다.
					Player_HpObj.transform.rotation) as GameObject;													//첫번째 인자 프리팹, 두번째 인자 위치, 세번째 인자 회전													

				Potion_Instantiate.GetComponent<Boss_SkillEffect_Script> ().Target_Trans = Player_HpObj.transform;		//플레이어에게 이펙트가 붙도록 설정

				PlayerPrefs.SetInt ("KillTheBoss_Fight_6",PlayerPrefs.GetInt ("KillTheBoss_Fight_6") + 1);				//플레이어 성취도로 사용할 전투중 포션 사용수를 저장


				// Potion_Bool stays false until Potion_CollDown_Method sees the cooldown pass.
				// This also keeps a second InvokeRepeating and a second cooldown handler from
				// stacking.
				Potion_Bool = false;													//포션 불을 거짓으로 전환하여  마음대로 포션 버튼을 누르지 못하도록 한다
				Poiton_Number = Poiton_Number  - 1;										//포션 갯수를 1개 감소시킨다
				Poiton_NumText.text = Poiton_Number.ToString ();						//포션 갯수를 보여주는 텍스트를 변경한다

				// The count is written at once, so a potion used here stays spent even if the
				// fight ends early.
				PlayerPrefs.SetInt ("KillTheBoss_Potion_Number", Poiton_Number);		//포션 갯수를 저장한다.

				Potion_Controll.fillAmount = 1;											//포션 쿨타임 컨트롤 이미지를 가득 채운다
				Potion_CoolTime = Time.timeSinceLevelLoad + Potion_CoolDown;			//포션쿨타임 시간을 표시
				// The fill is remaining seconds times this factor. With the 10 second cooldown, 4
				// seconds left gives fillAmount 0.4.
				Potion_CoolTime_Max = 1f / Potion_CoolDown;								//포션 쿨타임을 1초기준 10초로 변경
				Potion_Time += Potion_CollDown_Method;									//포션쿨타임 시간을 표시하는 메소드를 호출

				Player_Potion_ani.SetBool ("Potion_Able", true);						//포션버튼 애니메이션

				AudioSound.PlayOneShot (Player_Base_Potion_Sound);						//포션 사용 사운드 출력

			} else {																	//포션 숫자가 0개일때
			}



		}else if (!Potion_Bool) {													//포션사용 불이 거짓일때
			//포션쿨타임이 돌아와서 포션을 사용할 수 있는 상태일때 전환된다.
		}
	}


	private void Potion_Method(){														//포션 실제 작동 메소드, 단 0.5초를 기준으로 힐이 되기 때문에 다른 스킬 처럼 시간으로 조정을 하지 못한다	
		// Each tick heals 10% of max health scaled by the catalysis fraction. Example: max 1000
		// with Catalysis Value 50 gives (int)(1000 * 0.5 * 0.1) = 50. Anything under 10, zero
		// catalysis included, is raised to 10.
		Potion_RecoveryAmount = (int)(Player_HpObj.GetComponent<Player_Hpbar_Script> ().Health_MaxVal * Potion_ChaLevel * 0.1f);		//포션 회복 수치 계산
		if (Potion_RecoveryAmount < 10) {				//포션 회복수치가 10보다 작을때 최저치 10을 보장한다
			Potion_RecoveryAmount = 10;
		}
		Player_HpObj.GetComponent<Player_Hpbar_Script> ().Health_CurrentVal += Potion_RecoveryAmount;					//플레이어 hp에 +해준다
		Player_HpObj.GetComponent<Player_Hpbar_Script> ().Potion_Text_Value = "+" + Potion_RecoveryAmount.ToString("N0");	//포션 텍스트에 회복수치를 보여준다
		Player_HpObj.GetComponent<Player_Hpbar_Script> ().Effect_Text_Create ("Potion");			//포션의 수치를 붙여준다
	}

	private void Potion_CollDown_Method(){																//포션 쿨타임 돌리는 메소드
		if (Potion_CoolTime > Time.timeSinceLevelLoad) {												//포션 쿨타임이 아직 남아 있을때 쿨타임 컨틀롤 이미지를 회전해준다.
			Potion_Controll.fillAmount = (Potion_CoolTime - Time.timeSinceLevelLoad) * Potion_CoolTime_Max;
		}else if(Potion_CoolTime <= Time.timeSinceLevelLoad){											//포션 시간이 다못하면 다시 포션을 사용할 수 있도록 불 처리 및 호출을 멈추게한다.
			Player_Potion_ani.SetBool ("Potion_Able", true);
			Potion_Bool = true;
			// Setting the event to null removes every handler, which stops the per-frame calls.
			// Only one handler is ever attached, because Potion_Bool blocks a second press.
			Potion_Time = null;
		}
	}

	IEnumerator DelayTime(float Temp_Float){											//포션 회복 지속시간, 단 0.5초 단위로 힐이 일어나기 때문에 0.5초 기준
		yield return new WaitForSeconds (Temp_Float);
		CancelInvoke ("Potion_Method");													//Potion_Method 메소드를 캔슬링 시켜준다
	}

	/// <summary>
	/// Each check that finds points overwrites Skill_Number, so when several skills have points
	/// only the highest-numbered one is kept. The deepen list below works the same way, so keep
	/// both lists in ascending order.
	/// </summary>
	private void Skill_Check_Mehtod(){													//스킬의 종류를 확인하여야 되기 때문에 사용하는 메소드

		int Temp_Skill;																	//스킬의 종류 임시 정보 

		Temp_Skill = 0;																	//초기화
		Skill_Number = 0;																//초기화

		Temp_Skill = PlayerPrefs.GetInt ("Character Point Disarming");					//스킬 1번 포인트 불러와서 스킬 1번이 있으면 Skill_Number에 1이 들어가게 된다.
		if (Temp_Skill > 0) {
			Skill_Number = 1;
		}

		Temp_Skill = 0;																	//임시변수 초기화
		Temp_Skill = PlayerPrefs.GetInt ("Character Point Triangle boomerang");			//스킬 2번 포인트 불러와서 스킬 2번이 있으면 Skill_Number에 2이 들어가게 된다.
		if (Temp_Skill > 0) {
			Skill_Number = 2;
		}

		Temp_Skill = 0;																	//임시변수 초기화
		Temp_Skill = PlayerPrefs.GetInt ("Character Point Flags of the battlefield");	//스킬 3번 포인트 불러와서 스킬 3번이 있으면 Skill_Number에 3이 들어가게 된다.
		if (Temp_Skill > 0) {
			Skill_Number = 3;
		}

		Temp_Skill = 0;																	//임시변수 초기화
		Temp_Skill = PlayerPrefs.GetInt ("Character Point Self repair");				//스킬 4번 포인트 불러와서 스킬 4번이 있으면 Skill_Number에 4이 들어가게 된다.
		if (Temp_Skill > 0) {
			Skill_Number = 4;
		}

		Temp_Skill = 0;																	//임시변수 초기화
		Temp_Skill = PlayerPrefs.GetInt ("Character Point Strike");						//스킬 5번 포인트 불러와서 스킬 5번이 있으면 Skill_Number에 5이 들어가게 된다.
		if (Temp_Skill > 0) {
			Skill_Number = 5;
		}

		Temp_Skill = 0;																	//임시변수 초기화
		Temp_Skill = PlayerPrefs.GetInt ("Character Point Emergency Potion");			//스킬 6번 포인트 불러와서 스킬 6번이 있으면 Skill_Number에 6이 들어가게 된다.
		if (Temp_Skill > 0) {
			Skill_Number = 6;
		}

		Temp_Skill = 0;																	//임시변수 초기화


		Skill_Bool = true;																//스킬 사용 불을 참으로 전환하여 스킬 사용이 가능하도록 한다

		PlayerPrefs.SetInt ("KillTheBoss_SkillType", Skill_Number);						//인게임에 출력될 플레이어 스킬 자료를 저장 스킬 번호를 저장하면됨

		if (Skill_Number == 0) 															//스킬 보유중이 없는 경우
		{
			Skill_Bool = false;															//스킬 사용 불을 거짓으로 전환한다
			Skill_Icon.sprite = Skill_Spirte [0];										//스킬 보유중이 없을시 ? 표시가 나오도록 첨부한다
		} else if (Skill_Number == 1) 													//스킬 보유중이 방어무력화인 경우
		{
			Skill_Icon.sprite = Skill_Spirte [1];										
			Skill_Index = PlayerPrefs.GetInt ("Disarming Value");						//스킬 보유에 대한 정보를 받아서 각각의 Index에 저장하여 스킬 운영에 대한 정보를 사용한다. 스킬 1번
			SKill_CoolDown = 30f;														//스킬의 쿨타임에 대한 정보를 받아서 각각의 Cooldown에 저장하여 스킬 운영에 대한 정보를 사용한다
		} else if (Skill_Number == 2) 
		{	
			Skill_Icon.sprite = Skill_Spirte [2];
			Skill_Index = PlayerPrefs.GetInt ("Triangle boomerang Value");				//스킬 보유에 대한 정보를 받아서 각각의 Index에 저장하여 스킬 운영에 대한 정보를 사용한다. 스킬 2번
			SKill_CoolDown = 25f;														//스킬의 쿨타임에 대한 정보를 받아서 각각의 Cooldown에 저장하여 스킬 운영에 대한 정보를 사용한다

		} else if (Skill_Number == 3) 
		{
			Skill_Icon.sprite = Skill_Spirte [3];
			Skill_Index = PlayerPrefs.GetInt ("Flags of the battlefield Value");		//스킬 보유에 대한 정보를 받아서 각각의 Index에 저장하여 스킬 운영에 대한 정보를 사용한다. 스킬 3번
		} else if (Skill_Number == 4) 
		{
			Skill_Icon.sprite = Skill_Spirte [4];
			Skill_Index = PlayerPrefs.GetInt ("Self repair Value");						//스킬 보유에 대한 정보를 받아서 각각의 Index에 저장하여 스킬 운영에 대한 정보를 사용한다. 스킬 4번
			SKill_CoolDown = 20f;														//스킬의 쿨타임에 대한 정보를 받아서 각각의 Cooldown에 저장하여 스킬 운영에 대한 정보를 사용한다
		} else if (Skill_Number == 5) 
		{
			Skill_Icon.sprite = Skill_Spirte [5];
			Skill_Index = PlayerPrefs.GetInt ("Strike Value");							//스킬 보유에 대한 정보를 받아서 각각의 Index에 저장하여 스킬 운영에 대한 정보를 사용한다. 스킬 5번
			SKill_CoolDown = 8f;														//스킬의 쿨타임에 대한 정보를 받아서 각각의 Cooldown에 저장하여 스킬 운영에 대한 정보를 사용한다
		} else if (Skill_Number == 6) 
		{
			Skill_Icon.sprite = Skill_Spirte [6];
			Skill_Index = PlayerPrefs.GetInt ("Emergency Potion Value");				//스킬 보유에 대한 정보를 받아서 각각의 Index에 저장하여 스킬 운영에 대한 정보를 사용한다. 스킬 6번
			SKill_CoolDown = 30f;														//스킬의 쿨타임에 대한 정보를 받아서 각각의 Cooldown에 저장하여 스킬 운영에 대한 정보를 사용한다
		//이하 숙련 스킬에 대한 정보
		} 
		Temp_Skill = 0;																	//임시변수 초기화
		Skill_Number_Deepen = 0;														//숙련스킬 종류 초기화



		Temp_Skill = PlayerPrefs.GetInt ("Character Point Gates of hell");				//스킬 1번 포인트 불러와서 스킬 1번이 있으면 Skill_Number에 1이 들어가게 된다.
		if (Temp_Skill > 0) {
			Skill_Number_Deepen = 1;
		}

		Temp_Skill = 0;																	//임시변수 초기화
		Temp_Skill = PlayerPrefs.GetInt ("Character Point Crazy Explosion");			//스킬 2번 포인트 불러와서 스킬 2번이 있으면 Skill_Number에 2이 들어가게 된다.
		if (Temp_Skill > 0) {
			Skill_Number_Deepen = 2;
		}

		Temp_Skill = 0;																	//임시변수 초기화
		Temp_Skill = PlayerPrefs.GetInt ("Character Point Warrior");					//스킬 3번 포인트 불러와서 스킬 3번이 있으면 Skill_Number에 3이 들어가게 된다.
		if (Temp_Skill > 0) {
			Skill_Number_Deepen = 3;
		}

		Temp_Skill = 0;																	//임시변수 초기화
		Temp_Skill = PlayerPrefs.GetInt ("Character Point Cumulative explosion");		//스킬 4번 포인트 불러와서 스킬 4번이 있으면 Skill_Number에 4이 들어가게 된다.
		if (Temp_Skill > 0) {
			Skill_Number_Deepen = 4;
		}

		Temp_Skill = 0;																	//임시변수 초기화
		Temp_Skill = PlayerPrefs.GetInt ("Character Point Lucky pocket");				//스킬 5번 포인트 불러와서 스킬 5번이 있으면 Skill_Number에 5이 들어가게 된다.
		if (Temp_Skill > 0) {
			Skill_Number_Deepen = 5;
		}

		Temp_Skill = 0;																	//임시변수 초기화
		Temp_Skill = PlayerPrefs.GetInt ("Character Point Double Track");				//스킬 6번 포인트 불러와서 스킬 6번이 있으면 Skill_Number에 6이 들어가게 된다.
		if (Temp_Skill > 0) {
			Skill_Number_Deepen = 6;
		}

		Temp_Skill = 0;																	//임시변수 초기화


		Skill_Bool_Deepen = true;														//숙련스킬 사용 불을 참으로 전환하여 스킬 사용이 가능하도록 한다

		PlayerPrefs.SetInt ("KillTheBoss_Skill_DeepenType", Skill_Number_Deepen);		//인게임에 출력될 플레이어 스킬 자료를 저장 숙련 스킬 번호를 저장

		if (Skill_Number_Deepen == 0) 													//숙련 스킬 보유중이 없는 경우
		{
			Skill_Bool_Deepen = false;													//숙련 스킬 사용 불을 거짓으로 전환
			Skill_Icon_Deepen.sprite = Skill_Spirte [0];								//숙련 스킬 보유중이 없을시 ? 표시가 나오도록 첨부
			Skill_Deepen_Obj.SetActive (false);											//숙련 스킬 오브젝트 비활성
		} else if (Skill_Number_Deepen == 1) 											//숙련 스킬 보유중이 지옥의 문인 경우
		{
			Skill_Icon_Deepen.sprite = Skill_Spirte [7];
			Skill_Index_Deepen = PlayerPrefs.GetInt ("Gates of hell Value");			//숙련 스킬 보유에 대한 정보를 받아서 각각의 Index에 저장 숙련 스킬 1번
			SKill_CoolDown_Deepen = 30f;												//숙련 스킬의 쿨타임에 대한 정보를 받아서 각각의 Cooldown에 저장
		} else if (Skill_Number_Deepen == 2) 
		{	
			Skill_Icon_Deepen.sprite = Skill_Spirte [8];
			Skill_Index_Deepen = PlayerPrefs.GetInt ("Crazy Explosion Value");			//숙련 스킬 보유에 대한 정보를 받아서 각각의 Index에 저장 숙련 스킬 2번
			SKill_CoolDown_Deepen = 30f;												//숙련 스킬의 쿨타임에 대한 정보를 받아서 각각의 Cooldown에 저장
		} else if (Skill_Number_Deepen == 3) 
		{
			Skill_Icon_Deepen.sprite = Skill_Spirte [9];
			Skill_Index_Deepen = PlayerPrefs.GetInt ("Warrior Value");					//숙련 스킬 보유에 대한 정보를 받아서 각각의 Index에 저장 숙련 스킬 3번
			SKill_CoolDown_Deepen = 30f;												//숙련 스킬의 쿨타임에 대한 정보를 받아서 각각의 Cooldown에 저장
		} else if (Skill_Number_Deepen == 4) 
		{
			Skill_Icon_Deepen.sprite = Skill_Spirte [10];
			Skill_Index_Deepen = PlayerPrefs.GetInt ("Cumulative explosion Value");		//숙련 스킬 보유에 대한 정보를 받아서 각각의 Index에 저장 숙련 스킬 4번
			SKill_CoolDown_Deepen = 30f;												//숙련 스킬의 쿨타임에 대한 정보를 받아서 각각의 Cooldown에 저장
		} else if (Skill_Number_Deepen == 5) 
		{
			Skill_Icon_Deepen.sprite = Skill_Spirte [11];
			Skill_Index_Deepen = PlayerPrefs.GetInt ("Lucky pocket Value");				//숙련 스킬 보유에 대한 정보를 받아서 각각의 Index에 저장 숙련 스킬 5번
			SKill_CoolDown_Deepen = 30f;												//숙련 스킬의 쿨타임에 대한 정보를 받아서 각각의 Cooldown에 저장
		} else if (Skill_Number_Deepen == 6) 
		{
			Skill_Icon_Deepen.sprite = Skill_Spirte [12];
			Skill_Index_Deepen = PlayerPrefs.GetInt ("Double Track Value");				//숙련 스킬 보유에 대한 정보를 받아서 각각의 Index에 저장 숙련 스킬 6번
			SKill_CoolDown_Deepen = 30f;												//숙련 스킬의 쿨타임에 대한 정보를 받아서 각각의 Cooldown에 저장
		}

	}

	public void Skill_Button(){														//스킬 버튼 눌럿을때 실행 메소드

		if (Skill_Bool) {															//스킬을 보유중이면서 사용가능일때

			Skill_Bool = false;														//스킬 사용 불을 거짓으로 전환하여 마음대로 사용할 수 없도록 한다
			Player_Skill_ani.SetBool ("Skill_DisAble", true);						//스킬 버튼 비활성화 애니메이션

			Skill_Apply_Method ();													//스킬을 사용하여 적용시키는 메소드 실행
			Skill_Controll.fillAmount = 1;											//스킬 사용하고 쿨타임 컨트롤 이미지 채움
			// This is read after Skill_Apply_Method has run, so a cooldown that skill 3 just
			// changed applies to this same press. Reading it before the skill would put the 1.5
			// second window one press late.
			Skill_CoolTime = Time.timeSinceLevelLoad + SKill_CoolDown;				//스킬의 쿨타임 시간을 등록
			Skill_CoolTime_Max = 1f / SKill_CoolDown;								//스킬의 쿨타임 시간을 등록 2 1기준
			Skill_Time += Skill_CollDown_Method;									//스킬의 쿨타임 메소드를 등록하여 스킬 타임 이벤트에 넣어준다

		}else if (!Skill_Bool) {													//스킬 사용 불이 거짓일때
			//스킬 보유중이 없거나 스킬 쿨타임이 아직 있을때 스킬 사용 불이 거짓으로 전환된다
		}

	}

	public void Skill_Button_Deepen(){												//숙련 스킬 버튼 합수

		if (Skill_Bool_Deepen) {														

			Skill_Bool_Deepen = false;												//숙련 스킬 사용 불을 거짓으로 전환하여 마음대로 사용할 수 없도록 한다
			Player_Skill_ani_Deepen.SetBool ("Skill_DisAble", true);				//숙련 스킬 버튼 비활성화 애니메이션

			Skill_Apply_Deepen_Method ();											//스킬을 사용하여 적용시키는 메소드 실행
			Skill_Controll_Deepen.fillAmount = 1;									//숙련 스킬 사용하고 쿨타임 컨트롤 이미지 채움
			Skill_CoolTime_Deepen = Time.timeSinceLevelLoad + SKill_CoolDown_Deepen;//숙련 스킬의 쿨타임 시간을 등록
			Skill_CoolTime_Max_Deepen = 1f / SKill_CoolDown_Deepen;					//숙련 스킬의 쿨타임 시간을 등록
			Skill_Time_Deepen += Skill_CollDown_Deepen_Method;						//숙련 스킬의 쿨타임 메소드를 등록하여 스킬 타임 이벤트에 넣어준다

		}else if (!Skill_Bool_Deepen) {												//숙련 스킬 사용 불이 거짓일때 
			//숙련 스킬 보유중이 없거나 숙련 스킬 쿨타임이 아직 있을때 스킬 사용 불이 거짓으로 전환된다
		}

	}

	private void Skill_Apply_Method(){												//일반 스킬 종류에 따라 실제 작동되는 메소드

		if (Skill_Number == 1) {
			Skill1_Method ();
			AudioSound.PlayOneShot (Player_Skill_Sound [0]);						//스킬 1번 사운드 출력

		} else if (Skill_Number == 2) {
			Player_AttackTable_Script.Shadow_in_the_heavens_Skill (Skill_Index);	//스킬 2번 작동
			AudioSound.PlayOneShot (Player_Skill_Sound [1]);

		} else if (Skill_Number == 3) {
			Skill3_Method ();
			AudioSound.PlayOneShot (Player_Skill_Sound [2]);						//스킬 3번 사운드 출력

		} else if (Skill_Number == 4) {
			Skill4_Method ();
			AudioSound.PlayOneShot (Player_Skill_Sound [3]);						//스킬 4번 사운드 출력

		} else if (Skill_Number == 5) {
			Player_AttackTable_Script.Attack_of_Beginner_Skill (Skill_Index);
			AudioSound.PlayOneShot (Player_Skill_Sound [4]);						//스킬 5번 사운드 출력

		} else if (Skill_Number == 6) {
			Skill6_Method ();
			AudioSound.PlayOneShot (Player_Skill_Sound [5]);						//스킬 6번 사운드 출력

		}

	}
	private void Skill_Apply_Deepen_Method(){										//숙련 스킬 종류에 따라 실제 작동되는 메소드

		if (Skill_Number_Deepen == 1) {
			Skill7_Method ();
			AudioSound.PlayOneShot (Player_Skill_Sound [6]);						//숙련 스킬 1번 사운드 출력

		} else if (Skill_Number_Deepen == 2) {
			Skill8_Method ();
			AudioSound.PlayOneShot (Player_Skill_Sound [7]);						//숙련 스킬 2번 사운드 출력

		} else if (Skill_Number_Deepen == 3) {
			Skill9_Method ();
			AudioSound.PlayOneShot (Player_Skill_Sound [8]);						//숙련 스킬 3번 사운드 출력

		} else if (Skill_Number_Deepen == 4) {
			Skill10_Method ();
			AudioSound.PlayOneShot (Player_Skill_Sound [9]);						//숙련 스킬 4번 사운드 출력

		} else if (Skill_Number_Deepen == 5) {
			Skill11_Method ();
			AudioSound.PlayOneShot (Player_Skill_Sound [10]);						//숙련 스킬 5번 사운드 출력

		} else if (Skill_Number_Deepen == 6) {
			Skill12_Method ();
			AudioSound.PlayOneShot (Player_Skill_Sound [11]);						//숙련 스킬 6번 사운드 출력

		}

	}
	private void Skill1_Method(){													//스킬 넘버1번 스킬 사용시 실제 작동 메소드
		// Both values stay overridden until Skill1_DelayTime finishes. Skill_Index serves as both
		// that wait in seconds and the effect's lifetime.
		Player_Hpbar_Script.Penetrate = 100;										//보스 방어력 무시 상승
		Player_Hpbar_Script.Player_Defense = 1f;									//내 방어력 사라짐
		StartCoroutine (Skill1_DelayTime ());																								//n초동안 내 방어력 사라짐 메소드

		Skill_Instantiate = Instantiate (Skill_No1_Prefab,Player_HpObj.transform.position, 
			Player_HpObj.transform.rotation) as GameObject;															//스킬 1번 프리팹을 소환
		Skill_Instantiate.GetComponent<Boss_SkillEffect_Script> ().Target_Trans = Player_HpObj.transform;			//플레이어에게 이펙트가 붙도록 설정
		Skill_Instantiate.GetComponent<Boss_SkillEffect_Script> ().Sustainment_Time = Skill_Index;					//지속시간 스킬계산에서 받아온 스킬 정보의 인덱스를 사용
	}
	IEnumerator Skill1_DelayTime(){												//스킬 넘버1번 스킬 지속시간 메소드
		yield return new WaitForSeconds (Skill_Index);
		Player_Hpbar_Script.Penetrate = PlayerPrefs.GetInt ("Penetrate Value");								//이해력만큼 보스 방어력을 무시할 수 있도록 설정
		// This reduces to 1 / (0.01 * defense + 1). Example: 60 + 40 defense gives 1 / 2 = 0.5. It
		// restores the values that Skill1_Method overrode.
		Player_Hpbar_Script.Player_Defense = 1 - (1 - (1f / (0.01f * (PlayerPrefs.GetInt ("KillTheBoss_Armor_Defense") + PlayerPrefs.GetInt ("KillTheBoss_Value_Defense")) + 1f)));//보스의 공격력 계산을 위한 방어력 계산
		//지속시간이 끝나면 위에 설정된 수치로 되돌림
	}

	/// <summary>
	/// Skill 3 works in two presses. The first press places a marker, saves the player's paths and
	/// sets a 1.5 second cooldown. The second press moves the player there, destroys the marker,
	/// restores the saved paths and sets the cooldown from Skill_Index with a floor of 1.
	/// </summary>
	private void Skill3_Method(){														//스킬 넘버3번 스킬 사용시 실제 작동 메소드
		if (Skill_Num3_Bool == false) {													//스킬3번 지점설치 활성화 전
			Skill_Num3_Bool = true;														//스킬3번이 아지트가 설치되어있는지 확인 지점을 세우면 참으로 전환된다		

			Skill_Instantiate = Instantiate (Skill_No3_Prefab,Player_Move_Obj.transform.position, 
				Player_Move_Obj.transform.rotation) as GameObject;						//이동지점을 설치한다
			Instantiate (Skill_No3_Departure_Prefab,Player_Move_Obj.transform.position, 
				Player_Move_Obj.transform.rotation);									//출발지점을 센다

			// These references are put back on the second press, so the player resumes the path
			// held when the marker was placed.
			Path_Advance = Player_Move_Obj.GetComponent<Entire_Player_Move> ().Path_Advance;//경로 저장(전진)
			Path_Backward = Player_Move_Obj.GetComponent<Entire_Player_Move> ().Path_Backward;//경로 저장(후진)
			SKill_CoolDown = 1.5f;																//스킬 쿨타임을 1.5초로 변경시켜서 아지트를 짓자마자 사용할수 있게 변경

		} else if (Skill_Num3_Bool == true) {											//스킬3번 지점설치 활성화 후
			Skill_Num3_Bool = false;													//스킬3번이 아지트가 설치되어있는지 확인 지점을 세우면 거짓으로 전환된다																	

			Instantiate (Skill_No3_Departure_Prefab,Player_Move_Obj.transform.position, 
				Player_Move_Obj.transform.rotation);									//출발지점을 센다
			Player_Move_Obj.transform.position = Skill_Instantiate.transform.position;	//플레이어를 스킬오브젝트의 위치로 옮긴다
			Destroy (Skill_Instantiate);												//플레이어가 옮겨가면 스킬오브젝트를 파괴한다
			Instantiate (Skill_No3_Arrival_Prefab,Player_Move_Obj.transform.position, 
				Player_Move_Obj.transform.rotation);									//도착지점을 센다.

			Player_Move_Obj.GetComponent<Entire_Player_Move> ().Path_Advance = Path_Advance;	//경로 저장 호출(전진)
			Player_Move_Obj.GetComponent<Entire_Player_Move> ().Path_Backward = Path_Backward;	//경로 저장 호출(후진)
			SKill_CoolDown = Skill_Index;												//스킬쿨타임을 스킬인덱스 수치로 변경시킴
			if (SKill_CoolDown < 1) {
				SKill_CoolDown = 1;														//스킬쿨타임은 1초 이하로 내려갈수는 없다							
			}
		}
	}
	private void Skill4_Method(){													//스킬 넘버4번 스킬 사용시 실제 작동 메소드
		Player_Hpbar_Script.Barrier_Repair_Method (Skill_Index);					//배리어 수선 작동
		Skill_Instantiate = Instantiate (Skill_No4_Prefab,Player_HpObj.transform.position, 
			Player_HpObj.transform.rotation) as GameObject;															//스킬 4번 프리팹을 소환
		Skill_Instantiate.GetComponent<Boss_SkillEffect_Script> ().Target_Trans = Player_HpObj.transform;			//플레이어에게 이펙트가 붙도록 설정
	}

	private void Skill6_Method(){													//스킬 넘버6번 스킬 사용시 실제 작동 메소드
		// The heal is Skill_Index percent of max health. Example: max 1000 with index 30 gives
		// 300. It shares Potion_RecoveryAmount with the potion ticks, which recompute it each
		// tick.
		Potion_RecoveryAmount = (int)(Player_HpObj.GetComponent<Player_Hpbar_Script> ().Health_MaxVal * Skill_Index * 0.01f);//회복수치 계산
		Player_HpObj.GetComponent<Player_Hpbar_Script> ().Health_CurrentVal += Potion_RecoveryAmount;//플레이어 체력에 회복 더하기
		Player_HpObj.GetComponent<Player_Hpbar_Script> ().Potion_Text_Value = "+" + Potion_RecoveryAmount.ToString("N0");//응급 포션 제조에 회복 수치를 보여주기
		Player_HpObj.GetComponent<Player_Hpbar_Script> ().Effect_Text_Create ("Potion");//응급 포션 제조 텍스트 붙이기
		// Stops the Continue_Damage invoke on the health bar, ending ongoing damage, and the
		// destroy below removes its effect object.
		Player_HpObj.GetComponent<Player_Hpbar_Script> ().CancelInvoke ("Continue_Damage");//플레이어에게 지속적으로 붙어 있는 피해가 있다면 멈추도록함 중독
		Destroy (Player_HpObj.GetComponent<Player_Hpbar_Script> ().Extra_Damage_Prefab_Instantiate);//지속 피해 이펙트 제거
		Skill_Instantiate = Instantiate (Skill_No6_Prefab,Player_HpObj.transform.position, 
			Player_HpObj.transform.rotation) as GameObject;															//스킬 6번 프리팹을 소환
		Skill_Instantiate.GetComponent<Boss_SkillEffect_Script> ().Target_Trans = Player_HpObj.transform;			//플레이어에게 이펙트가 붙도록 설정
	}

	private void Skill7_Method(){													//숙련 스킬 넘버1번 스킬 사용시 실제 작동 메소드

		// The spawn point is one unit along the player's local up axis.
		Skill_Instantiate = Instantiate (Skill_No7_Prefab, Player_HpObj.transform.position + (Player_HpObj.transform.localRotation
			* new Vector3 (0f, 1f, 0f)),Player_HpObj.transform.rotation) as GameObject;								//숙련 스킬 넘버1번 스킬 오브젝트(지옥의문) 소환
		Skill_Instantiate.GetComponent<Player_AttackPrefab_Script> ().Attack_Damage 
		= Player_HpObj.GetComponent<Player_AttackTable_Script> ().Attack_Damage;									//스킬 공격 오브젝트에 데미지에 플레이어 공격력 대입
		Skill_Instantiate.GetComponent<Player_AttackPrefab_Script> ().Attack_Hp = Skill_Index_Deepen;				//스킬 공격 오브젝트에 보스 체력 감소시키도록 함
	}

	private void Skill8_Method(){													//숙련 스킬 넘버2번 스킬 사용시 실제 작동 메소드
		// Health must exceed 50, so the fixed 50 cost always leaves at least 1. At 50 or less
		// nothing happens here, but Skill_Button_Deepen still starts the cooldown.
		if (Player_HpObj.GetComponent<Player_Hpbar_Script> ().Health_CurrentVal > 50) {								//자해 데미지가 피에 영향이 가지만 무조건 죽지 않도록 하기
			Player_HpObj.GetComponent<Player_Hpbar_Script> ().Health_CurrentVal -= 50;								//자해 데미지 및 적용
			Player_HpObj.GetComponent<Player_Hpbar_Script> ().Damage_Text_Value = "50";								//스킬 숙련 2번(광란의 폭발)에 적용됨을 텍스트로 표시	

			Player_HpObj.GetComponent<Player_Hpbar_Script> ().Effect_Text_Create ("Damage");						//스킬 숙련 2번(광란의 폭발) 텍스트 부착
			// This static total grows by Skill_Index_Deepen on every use and returns to 0 only in
			// Start.
			Skill_No8_AddDamage += Skill_Index_Deepen;															//추가되는 데미지수치를 누적

			Skill_Instantiate = Instantiate (Skill_No8_Prefab, Player_HpObj.transform.position, 						//폭발과 함경 이펙트를 소환
				Player_HpObj.transform.rotation) as GameObject;
			Skill_Instantiate.GetComponent<Boss_SkillEffect_Script> ().Target_Trans = Player_HpObj.transform;		//플레이어에게 이펙트가 붙도록 설정
			Skill_Instantiate.GetComponent<Boss_SkillEffect_Script> ().Sustainment_Time = 0.833f;					//입력된 수치만큼 이펙트를 남겨 두기
		} 
	}

	private void Skill9_Method(){													//숙련 스킬 넘버3번 스킬 사용시 실제 작동 메소드
		// Int Random.Range excludes its upper bound, so the ally appears on one of the first
		// Our_Tile_Num tiles.
		Skill_Instantiate = Instantiate (Skill_No9_Prefab, WayPoint_Top_Script.Move_Tile_Num 						//웨이포인트 출발타일에서 랜덤숫자로 소환
			[Random.Range (0, WayPoint_Top_Script.Our_Tile_Num)].transform.position , 
			Player_Move_Obj.transform.rotation) as GameObject;														//스킬의 아군 오브젝트 소환
		Skill_Instantiate.GetComponent<Entire_Enemy_Move> ().Enum_Stage = Player_HpObj.transform.parent.gameObject.			//아군이 돌아다니는 길을 설정해주기 위함
			GetComponent<Entire_Player_Move> ().Enum_Stage;															//아군이 돌아다니는 길을 설정해주기 위함

		Skill_Instantiate.transform.GetChild (0).GetComponent<Entire_AutoLook> ().Target_Pos = 						//플레이어의 목표 설정을 받아서 아군이 쳐다볼수 있도록 설정
			Player_HpObj.GetComponent<Entire_AutoLook> ().Target_Pos;												

		// Ally damage is Skill_Index_Deepen percent of player attack, truncated. Example: 200
		// attack at 40 gives 80.
		Skill_Instantiate.transform.GetChild (0).GetComponent<Player_AttackPrefab_Script> ().Attack_Damage 			//아군의 데미지를 플레이어의 데미지의 n% 로 설정
			= (int)(Player_HpObj.GetComponent<Player_AttackTable_Script> ().Attack_Damage * Skill_Index_Deepen * 0.01f);
		Skill_Instantiate.transform.GetChild (0).GetComponent<Player_AttackPrefab_Script> ().No9_Rate_Val = 		//플레이어가 사용하는 공격속도로 설정
			Player_HpObj.GetComponent<Player_AttackTable_Script> ().Attack_Rate_Val;
		//스킬 숙련 3번(전사소환)에 적용됨
	}
	private void Skill10_Method(){													//숙련 스킬 넘버4번 스킬 사용시 실제 작동 메소드
		// With no combo nothing happens here, though the cooldown still starts.
		if (Combo_Number != 0) {													//스킬 숙련 4번은 연쇄된 콤보수에 비례한 피해를 준다 하지만 콤보가 없을때는 작동하지 않도록 한다

			Skill_Instantiate = Instantiate (Skill_No10_Prefab,Boss_Obj.transform.position, 						//연쇄 폭발 오브젝트 소환
				Boss_Obj.transform.rotation) as GameObject;															//위치는 보스의 위치와 회전값

			Skill_Instantiate.GetComponent<Boss_SkillEffect_Script> ().Target_Trans = Boss_Obj.transform;			//보스에게 이펙트가 붙도록 설정
			Skill_Instantiate.GetComponent<Boss_SkillEffect_Script> ().Sustainment_Time = 0.933f;				//이펙트가 남아있는 시간을 0.933으로 설정

			// Example: combo 25 with index 4 deals 100.
			int Temp_Combo_Damage = Combo_Number * Skill_Index_Deepen;				//연쇄된 콤보수의 수치에다 숙련 스킬인덱스 수치를 곱하여 데미지 계산

			Boss_Obj.transform.GetChild (0).GetComponent<Enemy_Hpbar_Script> ().Health_CurrentVal -= Temp_Combo_Damage;	//계산된 데미지와 스킬 효과의 작동
			Boss_Obj.transform.GetChild (0).GetComponent<Enemy_Hpbar_Script> ().Damage_Text_Value = 
				Temp_Combo_Damage.ToString ();																		//스킬 숙련 4번(쌓이는 폭발) 텍스트 출력
			Boss_Obj.transform.GetChild (0).GetComponent<Enemy_Hpbar_Script> ().Effect_Text_Create 
				("Damage");																							//효과에 피해 텍스트를 부착

			// Clearing the combo also drops Combo_AddDamage on the next Combo_Text_Method.
			Combo_Number = 0;																					//콤보는 초기화됨
		}
	}

	private void Skill11_Method(){													//숙련 스킬 넘버5번 스킬 사용시 실제 작동 메소드
		// Works only while move speed is 0.5 or more. Each use lowers it by 0.1, which caps how
		// many uses can stack.
		if (Player_HpObj.transform.parent.gameObject.GetComponent<Entire_Player_Move> ().LoadMove_Speed >= 0.5f) {	//이동속도가 50% 미만일때 숙련 스킬이 발동되지 않도록 필터링함

			Vector3 Temp_V3 = new Vector3 (Random.Range (-0.4f, 0.41f), 											//스킬이 체력에 붙도록 하기 위해 임시 벡터3 사용
				Random.Range (-0.15f, -0.61f), 0f);

			Skill_Instantiate = Instantiate (Skill_No11_Prefab, Player_HpObj.transform.position + 					//행운대추가 오브젝트(황금 알) 소환
				(Player_HpObj.transform.rotation * Temp_V3),Player_HpObj.transform.rotation) as GameObject;
			Skill_Instantiate.GetComponent<Boss_SkillEffect_Script> ().Target_Trans = Player_HpObj.transform;		//플레이어에게 이펙트가 붙도록 설정
			Skill_Instantiate.GetComponent<Boss_SkillEffect_Script> ().Move_Vector3 = Temp_V3;						//황금 알이 현재 위치한 벡터의 방향으로 멀어지도록 설정

			Player_HpObj.transform.parent.gameObject.GetComponent<Entire_Player_Move> ().LoadMove_Speed -= 0.1f; 	//행운대추가 오브젝트(황금 알)으로 인하여 이동속도를 10%정도 감소함

			// Totals every use since the last reset of Lucky_dream_add.
			Lucky_dream_add += Skill_Index_Deepen;																	//행운의 꿈 숙련 스킬이 추가한 수치를 저장 
																													//행운의 꿈 숙련 스킬이 끝나면 위의 수치만큼 추가시켰던 보드판의 건물 가격을 초기화하도록 작동함
		}
	}

	private void Skill12_Method(){													//숙련 스킬 넘버6번 스킬 사용시 실제 작동 메소드

		// Spawns at the world origin with no rotation, whatever the player's position.
		Skill_Instantiate = Instantiate (Skill_No12_Prefab, Vector3.zero, Quaternion.identity) as GameObject;			//새벽의 연계 공격 소환
		Skill_Instantiate.GetComponent<Player_AttackPrefab_Script> ().Attack_Damage = Skill_Index_Deepen;				//새벽의 연계 공격 수치 입력
		Skill_Instantiate.GetComponent<Player_AttackPrefab_Script> ().Player_Hpbar_Script = Player_HpObj.				//플레이어 체력에게 지속적으로 피해를 부과하도록 설정
			GetComponent<Player_Hpbar_Script> ();
	}

	private void Skill_CollDown_Method(){											//일반 스킬 쿨타임 돌리는 메소드
		if (Skill_CoolTime > Time.timeSinceLevelLoad) {								//쿨타임이 남아 있으면 이미지가 회전하도록한다.
			Skill_Controll.fillAmount = (Skill_CoolTime - Time.timeSinceLevelLoad) * Skill_CoolTime_Max;
		}else if(Skill_CoolTime <= Time.timeSinceLevelLoad){						//쿨타임이 다돌면 스킬이 작동하도록 불을 참으로 전환하고 메소드의 호출을 중지한다
			Player_Skill_ani.SetBool ("Skill_EnAble", true);						//일반 스킬 버튼 활성
			Skill_Bool = true;
			Skill_Time = null;
		}
	}
	private void Skill_CollDown_Deepen_Method(){									//숙련 스킬 쿨타임 돌리는 메소드
		if (Skill_CoolTime_Deepen > Time.timeSinceLevelLoad) {						//쿨타임이 남아 있으면 이미지가 회전하도록한다.
			Skill_Controll_Deepen.fillAmount = (Skill_CoolTime_Deepen - 
				Time.timeSinceLevelLoad) * Skill_CoolTime_Max_Deepen;
		}else if(Skill_CoolTime_Deepen <= Time.timeSinceLevelLoad){					//쿨타임이 다돌면 스킬이 작동하도록 불을 참으로 전환하고 메소드의 호출을 중지한다
			Player_Skill_ani_Deepen.SetBool ("Skill_EnAble", true);					//스킬숙련 버튼 활성
			Skill_Bool_Deepen = true;
			Skill_Time_Deepen = null;
		}
	}

	private void Combo_Text_Method(){								//콤보 텍스트표시 메소드
		if (Combo_NumberCopy != Combo_Number) {						//콤보 숫자를 체크하여 다를때 텍스트 표시를 변경
			Combo_NumberCopy = Combo_Number;						//콤보 숫자 체크용 변수에 콤보 숫자를 같게 만든다.
			// Every tenth combo up to 200 adds Combo_AddDamage_Val once, so at most 20 steps
			// stack. Only a value that this method sees on some frame counts. Example: with a step
			// of 6, reaching combo 30 gives a bonus of 18.
			if (Combo_NumberCopy != 0 && Combo_NumberCopy % 10 == 0 && Combo_NumberCopy <= 200) {
				Combo_AddDamage += Combo_AddDamage_Val;				//10,20,30..... 콤보가 될때 추가 데미지를 더해준다
			}

			// Trap_Combo stays 0 unless the trap skill has points, and testing it first avoids a
			// modulo by zero. Int Random.Range excludes its upper bound, so the trap lands on one
			// of the Ene_Tile_Num tiles that follow the first Our_Tile_Num tiles.
			if (Combo_NumberCopy != 0 && Trap_Combo != 0 && Combo_NumberCopy % Trap_Combo == 0) {	//스킬 함정을 보유중이고 설치하는 콤보수가 되면 함정을 설치한다 하지만 콤보가 0일때는 발동하지 않도록한다
				Instantiate (WayTrap_Obj, WayPoint_Top_Script.Move_Tile_Num [Random.Range (WayPoint_Top_Script.Our_Tile_Num, 	//적 출구 타일중 랜덤한 타일을 출력하여 함정을 소환한다
					WayPoint_Top_Script.Ene_Tile_Num + WayPoint_Top_Script.Our_Tile_Num)].transform.position , 
					Player_Move_Obj.transform.rotation);
			}

			// This counts changes of Combo_Number seen here, not the combo value itself. It is
			// cleared whenever the combo falls to 0.
			Combo_Max_Copy += 1;									//콤보 체크용 변수에 1추가
			if (Combo_Max < Combo_Max_Copy) {						//콤보를 체크하여 최고 콤보를 변경한다
				Combo_Max = Combo_Max_Copy;
			}

			Combo_NumText.text = Combo_Number.ToString ();			//콤보 텍스트 표시 변경
			Combo_Time = Time.timeSinceLevelLoad + Combo_Rate;		//콤보 지속시간 변경
		} else if (Combo_Time <= Time.timeSinceLevelLoad && Combo_Number != 0) {		//콤보 지속시간이 끝났을때 초기화 시키도록함
			Combo_Number = 0;
		}

		if (Combo_Number > 0) {									//콤보오브젝트는 콤보 숫자가 1이상일때 만 보여주도록 한다
			Combo_NumObj.SetActive (true);
		}else if(Combo_Number == 0){							//콤보 숫자가 0이될면 추가 데미지와 최대 콤보치 초기화 후 오브젝트 비활성화
			Combo_AddDamage = 0;
			Combo_Max_Copy = 0;
			Combo_NumObj.SetActive(false);
		}
	}

	/// <summary>
	/// Maps 0 to 255 channel values into 0 to 1, e.g. 255 becomes 1 and 51 becomes 0.2.
	/// </summary>
	Vector4 hexColor(float r, float g, float b, float a)
	{
		return new Vector4(r/255f, g/255f, b/255f, a/255f);
	}

}
