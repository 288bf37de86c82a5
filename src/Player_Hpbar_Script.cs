/*
 * Runs the player's health and barrier. Start reads stats and passive values from PlayerPrefs,
 * applies the item-set and Goblin_Buff multipliers, spawns a barrier bar on the UI canvas, and
 * starts repeating timers for barrier regeneration and passives. Each Update moves that bar to
 * follow the player and fires Damage_Apply, whose handler Our_MaxHp_Damage_Apply refreshes the
 * bars, breaks the barrier at zero and handles death at zero health. Damage sources lower
 * Health_CurrentVal directly, then call Effect_Text_Create for floating text, sprite tint, camera
 * shake and the delayed shadow bar. Player_Revival and Barrier_Repair_Method rebuild the bar and
 * restart regeneration.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class Player_Hpbar_Script : MonoBehaviour
{
	//보이지않는UI
	public GameObject Canvas_Parent_Obj;

	//보호막프리팹생성
	public GameObject Barrier_Prefab;
	/// <summary>
	/// Live barrier bar on the canvas; destroyed when the barrier breaks or the player dies, and
	/// Barrier_Repair_Method picks its formula by whether it still exists.
	/// </summary>
	GameObject Barrier_Prefab_Instantiate;
	GameObject Barrier_Prefab_Child_Instantiate;

	//보호막 이펙트
	public GameObject Shield_Obj;
	public GameObject Barrier_Obj;

	//UI이동
	Transform Transform_Barrier_Prefab;
	Transform Transform_This_Obj;

	//색상번환오브젝트들
	public GameObject[] Unit_Obj = new GameObject[10];

	//HP바
	public Image BarrierBar_Controll;
	float Barrier_MaxValue_Load;
	/// <summary>
	/// Reciprocal of the max, so current times this is the fill fraction; e.g. max 200 gives 0.005,
	/// and 150 current fills 0.75.
	/// </summary>
	float Barrier_MaxValue_ControllType;
	/// <summary>
	/// Points added per second by Barrier_Recovery_Method.
	/// </summary>
	int Barrier_Recovery;
	public int Barrier_CurrentVal;
	/// <summary>
	/// True while the barrier is intact; cleared on break and on death.
	/// </summary>
	[HideInInspector]	public bool Barrier_Bool;

	public Image HealthBar_Controll;
	public Image HealthBar_Controll_Shadow;
	float Health_MaxValue_ControllType;
	[HideInInspector]	public float Health_MaxVal;
	[HideInInspector]	public int Health_CurrentVal;
	public Text Health_Text;
	/// <summary>
	/// Health fraction that the shadow bar drains down to after a hit.
	/// </summary>
	[HideInInspector]	public float Health_CurrentVal_Shadow;
	
	//보호막 깨짐,수리
	public Animator Player_Barrier_ani;

	//텍스트프리팹생성
	public GameObject Damage_Text_Prefab;
	public GameObject Potion_Text_Prefab;
	public GameObject Barrier_Text_Prefab;
	public GameObject Miss_Text_Prefab;
	GameObject Text_Instantiate;
	/// <summary>
	/// Set by the caller before Effect_Text_Create with "Damage" or "Barrier"; it is read with
	/// int.Parse, so it must hold an integer.
	/// </summary>
	[HideInInspector]	public string Damage_Text_Value;
	[HideInInspector]	public string Potion_Text_Value;
	/// <summary>
	/// Offset below the player, turned by the player's rotation, where the barrier bar is drawn.
	/// </summary>
	Vector3 Barrier_Prefab_Vector3 = new Vector3 (0, -0.5f,0);

	//고유배율
	Vector3 Fixed_Unit = new Vector3(0,-0.15f,0); //지형과 겹침 방지 상수	

	/// <summary>
	/// Per-life counters: hits taken, total damage and total amount blocked.
	/// </summary>
	[HideInInspector] public int Damage_Number;
	[HideInInspector]	public int Damage_Amount;
	[HideInInspector]	public int Barrier_Amount;

	//사망이펙트
	Vector3 Death_Blood_Vector3 = new Vector3(0, 0.3f, 0.19f);
	public GameObject Death_Blood_Prefab;

	//피격카메라 움직임
	public Animator Player_Hit_Ani;
	public Animator Player_Ani;

	//데미지딜레이이벤트부분
	public delegate void DamageEvent ();		
	/// <summary>
	/// Fired every Update while it has handlers; death removes Our_MaxHp_Damage_Apply and revival
	/// adds it back.
	/// </summary>
	public event DamageEvent Damage_Apply ;

	//스테이터스 강화
	public static int Immunity;
	public static int Life_and_Death_AddDamge;
	/// <summary>
	/// Bonus damage that Life_and_Death_Method publishes when health is low.
	/// </summary>
	int Life_and_Death_AddDamge_Val;
	int Life_and_Death_Point;
	public static float Player_Defense;
	/// <summary>
	/// Defense stat before the reduction formula; Patience_Method builds on it.
	/// </summary>
	float Fix_Player_Defense;
	public static int Eunuch;
	public static int Chance_rabbit;
	public static bool Opponent_fathom_bool;
	public static int What_scratch;
	public static int Penetrate;
	int Conversion;

	//실드몬스터 공격 무시
	public GameObject ColliderBarrier_Obj;

	float Resultsoftraining;
	int Showdown;
	/// <summary>
	/// Ten percent of max health, the threshold that triggers Showdown.
	/// </summary>
	int CurrentHealth_10;
	int Recovery;
	float Patience;
	/// <summary>
	/// Number of Patience ticks so far; it grows by one every 10 s.
	/// </summary>
	float Patience_Index;
	public static int Joke;

	//패시브용애니메이션
	public GameObject Passive_1_Lifeanddeath;
	public Animator Passive_2_Patience;
	public GameObject Passive_4_CombatInstinct;
	public Animator Passive_5_Conversion;
	public GameObject Barrier_Passive_Prefab;

	//보스공격 Extra 프리팹스폰부분
	[HideInInspector]	public GameObject Extra_Damage_Prefab_Instantiate;
	[HideInInspector]	public int Extra_Damage;

	//사망시 콜라이더 off
	CapsuleCollider Player_Collider;

	//사운드
	AudioSource AudioSound;
	public AudioClip Player_Damge_Sound;
	public AudioClip Player_Defense_Sound;
	public AudioClip Player_Potion_Sound;
	public AudioClip Player_Miss_Sound;
	public AudioClip Player_Defense_Destoy_Sound;

	void Start () {
		AudioSound = GetComponent<AudioSource>();	

		// Spawns the barrier bar under the canvas; scale is set to 1 after reparenting because
		// SetParent keeps world scale by default.
		Barrier_Prefab_Instantiate = Instantiate (Barrier_Prefab, transform.position, Quaternion.Euler (0, 0, 0)) as GameObject;
		Transform_Barrier_Prefab = Barrier_Prefab_Instantiate.GetComponent<Transform>();
		Transform_This_Obj = this.gameObject.GetComponent<Transform> ();
		Barrier_Prefab_Instantiate.transform.SetParent(Canvas_Parent_Obj.transform);
		Barrier_Prefab_Instantiate.GetComponent<RectTransform>().transform.localScale= new Vector3(1,1,1);		
		Unit_MiniBar ();
		// Max barrier is the shield stat plus its bonus value, times 1.15 with the item set,
		// truncated to an integer.
		Barrier_MaxValue_Load = PlayerPrefs.GetInt ("KillTheBoss_Shield_Shield") + PlayerPrefs.GetInt ("KillTheBoss_Value_Shield");
		if (Profile_Panel.ItemSet_Bool ) {
			Barrier_MaxValue_Load = (int)(Barrier_MaxValue_Load * 1.15f);
		}
		// Health follows the same rule, with a further 1.2 from Goblin_Buff; e.g. 200 with only
		// the buff becomes 240.
		Health_MaxVal = PlayerPrefs.GetInt("KillTheBoss_Armor_Fitness") + PlayerPrefs.GetInt ("KillTheBoss_Value_Fitness");
		if(Profile_Panel.ItemSet_Bool ){
			Health_MaxVal = (int)(Health_MaxVal * 1.15f);
		}
		if (Main_UnityAds.Goblin_Buff) {
			Health_MaxVal = (int)(Health_MaxVal * 1.2f);			
		}
		// Both start full.
		Barrier_CurrentVal = (int)Barrier_MaxValue_Load;
		Health_CurrentVal = (int)Health_MaxVal;
		Health_Text.text = Health_CurrentVal + "/"+ Health_MaxVal;
		Barrier_Bool = true;			
		Barrier_MaxValue_ControllType = 1f / (Barrier_MaxValue_Load);
		Health_MaxValue_ControllType = 1f / (Health_MaxVal);

		// Regeneration is half of repair plus its bonus, truncated, times 1.15 with the item set,
		// and never below 1; e.g. 5 gives 2.
		Barrier_Recovery = (int)((PlayerPrefs.GetInt ("KillTheBoss_Shield_Repair") + PlayerPrefs.GetInt ("KillTheBoss_Value_Repair")) * 0.5f);
		if(Profile_Panel.ItemSet_Bool ){
			Barrier_Recovery = (int)(Barrier_Recovery * 1.15f);
		}
		if (Barrier_Recovery < 1) {
			Barrier_Recovery = 1;
		}
		// Ticks once per second, the first after 1 s.
		InvokeRepeating ("Barrier_Recovery_Method", 1,1);

		// Clearing first leaves Our_MaxHp_Damage_Apply as the single handler.
		Damage_Apply = null;
		Damage_Apply += Our_MaxHp_Damage_Apply;
		Player_Barrier_ani.SetBool("Barrier_Break", false);	
		Fixed_Unit = new Vector3(0,-0.15f,0); //지형과 겹침 방지 상수	
		Damage_Number = 0;
		Damage_Amount =  0;
		Barrier_Amount = 0;
		Player_Collider = this.gameObject.GetComponent<CapsuleCollider>();

		// Life-and-death bonus is attack power plus its bonus, scaled by the passive value times
		// 0.0101, then by the item-set and buff multipliers.
		Life_and_Death_AddDamge_Val = (int)((PlayerPrefs.GetInt("KillTheBoss_Sword_AtkPower") + PlayerPrefs.GetInt("KillTheBoss_Value_AtkPower")) * PlayerPrefs.GetInt("Life and death Value") * 0.0101f);
		Life_and_Death_Point = PlayerPrefs.GetInt ("Character Point Life and death");
		if(Profile_Panel.ItemSet_Bool ){
			Life_and_Death_AddDamge_Val = (int)(Life_and_Death_AddDamge_Val * 1.15f);
		}
		if (Main_UnityAds.Goblin_Buff) {
			Life_and_Death_AddDamge_Val = (int)(Life_and_Death_AddDamge_Val * 1.2f);
		}
		Player_Defense = PlayerPrefs.GetInt ("KillTheBoss_Armor_Defense") + PlayerPrefs.GetInt ("KillTheBoss_Value_Defense");
		Fix_Player_Defense = Player_Defense;
		if (Profile_Panel.ItemSet_Bool ) {
			Player_Defense = Player_Defense * 1.15f;
			Fix_Player_Defense = Player_Defense;
		}
		// Turns defense X into the fraction 1/(0.01X+1); e.g. X=100 gives 0.5 and X=0 gives 1.
		Player_Defense = 1 - (1 - 1 / (0.01f * Player_Defense + 1));//감소량 = 1-(1-1/(0.01f *X+1))
		// Percent turned into a per-tick defense increase.
		Patience = PlayerPrefs.GetInt("Patience Value") * 0.01f;

		Immunity = PlayerPrefs.GetInt ("Immunity Value");
		Eunuch = PlayerPrefs.GetInt ("Eunuch Value");
		Chance_rabbit = PlayerPrefs.GetInt ("Chance rabbit Value");
		Opponent_fathom_bool = false;
		// Heal granted on a miss: max health times the value as a percent of a percent; e.g. 1000
		// health at value 500 gives about 50.
		What_scratch = (int)(Health_MaxVal * PlayerPrefs.GetInt ("What scratch Value")*0.01f*0.01f);
		Penetrate = PlayerPrefs.GetInt ("Penetrate Value");
		Conversion = PlayerPrefs.GetInt ("Conversion Value");
		// Length in seconds of the invulnerability window; taking the training point at level 1
		// sets it to 0.8 s.
		Resultsoftraining = PlayerPrefs.GetInt ("Results of training Value");
		if(PlayerPrefs.GetInt("Character Point Results of training") == 1){
			Resultsoftraining = 0.8f;
		}
		Showdown = PlayerPrefs.GetInt ("Showdown Value");		
		CurrentHealth_10 = (int)(Health_MaxVal * 0.1f);

		// Collider radius is 0.30 by default, otherwise 0.30 times the value as a percent; e.g. 50
		// gives 0.15.
		if (PlayerPrefs.GetInt ("Reward of losing Value") == 0) {
			GetComponent<CapsuleCollider> ().radius = 0.30f;
		}else if(PlayerPrefs.GetInt ("Reward of losing Value") != 0){
			GetComponent<CapsuleCollider> ().radius = 0.30f * PlayerPrefs.GetInt ("Reward of losing Value") * 0.01f;
		}
		// Heals every 5 s, only when the Recovery point is taken.
		if(PlayerPrefs.GetInt("Character Point Recovery") > 0){
			Recovery = PlayerPrefs.GetInt ("Recovery Value");
			InvokeRepeating ("Recovery_Method", 5f, 5f);
		}
		Joke = PlayerPrefs.GetInt ("Joke Value");

		// Defense grows every 10 s while Patience is above zero.
		if (Patience > 0) {
			InvokeRepeating ("Patience_Method", 10f, 10f);
		}
		// Opens the fight with an invulnerability window.
		if(PlayerPrefs.GetInt("Character Point Results of training") > 0){
			StartCoroutine(Resultsoftraining_Method(Resultsoftraining));
		}
	}

	void Update (){
		if (BarrierBar_Controll != null) {
			// Projects the point below the player into screen space for the canvas bar; skipped
			// once the bar is gone.
			Transform_Barrier_Prefab.position = Camera.main.ViewportToScreenPoint(Camera.main.WorldToViewportPoint(Transform_This_Obj.position + Transform_This_Obj.localRotation * Barrier_Prefab_Vector3));
			Transform_Barrier_Prefab.rotation = Transform_This_Obj.localRotation;
		}
		// Reapplied every frame so the offset stays fixed relative to the parent, whatever the
		// local rotation.
		transform.localPosition = transform.localRotation * Fixed_Unit;
		if (Damage_Apply != null) {
			Damage_Apply ();		
		}
		// Outside x ±6.8 or y ±3.6 the player loses 100 health each frame while the collider is
		// enabled.
		if (Transform_This_Obj.position.x > 6.8f || Transform_This_Obj.position.x < -6.8f || Transform_This_Obj.position.y > 3.6f || Transform_This_Obj.position.y < -3.6f) {
			ScreenOut_Damage ();
		}
	}
	/*미니바 조각모음*/
	void Unit_MiniBar(){
		// Caches the fill Image of the bar's HpBar_Controll child; Barrier_Prefab_Instantiate must
		// already be spawned.
		Barrier_Prefab_Child_Instantiate = Barrier_Prefab_Instantiate.transform.FindChild("HpBar_Controll").gameObject;	
		BarrierBar_Controll = Barrier_Prefab_Child_Instantiate.GetComponent<Image> ();
	}
	/*포탈의 데미지 / 힐값관련 부분*/
	void Our_MaxHp_Damage_Apply(){
		//==포탈의 사기술==
		if(CurrentHealth_10 > Health_CurrentVal && Showdown != 0){
			// Fires once: below 10% health it starts an invulnerability window of Showdown
			// seconds, then zeroes Showdown so it cannot repeat.
			StartCoroutine(Resultsoftraining_Method(Showdown));
			Showdown = 0;
		}
		//본인 보호막

		if (BarrierBar_Controll != null) {
			BarrierBar_Controll.fillAmount = Barrier_CurrentVal * Barrier_MaxValue_ControllType;
			// The barrier sprite shows only while Entire_Player_Move.Tocuh_KeyIn is 0 and the
			// barrier is intact.
			if (Entire_Player_Move.Tocuh_KeyIn == 0 && Barrier_Bool == true) {
				Barrier_Obj.SetActive (true);
			} else {
				Barrier_Obj.SetActive (false);
				Barrier_Obj.GetComponent<SpriteRenderer> ().color = Barrier_Base;
			}
			// On a break the bar reference is nulled, which stops this block and regeneration; the
			// break animations and sound play, the shield hides 0.5 s later and the bar is
			// destroyed.
			if (Barrier_CurrentVal <= 0) {
				Barrier_CurrentVal = 0;
				BarrierBar_Controll = null;
				Barrier_Bool = false;
				CancelInvoke ("Barrier_Recovery_Method");
				Player_Barrier_ani.SetBool("Barrier_Break", true);
				Player_Ani.SetBool ("Player_Sheild_Destory", true);
				AudioSound.PlayOneShot (Player_Defense_Destoy_Sound);	
				StartCoroutine (Shield_Destroy_Time ());
				Destroy (Barrier_Prefab_Instantiate);
			}
		}
		// Refreshes the passive effects from current health every frame.
		Life_and_Death_Method ();//패시브조작부분
		HealthBar_Controll.fillAmount = Health_CurrentVal * Health_MaxValue_ControllType;
		// Caps heals from potions, misses and recovery at max.
		if (Health_CurrentVal > Health_MaxVal) {
			Health_CurrentVal = (int)Health_MaxVal;
		}
		//패배이벤 : 체력 0.
		if (Health_CurrentVal <= 0) {
			Health_CurrentVal = 0;
			Barrier_Obj.SetActive (false);
			Barrier_Bool = false;
			if(Barrier_Prefab_Instantiate != null){
				Destroy (Barrier_Prefab_Instantiate);

			}
			Player_Ani.SetBool ("Player_Death", true);
			Instantiate(Death_Blood_Prefab,transform.position + transform.localRotation * Death_Blood_Vector3, Quaternion.identity);
			PlayManager Playmanager = GameObject.Find ("PlayManager").GetComponent<PlayManager>();	
			Playmanager.Game_Restart_Popup ();			
			Damage_Apply -= Our_MaxHp_Damage_Apply;
		}
		Health_Text.text = Health_CurrentVal + "/"+ Health_MaxVal;
	}

	IEnumerator Shield_Destroy_Time(){
		yield return new WaitForSeconds(0.5f);
		Shield_Obj.SetActive (false);
	}
	/*캐릭터 부활*/
	public void Player_Revival(){
		// Undoes death: a new bar, full barrier and health from the same stats as Start, movement,
		// attack and collider switched back on, and the handler resubscribed.
		Player_Ani.SetBool ("Player_Death", false);
		Player_Ani.SetBool ("Player_Revival", true);
		Barrier_Prefab_Instantiate = Instantiate (Barrier_Prefab, Transform_This_Obj.position, Quaternion.Euler (0, 0, 0)) as GameObject;
		Transform_Barrier_Prefab = Barrier_Prefab_Instantiate.GetComponent<Transform>();
		Barrier_Prefab_Instantiate.transform.SetParent(Canvas_Parent_Obj.transform);
		Barrier_Prefab_Instantiate.GetComponent<RectTransform>().transform.localScale= new Vector3(1,1,1);	
		Unit_MiniBar ();	

		Barrier_MaxValue_Load = PlayerPrefs.GetInt ("KillTheBoss_Shield_Shield") + PlayerPrefs.GetInt ("KillTheBoss_Value_Shield");
		if (Profile_Panel.ItemSet_Bool ) {
			Barrier_MaxValue_Load = Barrier_MaxValue_Load * 1.15f;
		}
		Health_MaxVal = PlayerPrefs.GetInt("KillTheBoss_Armor_Fitness") + PlayerPrefs.GetInt ("KillTheBoss_Value_Fitness");
		if(Profile_Panel.ItemSet_Bool ){
			Health_MaxVal = (int)(Health_MaxVal * 1.15f);
		}
		if (Main_UnityAds.Goblin_Buff) {
			Health_MaxVal = (int)(Health_MaxVal * 1.2f);			
		}

		Barrier_CurrentVal = (int)Barrier_MaxValue_Load;
		Health_CurrentVal = 1;
		Health_CurrentVal = (int)Health_MaxVal;
		Health_Text.text = Health_CurrentVal + "/"+ Health_MaxVal;
		Barrier_Bool = true;
		Shield_Obj.SetActive (true);

		Barrier_MaxValue_ControllType = 1f / (Barrier_MaxValue_Load);
		Health_MaxValue_ControllType = 1f / (Health_MaxVal);
		// Cancelled before re-invoking so only one regeneration timer runs, starting at once.
		CancelInvoke ("Barrier_Recovery_Method");
		InvokeRepeating ("Barrier_Recovery_Method", 0, 1);
		transform.parent.gameObject.GetComponent<Entire_Player_Move>().enabled = true;
		gameObject.GetComponent<Player_AttackTable_Script> ().enabled= true;
		gameObject.GetComponent<CapsuleCollider>().enabled = true;
		// Expects the handler to be removed, as death does; otherwise it would run twice per
		// frame.
		Damage_Apply += Our_MaxHp_Damage_Apply;
	}


	/*보호막 회복*/
	void Barrier_Recovery_Method(){
		// Works only while the bar exists; e.g. 195 plus 10 with max 200 is capped at 200.
		if (BarrierBar_Controll != null) {
			Barrier_CurrentVal += (int)Barrier_Recovery;
			if (Barrier_CurrentVal > Barrier_MaxValue_Load) {
				Barrier_CurrentVal = (int)Barrier_MaxValue_Load;
			}
		}
	}
	/*이미 보호막이 깨진경우 다시 생성하는 부분*/
	public void Barrier_Repair_Method(int Temp_Index){
		// Temp_Index is a percent of max barrier: an intact barrier gains it, a broken one
		// restarts at half of it; e.g. max 200 and 50 gives +100, or 50 after a break.
		if (Barrier_Prefab_Instantiate != null) {
				Barrier_CurrentVal = Barrier_CurrentVal + (int)(Barrier_MaxValue_Load * Temp_Index * 0.01f);
				Destroy (Barrier_Prefab_Instantiate);		
		}else if(Barrier_Prefab_Instantiate == null) {
				Barrier_CurrentVal = (int)(Barrier_MaxValue_Load * Temp_Index * 0.01f * 0.5f);			
		}

		// A fresh bar is spawned in both cases.
		Barrier_Prefab_Instantiate = Instantiate (Barrier_Prefab, Transform_This_Obj.position, Quaternion.Euler (0, 0, 0)) as GameObject;
		Transform_Barrier_Prefab = Barrier_Prefab_Instantiate.GetComponent<Transform>();
		Barrier_Prefab_Instantiate.transform.parent = Canvas_Parent_Obj.transform;
		Barrier_Prefab_Instantiate.GetComponent<RectTransform>().transform.localScale = new Vector3(1,1,1);
		//상세바 찾아주기
		Barrier_Prefab_Child_Instantiate = Barrier_Prefab_Instantiate.transform.FindChild("HpBar_Controll").gameObject;	
		BarrierBar_Controll = Barrier_Prefab_Child_Instantiate.GetComponent<Image> ();
		Barrier_Bool = true;
		Player_Barrier_ani.SetBool ("Barrier_Repair", true);
		// One regeneration timer only, its first tick after 1 s.
		CancelInvoke ("Barrier_Recovery_Method");
		InvokeRepeating ("Barrier_Recovery_Method", 1,1);
		Shield_Obj.SetActive (true);
	}
	/*보호막 데미지 혹은 힐*/
	public void Effect_Text_Create(string Text_Type){
		// Callers change health first; each branch spawns its own text prefab, then the shared
		// tail parents it and hands it this transform.
		if (Text_Type == "Damage") {
			//보호막을 일정 수치만큼 회복한다.
			if (Conversion > 0 && BarrierBar_Controll != null ) {
				// Conversion turns a percent of the damage taken into barrier; e.g. 80 damage at
				// 25 gives 20.
				Barrier_CurrentVal = Barrier_CurrentVal + (int)((int.Parse (Damage_Text_Value) * Conversion) * 0.01f);
				Passive_5_Conversion.Play ("Passive_5_Conversion");
			}
			Damage_Number ++ ;
			Damage_Amount += int.Parse(Damage_Text_Value);
			Text_Instantiate = Instantiate (Damage_Text_Prefab, Transform_This_Obj.position + new Vector3(-100,0,0), Quaternion.Euler (0, 0, 0)) as GameObject;
			Text_Instantiate.GetComponent<Text>().text = Damage_Text_Value;
			Unit_ImpactColor ("Red");		
			// The integer Random.Range leaves out its max, so one of three camera shakes is
			// picked.
			int Temp_Count = UnityEngine.Random.Range (0, 3);
			if (Temp_Count == 0) {
				Player_Hit_Ani.Play ("camera_hit_1");
			} else if (Temp_Count == 1) {			
				Player_Hit_Ani.Play ("camera_hit_2");
			} else if (Temp_Count == 2) {				
				Player_Hit_Ani.Play ("camera_hit_3");
			}
			// After 0.5 s the shadow bar shrinks 0.001 every 0.02 s until below this fraction;
			// e.g. a 10% hit takes about 100 ticks, 2 s.
			Health_CurrentVal_Shadow = Health_CurrentVal * Health_MaxValue_ControllType;
			InvokeRepeating ("HealthBar_Delay_Method", 0.5f, 0.02f);
			AudioSound.PlayOneShot (Player_Damge_Sound);					
		} else if (Text_Type == "Barrier") {
			Barrier_Amount += int.Parse(Damage_Text_Value);
			Text_Instantiate = Instantiate (Barrier_Text_Prefab, Transform_This_Obj.position + new Vector3(-100,0,0), Quaternion.Euler (0, 0, 0)) as GameObject;
			Text_Instantiate.GetComponent<Text>().text = "Defend";
			Unit_ImpactColor ("Blue");
			AudioSound.PlayOneShot (Player_Defense_Sound);
		} else if (Text_Type == "Potion") {
			Text_Instantiate = Instantiate (Potion_Text_Prefab, Transform_This_Obj.position + new Vector3(-100,0,0), Quaternion.Euler (0, 0, 0)) as GameObject;
			Text_Instantiate.GetComponent<Text>().text = Potion_Text_Value;
			Unit_ImpactColor ("Blue");
			// Heals snap the shadow bar to the new value instead of draining it.
			HealthBar_Controll_Shadow.fillAmount = Health_CurrentVal_Shadow = Health_CurrentVal * Health_MaxValue_ControllType;
			AudioSound.PlayOneShot (Player_Potion_Sound);
		} else if (Text_Type == "Miss") {
			Text_Instantiate = Instantiate (Miss_Text_Prefab, Transform_This_Obj.position + new Vector3(-100,0,0), Quaternion.Euler (0, 0, 0)) as GameObject;		
			// A miss shows a heal amount only when What_scratch is positive.
			if(What_scratch <= 0){
				Text_Instantiate.GetComponent<Text>().text = "Miss";
			}if(What_scratch > 0){
				Health_CurrentVal +=  What_scratch;
				Text_Instantiate.GetComponent<Text>().text = "Miss" + "\n" +"+"+What_scratch;
			}
			Unit_ImpactColor ("Blue");
			HealthBar_Controll_Shadow.fillAmount = Health_CurrentVal_Shadow = Health_CurrentVal * Health_MaxValue_ControllType;
			AudioSound.PlayOneShot (Player_Miss_Sound);			
		}	
		Text_Instantiate.transform.SetParent(Canvas_Parent_Obj.transform);
		// Z scale 0 flattens the text in depth.
		Text_Instantiate.GetComponent<Text>().transform.localScale = new Vector3(1,1,0);
		Text_Instantiate.GetComponent<Effect_Text_Script> ().Create_Tran = Transform_This_Obj;
	}
	/*데미지를 입었을경우 몬스터 외형체크 */
	void Unit_ImpactColor(string Temp_String){		
		// Red lasts 0.08 s and the "Blue" tint, an RGB of (197,255,64), lasts 0.2 s before
		// DelayTime restores white.
		if (Temp_String == "Red") {
			for (int Count = 0; Count < 10; Count ++) {
				if(Unit_Obj[Count] != null){				
				Unit_Obj [Count].GetComponent<SpriteRenderer> ().color = hexColor (229, 153, 153, 255);	
				}
			}
				StartCoroutine (DelayTime (0.08f));
		} else if (Temp_String == "Blue") {
			for (int Count = 0; Count < 10; Count ++) {
				if(Unit_Obj[Count] != null){	
					Unit_Obj [Count].GetComponent<SpriteRenderer> ().color = hexColor (197,255,64, 255);	
				}
			}
			StartCoroutine (DelayTime (0.2f));
		} else if (Temp_String == "White") {
			for (int Count = 0; Count < 10; Count ++) {
				if(Unit_Obj[Count] != null){	
					Unit_Obj [Count].GetComponent<SpriteRenderer> ().color = Color.white;	
				}
			}
		}
	}
	IEnumerator DelayTime(float Temp_Float){
		yield return new WaitForSeconds (Temp_Float);
		Unit_ImpactColor ("White");
	}
	/*체력 잠감*/
	void HealthBar_Delay_Method (){
		// Stops once below the stored fraction, so it can overshoot by up to 0.001.
		HealthBar_Controll_Shadow.fillAmount = HealthBar_Controll_Shadow.fillAmount - 0.001f;
		if(HealthBar_Controll_Shadow.fillAmount < Health_CurrentVal_Shadow){
			CancelInvoke ("HealthBar_Delay_Method");
		}
	}
	/*패시브함수*/
	void Life_and_Death_Method(){
		// With the passive owned, health at or below 25% of max publishes the bonus, otherwise 0;
		// e.g. max 400 turns it on at 100 or less.
		if (Health_CurrentVal > (Health_MaxVal*0.25f) && Life_and_Death_Point > 0) {
			Life_and_Death_AddDamge = 0;
			Passive_1_Lifeanddeath.SetActive (false);//패시브 비활성화

		} else if(Health_CurrentVal <= (Health_MaxVal*0.25f) && Life_and_Death_Point > 0){
			Life_and_Death_AddDamge = Life_and_Death_AddDamge_Val;//패시브 활성화
			Passive_1_Lifeanddeath.SetActive (true);//패시브에펙 활성화
		}
		// Shows the combat-instinct effect while Enemy_Hpbar_Script's bonus is nonzero.
		if (Enemy_Hpbar_Script.Combat_Instinct_AddDamge == 0) {
			Passive_4_CombatInstinct.SetActive (false);
		}else if(Enemy_Hpbar_Script.Combat_Instinct_AddDamge != 0){
			Passive_4_CombatInstinct.SetActive (true);
		}
	}
	/*color convert*/
	Vector4 hexColor(float r, float g, float b, float a){
		// Maps 0–255 channels to the 0–1 range that Color uses; Vector4 converts to Color
		// implicitly.
		Vector4 hexColor = new Vector4(r / 255, g / 255, b / 255, a/255);
		return hexColor;
	}	
	void Patience_Method(){
		Patience_Index ++ ;
		// Adds Patience per tick to the raw defense before the same formula; e.g. defense 100 plus
		// 0.1 × 10 ticks gives 101, about 0.498.
		Player_Defense = 1 - (1 - 1 / (0.01f * (Fix_Player_Defense + Patience * Patience_Index) + 1));//감소량 = 1-(1-1/(0.01f *X+1))
		Passive_2_Patience.Play ("Passive_2_Patience");
	}
	/// <summary>
	/// Color set on the barrier sprite when it hides; its alpha is 0.
	/// </summary>
	Vector4 Barrier_Base = new Vector4(255,255,255,0);

	public IEnumerator Resultsoftraining_Method(float Temp_Float){
		// Disabling the collider also makes every damage method that checks
		// Player_Collider.enabled skip; the bubble follows the player for the same time.
		gameObject.GetComponent<CapsuleCollider> ().enabled = false;
		GameObject Instantiate_Barrier = Instantiate(Barrier_Passive_Prefab, Transform_This_Obj.position, Transform_This_Obj.rotation) as GameObject;
		//보호막 설정하기
		Instantiate_Barrier.GetComponent<Boss_SkillEffect_Script>().Target_Trans = Transform_This_Obj;
		Instantiate_Barrier.GetComponent<Boss_SkillEffect_Script>().Sustainment_Time = Temp_Float;

		yield return new WaitForSeconds(Temp_Float);
		gameObject.GetComponent<CapsuleCollider> ().enabled = true;
	}
	void OnTriggerEnter(Collider other){
		if (other.gameObject.CompareTag ("Enemy_Tag")) {
			// Contact damage every 0.1 s until OnTriggerExit cancels it.
			InvokeRepeating ("Boss_Touch_Damage", 0.01f, 0.1f);	
		}
	}
	void OnTriggerExit(Collider other){
		if (other.gameObject.CompareTag ("Enemy_Tag")) {
			CancelInvoke ("Boss_Touch_Damage");
		}
	}
	void Boss_Touch_Damage(){
		if (Player_Collider.enabled) {
			// Each tick takes 10% of max health; e.g. max 500 loses 50.
			Health_CurrentVal = Health_CurrentVal - (int)(Health_MaxVal * 0.1f);
			Damage_Text_Value =	((int)(Health_MaxVal * 0.1f)).ToString();
			Effect_Text_Create("Damage");
		}
	}
	void ScreenOut_Damage(){
		if (Player_Collider.enabled) {
			Health_CurrentVal = Health_CurrentVal - 100;
			Damage_Text_Value =	"100";
			Effect_Text_Create("Damage");
		}
	}
	/*실드 보스의 지속기 코루틴 외부호출*/
	public void Continue_Method(float Temp_float){
		//일정시간마다 Extra_Damage만큼의 데미지를 가함
		InvokeRepeating("Continue_Damage", 0.5f, 0.5f);
		// Extra_Damage is read at each 0.5 s tick until Temp_float seconds pass.
		StartCoroutine(Continue_DelayTime(Temp_float));
	}
	//실드 보스의 지속기 코루틴.
	void Continue_Damage(){
		if (Player_Collider.enabled) {
			Health_CurrentVal = Health_CurrentVal - Extra_Damage;
			Damage_Text_Value =	Extra_Damage.ToString();
			Effect_Text_Create("Damage");
		}
	}
	IEnumerator Continue_DelayTime(float Temp_float){
		yield return new WaitForSeconds(Temp_float);
		CancelInvoke("Continue_Damage");
	}
	void Recovery_Method(){
		if (Player_Collider.enabled) {
			// Shown as potion text; any overheal is capped in the next Our_MaxHp_Damage_Apply.
			Health_CurrentVal = Health_CurrentVal + (int)Recovery;
			Potion_Text_Value = Recovery.ToString();
			Effect_Text_Create("Potion");
		}
	}
}
