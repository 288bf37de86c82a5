/*
 * A configurable boss projectile that sets up its movement, speed curve, lifetime, spawn pattern
 * and hit rules in Start from inspector enums, then drives them every frame and on trigger
 * contacts. Start subscribes per-frame handlers to the Skill_AddApply event and starts
 * InvokeRepeating timers or coroutines for the rest; Update culls the object outside a box and
 * then fires the event. Tag_On, set from the destroy type, picks which OnTriggerEnter branch
 * applies. Skill_Damage is scaled once at spawn and again on each hit, and the result is applied
 * to player, structure or boss health components.
 */
using UnityEngine;
using System.Collections;

public class Boss_SkillPrefab_Script : MonoBehaviour {
	/// <summary>
	/// The block of enum checks in Start reads these selectors once, so changing them after Start
	/// has no effect on handlers or timers already set up.
	/// </summary>
	public _Skill_Target Skill_TargetType;						// 목표물 설정
	public _Skill_Move Skill_MoveType;							// 스킬 무브타입 설정
	public _Skill_Speed Skill_SpeedType;						// 스킬 스피드타입 설정
	public _Skill_Destory Skill_DestroyType;					// 스킬 파괴타입 설정
	/// <summary>
	/// Holds "Base", "None", "Stay", "Player_Crash", "Prefab_Crash" or "Boss", and OnTriggerEnter
	/// matches on it together with the other collider's tag.
	/// </summary>
	string Tag_On;												// 충돌 태그 설정값
	public _Skill_Create SKill_CreateType;						// 스킬 생성 타입 설정

	public _Skill_ImpactLink SKill_ImpactType;					// 스킬 충격 링크
	public _Skill_Sprite SKill_Sprite;							// 스킬 사진타입
	// 외부 연결 오브젝트
	public GameObject[] PlayerHit_Healt_Prfeab;					// 타겟 피격시 파괴 오브젝트
	public GameObject PlayerHit_Barrier_Prefab;					// 타겟 보호막 파괴 오브젝트
	public GameObject SkillDestory_Prefab;						// 무브 프리팹 파괴 오브젝트
	GameObject Tagged_Obj;										// 충돌오브젝트
	float Random_Damage;										// 대미지용 랜덤식
	/// <summary>
	/// The offset is rotated by the skill's local rotation before it is added, so the barrier hit
	/// effect appears 0.2 units along the skill's own up axis.
	/// </summary>
	Vector3 Barrier_HitImpact_Move = new Vector3 (0, 0.2f, 0);	// 보호막 광역 충격
	public Vector3 Player_HitImpact_Move;						// 플레이어 충격
	/// <summary>
	/// Half-extents of a box centred on the origin: the object is destroyed once |x| exceeds
	/// DeadLimit.x or |y| exceeds DeadLimit.y, and Limit_Swich bounces 0.2 inside the same edges.
	/// </summary>
	public Vector2 DeadLimit;									// 스크린밖 모든 오브젝트 파괴범위
	float deadHeight_x;
	float deadHeight_y;			

	public int Skill_Damage;									// 스킬데미지
	/// <summary>
	/// Static, so one value is shared by every skill instance and applies to each one spawned while
	/// it is above zero.
	/// </summary>
	public static int Skill_Damage_Add;							// 배치된 스킬데미지 배가
	public float Skill_Speed;									// 스킬속도
	Transform Transform_This_Obj;								// 스킬 트렌스폼
	[HideInInspector]
	public Vector3 Target_Pos;									// 목표 포지션
	[HideInInspector]
	public Transform Target_Trans;								// 목표 트랜스폼
	[HideInInspector]
	public Transform Boss_GameObj;								// 보스 블럭오브젝트
	Vector3 Skill_MoveVector3;									// 스킬 무브 벡터값

	/// <summary>
	/// The target or floor speed for the Accelation, Resistance and ResistanceTwo curves.
	/// </summary>
	float Skill_Speed_Copy;										// 스킬속도 보존값
	/// <summary>
	/// The amount added or removed on each speed timer tick.
	/// </summary>
	float Skill_Speed_Plus;										// 스킬속도 계산용
	/// <summary>
	/// This value is reused: it is the step fraction for Accelation, the floor fraction for
	/// Resistance types, the upper bound for Random speed, and the direction-change period for
	/// Limit_Swich.
	/// </summary>
	public float Skill_LimitSpeed_Value;						// 스킬속도 Limit값
	public float Skill_Rotation_Value;							// 스킬 회전 회전값
	public float Skill_Guided_Value;							// 유도 값
	public float Skill_DestoryTime_Value;						// 프리팹 파괴 시간
	public int Skill_DestoryHp_Value;							// 스킬 내구도
	public float Skill_Impact_Value;							// 스킬 충격량
	public GameObject Create_Prefab;							// 스킬 생성 프리팹
	public Vector3 Create_Prefab_Vector3;						// 스킬 생성 프리팹 포지션
	GameObject Create_Prefab_Instantiate;						// 생성될 프리팹
	public Animator Boss_Skill_Ani;								// 스킬 애니매이션
	/// <summary>
	/// Base guidance strength that the Serve timers alternate around.
	/// </summary>
	float Chan_Val;												// 임시값
	/// <summary>
	/// Tracks which half of the guidance alternation comes next.
	/// </summary>
	bool Chan_Bool;												// 임시불값
	public SpriteRenderer This_Sprite;                          // 스킬 스프라이트 렌더러
	public Sprite[] Prefab_Sprite;								// 이미지 파일

	AudioSource AudioSound;                                     // 사운드 스트립
	public AudioClip Boss_Skill_Init_Sound;						// 스킬 발동시 사운드 설정값


	public delegate void SkillEvent ();
	/// <summary>
	/// Update invokes this once per frame, so each subscribed method runs every frame in the order
	/// it was added in Start.
	/// </summary>
	public event SkillEvent Skill_AddApply;						// 스킬 대리자
	// Use this for initialization
	void Start () {
		// PlayOneShot needs an AudioSource on the same object whenever a start sound is assigned.
		AudioSound = GetComponent<AudioSource>();
		if( Boss_Skill_Init_Sound != null) {
			AudioSound.PlayOneShot(Boss_Skill_Init_Sound);
		}
		// 초기화
		Skill_AddApply = null;
		// 데드라인설정
		deadHeight_x = DeadLimit.x;
		// Copied into private fields so Update and Limit_Swich read the bounds captured at spawn.
		deadHeight_y = DeadLimit.y;
		// 트렌스폼 값을 변수로 제작 getter
		Transform_This_Obj = gameObject.GetComponent <Transform> ();

		// 레벨 난이도 보정
		if (PlayManager.Stage_Level == "Easy") {
			// Easy halves damage and Normal scales it to 80%, with int truncation: 25 becomes 12
			// on Easy (12.5) and 20 on Normal. Hard leaves it unchanged.
			Skill_Damage = (int)(Skill_Damage * 0.5f);
		}
		else if (PlayManager.Stage_Level == "Normal") {
			Skill_Damage = (int)(Skill_Damage * 0.8f);
		}
		else if (PlayManager.Stage_Level == "Hard") {
		}

		// 데미지 보존
		if(Skill_Damage_Add > 0) {
			// Applied after the difficulty scaling, so 25 on Easy with a multiplier of 3 gives 12
			// * 3 = 36.
			Skill_Damage = Skill_Damage * Skill_Damage_Add;
		}

		// 목표물 설정
		if (Skill_TargetType == _Skill_Target.Player) {
			// Later steps read Target_Trans, including the Boss9_6, Boss34_4 and Boss23_5 set-up,
			// TargetRotate and all hit effects, so those configurations need the Player target
			// type.
			Target_Trans = GameObject.Find ("Player_Obj_Group").GetComponent <Transform> ();
		}
		else if (Skill_TargetType == _Skill_Target.None) {

		}


		// 무브 타입 변경
		if (Skill_MoveType == _Skill_Move.Base) {
			Skill_AddApply += Move_Base;
		}
		else if (Skill_MoveType == _Skill_Move.Diagonal) {
			// Normalised, so diagonal movement covers Skill_Speed units per second along the
			// down-left line, not sqrt(2) times that.
			Skill_MoveVector3 = new Vector3 (-1, -1, 0).normalized;
			Skill_AddApply += Move_Diagonal;
		}
		else if (Skill_MoveType == _Skill_Move.Rotation) {
			// Used as Euler angles that are added on top of the current rotation every frame, so a
			// larger Skill_Rotation_Value gives a faster spin.
			Skill_MoveVector3 = new Vector3 (0, 0, Skill_Rotation_Value);
			Skill_AddApply += Move_Rotation;
		}
		else if (Skill_MoveType == _Skill_Move.Guided_Trans) {
			// Local down is the reference axis that the guidance angle is measured from.
			Skill_MoveVector3 = new Vector3 (0, -1, 0);
			Skill_AddApply += Move_Guided_Trans;
			Chan_Val = Skill_Guided_Value;
			Chan_Bool = false;
			// After one second the guidance strength begins to alternate every 0.2 s.
			InvokeRepeating("Move_Guided_Trans_Serve", 1, 0.2f);
		}
		else if (Skill_MoveType == _Skill_Move.Stop) {
		}
		else if (Skill_MoveType == _Skill_Move.ZeroRotate) {
			Skill_AddApply += Move_ZeroRotate;
		}
		else if (Skill_MoveType == _Skill_Move.TargetRotate) {
			Skill_AddApply += Move_TargetRotate;
		}
		else if (Skill_MoveType == _Skill_Move.Guided_Pos) {
			Skill_MoveVector3 = new Vector3 (0, -1, 0);
			Skill_AddApply += Move_Guided_Pos;
			Chan_Val = Skill_Guided_Value;
			Chan_Bool = false;
			InvokeRepeating("Move_Guided_Pos_Serve", 1, 0.2f);
		}
		else if (Skill_MoveType == _Skill_Move.Limit_Swich) {
			Skill_AddApply += Limit_Swich;
			// Picks a new random direction at once and then every Skill_LimitSpeed_Value seconds.
			InvokeRepeating("Limit_Swich_2", 0, Skill_LimitSpeed_Value);
		}

		// 스피드 타입
		if (Skill_SpeedType == _Skill_Speed.Base) {
		}
		// 점차 증가하는 스피드
		else if (Skill_SpeedType == _Skill_Speed.Accelation) {
			// Example: speed 5 with limit 0 gives a step of 0.05. The speed starts at 0.05 and
			// climbs by 0.05 per tick until it reaches 5.
			Skill_Speed_Copy = Skill_Speed;
			if (Skill_LimitSpeed_Value == 0.0f) {
				Skill_Speed_Plus = Skill_Speed * 0.01f;
			}
			else if (Skill_LimitSpeed_Value != 0.0f) {
				// A non-zero limit sets the step as a fraction of full speed, so 0.1 with speed 5
				// climbs by 0.5 per tick.
				Skill_Speed_Plus = Skill_Speed * Skill_LimitSpeed_Value;
			}
			Skill_Speed = 0.01f * Skill_Speed;
			InvokeRepeating ("Speed_Accel", 0.1f, 0.01f);
		}
		// 점차 감소하는 스피드
		else if (Skill_SpeedType == _Skill_Speed.Resistance) {
			// Example: speed 10 with limit 0.5 gives a floor of 5 and a step of 1, so the speed
			// falls 10, 9, ... 5 and then holds.
			Skill_Speed_Copy = Skill_Speed * Skill_LimitSpeed_Value;
			Skill_Speed_Plus = Skill_Speed * 0.1f;
			InvokeRepeating ("Speed_Resis", 0, 0.01f);
		}

		// 점차 0에 도달하는 스피드
		else if (Skill_SpeedType == _Skill_Speed.Zero) {
			// One percent per tick, so from speed 4 the speed drops by 0.04 per tick until it
			// reaches zero.
			Skill_Speed_Plus = Skill_Speed * 0.01f;
			InvokeRepeating ("Speed_Zero", 0.1f, 0.01f);
		}

		// 점차 감소하는 스피드
		else if (Skill_SpeedType == _Skill_Speed.ResistanceTwo) {
			// Like Resistance but with a step of 1% instead of 10%, so the speed falls ten times
			// more slowly.
			Skill_Speed_Copy = Skill_Speed * Skill_LimitSpeed_Value;
			Skill_Speed_Plus = Skill_Speed * 0.01f;
			InvokeRepeating ("Speed_ResisTwo", 0, 0.01f);
		}
		else if (Skill_SpeedType == _Skill_Speed.Random) {
			// The float overload returns a value between Skill_Speed and Skill_LimitSpeed_Value.
			Skill_Speed = Random.Range(Skill_Speed, Skill_LimitSpeed_Value);
		}
		// 스킬 삭제
		if (Skill_DestroyType == _Skill_Destory.Base) {
			Tag_On = "Base";
		}
		// 일정 시간이 지나면 삭제
		else if (Skill_DestroyType == _Skill_Destory.Nothing_Time) {
			Tag_On = "None";
			// Nothing_Time is never removed by a hit; only the timer or the screen bounds end it.
			StartCoroutine (Destory_Time (Skill_DestoryTime_Value));
		}
		// 일정 시간과 충돌시 삭제
		else if (Skill_DestroyType == _Skill_Destory.Base_Time) {
			Tag_On = "Base";
			StartCoroutine (Destory_Time (Skill_DestoryTime_Value));				
		}
		// 다른 특정 트렌스폼과 동일 시
		else if (Skill_DestroyType == _Skill_Destory.Trans_Point) {
			Tag_On = "None";
			Skill_AddApply += Destory_Trans_Point;
		}						
		else if (Skill_DestroyType == _Skill_Destory.Player_Crash) {
			Tag_On = "Player_Crash";
		}
		else if (Skill_DestroyType == _Skill_Destory.Stay) {
			Tag_On = "Stay";
			// Stay damage is scaled by the player's defence here, once at spawn, because
			// Stay_Damage_Method applies it without further reduction. Example: 50 with
			// Player_Defense 0.8 gives 40, and Eunuch 10 then removes 4, leaving 36.
			Skill_Damage = (int)(Skill_Damage * Player_Hpbar_Script.Player_Defense);
			Skill_Damage = Skill_Damage - (int)(Skill_Damage * Player_Hpbar_Script.Eunuch * 0.01f);
			if (Skill_Damage <= 1) {
				Skill_Damage = 1;
			}
			// 일정 시간 프리팹 소멸
			if(Skill_DestoryTime_Value != 0) {
				StartCoroutine (Destory_Time (Skill_DestoryTime_Value));
			}
		}		
		else if (Skill_DestroyType == _Skill_Destory.Player_Crash_Time) {
			Tag_On = "Player_Crash";
			// 일정 시간 프리팹 소멸
			if(Skill_DestoryTime_Value != 0) {
				StartCoroutine (Destory_Time (Skill_DestoryTime_Value));
			}
		}
		else if (Skill_DestroyType == _Skill_Destory.Prefab_Crash_Time) {
			Tag_On = "Prefab_Crash";
			// 일정 시간 프리팹 소멸
			if(Skill_DestoryTime_Value != 0) {
				StartCoroutine (Destory_Time (Skill_DestoryTime_Value));
			}
		}
		else if (Skill_DestroyType == _Skill_Destory.Nothing_Ran_Time) {
			Tag_On = "None";
			// Skill_Impact_Value acts as the lower bound here and Skill_DestoryTime_Value as the
			// upper bound, and the drawn value is written back.
			float Temp_SkillDesttoryTime = Random.Range(Skill_Impact_Value, Skill_DestoryTime_Value);
			Skill_DestoryTime_Value = Temp_SkillDesttoryTime;
			StartCoroutine (Destory_Time (Temp_SkillDesttoryTime));
		}
		else if (Skill_DestroyType == _Skill_Destory.Pos_Point) {
			Tag_On = "None";
			Skill_AddApply += Destory_Pos_Point;
		}
		
	// 스킬 생성
		if (SKill_CreateType == _Skill_Create.None) {
		}
		else if (SKill_CreateType == _Skill_Create.Base) {

		}
		else if (SKill_CreateType == _Skill_Create.Boss6_3) {
			// The partner projectile appears after 1.2 s; Boss6_3_Method does nothing until it
			// exists.
			StartCoroutine (Ieum_Boss6_3 (1.2f));
			Skill_AddApply += Boss6_3_Method;

		}
		else if (SKill_CreateType == _Skill_Create.Boss6_5) {
			InvokeRepeating ("Boss6_5_Method", 0.05f, 0.1f);
		}
		else if (SKill_CreateType == _Skill_Create.Boss7_2) {
			// The lifetime is drawn from 3 to 6 seconds, and the ring burst is timed 0.1 s before
			// the self-destruct so it fires while the object still exists.
			Skill_DestoryTime_Value = Random.Range (3f, 6f);
			StartCoroutine (Ieum_Boss7_2 (Skill_DestoryTime_Value - 0.1f));
			StartCoroutine (Destory_Time (Skill_DestoryTime_Value));
		}
		else if (SKill_CreateType == _Skill_Create.Boss9_6) {
			// Needs Target_Trans to be the player group so the child collider can be found for
			// Stay_Damage_Method.
			Tagged_Obj = Target_Trans.FindChild ("Player_Colider").gameObject;
			Boss_GameObj.GetComponent <Enemy_Hpbar_Script> ().Potion_Text_Value = "5";
			// Every 3 seconds the boss heals 5, the player takes stay damage, and a Create_Prefab
			// copy is spawned; the spawn timer starts at 0.5 s and the others at 1 s.
			InvokeRepeating ("Boss9_6_Method", 1, 3f);
			InvokeRepeating ("Stay_Damage_Method", 1, 3f);
			InvokeRepeating ("Boss6_5_Method", 0.5f, 3f);
		}
		else if (SKill_CreateType == _Skill_Create.Boss11_4) {
			StartCoroutine (Ieum_Boss11_4 (Skill_DestoryTime_Value - 0.1f));
		}
		else if (SKill_CreateType == _Skill_Create.Boss14_2) {
			StartCoroutine (Ieum_Boss7_2 (Skill_DestoryTime_Value - 0.1f));
			StartCoroutine (Destory_Time (Skill_DestoryTime_Value));
		}
		else if (SKill_CreateType == _Skill_Create.Boss14_4) {
			// This runs after the destroy-type block, so it overrides Tag_On and makes the skill
			// heal an enemy on contact instead of hitting the player.
			Tag_On = "Boss";
			Target_Trans = GameObject.Find ("Boss_Colider").GetComponent <Transform> ();
		}
		else if (SKill_CreateType == _Skill_Create.Boss15_4) {
			StartCoroutine (Ieum_Boss15_4 (Skill_DestoryTime_Value - 0.1f));
		}
		else if (SKill_CreateType == _Skill_Create.Boss22_3) {
			InvokeRepeating ("Boss6_5_Method", 0.05f, Skill_Impact_Value);
		}
		else if(SKill_CreateType == _Skill_Create.Boss23_5) {
			// Halves the player's trap move speed; the Boss23_5 branch in OnTriggerEnter sets it
			// back to 1 when this skill's durability runs out.
			Target_Trans.GetComponent <Entire_Player_Move>().TrapMove_Speed = 0.5f;
		}
		else if(SKill_CreateType == _Skill_Create.Boss29_5) {
			StartCoroutine (Ieum_Boss29_5 (Skill_DestoryTime_Value - 0.1f));
		}
		else if(SKill_CreateType == _Skill_Create.Boss29_3) {
			StartCoroutine (Ieum_Boss29_3 (Skill_DestoryTime_Value - 0.01f));
		}
		else if(SKill_CreateType == _Skill_Create.Boss30_1) {
			StartCoroutine (Ieum_Boss30_1 (Skill_DestoryTime_Value - 0.01f));
		}
		else if(SKill_CreateType == _Skill_Create.Boss32_4) {
			// Spawns its burst and destroys itself in the same call, inside Start.
			Method_Boss32_4 ();
		}
		else if(SKill_CreateType == _Skill_Create.Boss33_1) {
			StartCoroutine (Ieum_Boss33_1 (Skill_DestoryTime_Value - 0.1f));
		}
		else if(SKill_CreateType == _Skill_Create.Boss34_4) {
			Tagged_Obj = Target_Trans.FindChild ("Player_Colider").gameObject;
			// The potion text shows the per-second heal, which equals the already-scaled
			// Skill_Damage.
			Boss_GameObj.GetComponent <Enemy_Hpbar_Script> ().Potion_Text_Value = Skill_Damage.ToString();
			InvokeRepeating ("Boss34_4_Method", 1f, 1);
			InvokeRepeating ("Stay_Damage_Method", 1f, 1);
		}
		else if(SKill_CreateType == _Skill_Create.Boss38_1) {
			// Skill_Impact_Value is used as the spawn interval here.
			InvokeRepeating ("Boss38_1_Method", 0.05f, Skill_Impact_Value);
		}
		
		// 스킬 사진 설정
		if(SKill_Sprite == _Skill_Sprite.Random) {
			// The int overload excludes the max, so every array index can be chosen.
			This_Sprite.sprite = Prefab_Sprite [Random.Range (0, Prefab_Sprite.Length)];
		}			
	}

	// 프레임 설정
	void Update () {
		// 화면 밖이면 삭제
		if (Transform_This_Obj.position.x > deadHeight_x || Transform_This_Obj.position.x < -deadHeight_x || Transform_This_Obj.position.y > deadHeight_y || Transform_This_Obj.position.y < -deadHeight_y) {
			// Destroy is deferred to the end of the frame, so the handlers below still run once
			// this frame.
			Destroy (gameObject);
		}

		// The null check covers Stop and other set-ups that subscribe nothing.
		if (Skill_AddApply != null) {
			Skill_AddApply ();			
		}
	}

	// 프리팹 생성시 무브 설정

	void Move_Base () {
		// Translate works in local space, so "down" follows the object's current rotation.
		Transform_This_Obj.Translate (Vector3.down * Skill_Speed * Time.deltaTime);
	}
	void Move_Diagonal () {
		Transform_This_Obj.Translate (Skill_MoveVector3 * Skill_Speed * Time.deltaTime);
	}
	void Move_Rotation () {
		Transform_This_Obj.Translate (Vector3.down * Skill_Speed * Time.deltaTime);
		Quaternion Skill_Dir_Qua = Quaternion.identity;
		Skill_Dir_Qua.eulerAngles = Skill_MoveVector3;
		// Slerps toward current rotation times the fixed Euler step at rate deltaTime, giving a
		// steady turn while moving along local down.
		Transform_This_Obj.rotation = Quaternion.Slerp (Transform_This_Obj.rotation, Skill_Dir_Qua * Transform_This_Obj.localRotation, Time.deltaTime * 1f);
	}
	void Move_ZeroRotate () {
		// Orbits the world origin at Skill_Speed degrees per second.
		transform.RotateAround(Vector3.zero, Vector3.back, Skill_Speed * Time.deltaTime);
	}
	void Move_TargetRotate () {
		// Orbits the target's position at Skill_Speed degrees per second.
		transform.RotateAround(Target_Trans.transform.position, Vector3.back, Skill_Speed * Time.deltaTime);
	}

	// 오브젝트 유도 화살식
	void Move_Guided_Trans () {
		if (Target_Trans != null) {
			// Vector3.Angle returns 0 to 180 degrees, so the x test mirrors the angle for targets
			// on the left. For a target directly right the angle is 90, which rotates local down
			// to +x; for one directly left it becomes 270, which turns local down to -x.
			Vector3 Toward_Trans = (Target_Trans.position - Transform_This_Obj.position).normalized;
			float angle_Trans = Vector3.Angle (Skill_MoveVector3, Toward_Trans);
			if (Target_Trans.position.x < Transform_This_Obj.position.x) {
				angle_Trans = 360f - angle_Trans;
			}
			Quaternion Target_Trans_Qua = Quaternion.identity;
			Target_Trans_Qua.eulerAngles = new Vector3 (0, 0, angle_Trans);
			// Turns toward the aim gradually, at a rate of Skill_Guided_Value per second, then
			// moves along the new local down.
			Transform_This_Obj.rotation = Quaternion.Slerp (Transform_This_Obj.rotation, Target_Trans_Qua, Time.deltaTime * Skill_Guided_Value);
			Transform_This_Obj.Translate (Vector3.down * Skill_Speed * Time.deltaTime);
		}
	}
	void Move_Guided_Trans_Serve () {
		// 유도값 교대 변경
		if (Chan_Bool == false) {
			// Example: a base of 2 alternates 2.6, 2, 2.6 every 0.2 s, so the turning rate pulses.
			Skill_Guided_Value = Chan_Val * 1.3f;
			Chan_Bool = true;
		}
		else if (Chan_Bool == true) {
			Skill_Guided_Value = Chan_Val;
			Chan_Bool = false;
		}
	}
	// 오브젝트 유도 탄환식
	void Move_Guided_Pos () {
		// A zero Target_Pos is treated as unset, so the projectile neither turns nor moves until a
		// non-zero position is given.
		if (Target_Pos != Vector3.zero) {
			Vector3 Toward_Trans = (Target_Pos - Transform_This_Obj.position).normalized;
			// Same angle method as Move_Guided_Trans, but aimed at a fixed point instead of a
			// moving transform.
			float angle_Trans = Vector3.Angle (Skill_MoveVector3, Toward_Trans);
			if (Target_Pos.x < Transform_This_Obj.position.x) {
				angle_Trans = 360f - angle_Trans;
			}
			Quaternion Target_Trans_Qua = Quaternion.identity;
			Target_Trans_Qua.eulerAngles = new Vector3 (0, 0, angle_Trans);
			Transform_This_Obj.rotation = Quaternion.Slerp (Transform_This_Obj.rotation, Target_Trans_Qua, Time.deltaTime * Skill_Guided_Value);
			Transform_This_Obj.Translate (Vector3.down * Skill_Speed * Time.deltaTime);
		}
	}
	void Move_Guided_Pos_Serve () {
		// 유도값 교대 변경
		if (Chan_Bool == false) {
			Skill_Guided_Value = Chan_Val * 1.3f;
			Chan_Bool = true;
		}
		else if (Chan_Bool == true) {
			Skill_Guided_Value = Chan_Val;
			Chan_Bool = false;
		}
	}

	// 스피드 타입
	void Speed_Accel () {
		// Once the speed passes the target on the last step, it is clamped back to the target; an
		// exact match leaves it unchanged.
		if (Skill_Speed_Copy > Skill_Speed) {
			Skill_Speed += Skill_Speed_Plus;
		}
		else if (Skill_Speed_Copy < Skill_Speed) {
			Skill_Speed = Skill_Speed_Copy;
		}
		 
	}
	void Speed_Resis () {
		// Steps down until it passes below the floor and then snaps up to it.
		if (Skill_Speed_Copy < Skill_Speed) {
			Skill_Speed -= Skill_Speed_Plus;
		}
		else if (Skill_Speed_Copy > Skill_Speed) {
			Skill_Speed = Skill_Speed_Copy;
		}

	}
	void Speed_Zero () {
		// The speed can dip slightly below zero on the last step; the next tick then sets it to
		// exactly 0.
		if (0 < Skill_Speed) {
			Skill_Speed -= Skill_Speed_Plus;
		}
		else if (Skill_Speed_Plus > Skill_Speed) {
			Skill_Speed = 0;
		}
		 
	}
	void Speed_ResisTwo () {
		if (Skill_Speed_Copy < Skill_Speed) {
			Skill_Speed -= Skill_Speed_Plus;
		}
		else if (Skill_Speed_Copy > Skill_Speed) {
			Skill_Speed = Skill_Speed_Copy;
		}
	}
	// 특정 방향 정해진 공간에서 튕김
	void Limit_Swich () {
		// Flipping the speed sign reverses travel along the current direction, bouncing off within
		// 0.2 of the dead-limit box.
		Transform_This_Obj.Translate (Skill_MoveVector3 * Skill_Speed * Time.deltaTime);
		if (Transform_This_Obj.position.x + 0.2f > deadHeight_x || Transform_This_Obj.position.y + 0.2f > deadHeight_y) {
			Skill_Speed *= -1;
		}
		else if (Transform_This_Obj.position.x - 0.2f < -deadHeight_x || Transform_This_Obj.position.y - 0.2f < -deadHeight_y) {
			Skill_Speed *= -1;
		}
	}
	void Limit_Swich_2 () {
		// The float Range is inclusive of both ends, so each component lies in -1 to 1.1; the
		// vector is not normalised, so speed varies with its length.
		Skill_MoveVector3 = new Vector3(Random.Range(-1f, 1.1f), Random.Range(-1f, 1.1f), 0f);
	}

	// 스킬 생성 타입

	IEnumerator Ieum_Boss6_3 (float Temp_Time) {
		yield return new WaitForSeconds (Temp_Time);
		// The reference is kept so Boss6_3_Method can compare positions.
		Create_Prefab_Instantiate = Instantiate (Create_Prefab, Transform_This_Obj.position + Create_Prefab_Vector3, Quaternion.identity) as GameObject;
	}

	void Boss6_3_Method () {
		if (Create_Prefab_Instantiate != null) {
			// When the partner falls below this object's height, both are removed with their
			// destroy effects.
			if(Create_Prefab_Instantiate.transform.position.y < Transform_This_Obj.position.y) {
				Create_Prefab_Instantiate.GetComponent <Boss_SkillPrefab_Script>().Destroy_Method ();
				Destroy_Method ();
			}
		}
	}


	void Boss6_5_Method () {
		if (Create_Prefab != null) {			
			// Spawns with the same rotation as this object, so copies travel the way it faces.
			Create_Prefab_Instantiate = Instantiate (Create_Prefab, Transform_This_Obj.position + Create_Prefab_Vector3, Transform_This_Obj.rotation) as GameObject;
		}
	}

	IEnumerator Ieum_Boss7_2 (float Temp_Time) {
		yield return new WaitForSeconds (Temp_Time);
		Quaternion View_Dir_Qua = Quaternion.identity;
		// The angle is set before the increment, so 12 copies spawn at 0, 30, ... 330 degrees.
		for (int Temp_i = 0; Temp_i < 360;) {
			View_Dir_Qua.eulerAngles = new Vector3 (0, 0, Temp_i);	
			Temp_i += 30;
			Create_Prefab_Instantiate = Instantiate (Create_Prefab, Transform_This_Obj.position + Create_Prefab_Vector3, View_Dir_Qua) as GameObject;
		}
	}


	void Boss9_6_Method () {
		// Heals only while the boss's capsule collider is enabled.
		if(Boss_GameObj.GetComponent <CapsuleCollider> ().enabled) {
			Boss_GameObj.GetComponent <Enemy_Hpbar_Script>().Health_CurrentVal += 5;
			Boss_GameObj.GetComponent <Enemy_Hpbar_Script> ().Effect_Text_Create ("Potion");
		}
	}
	IEnumerator Ieum_Boss11_4 (float Temp_Time) {
		yield return new WaitForSeconds (Temp_Time);
		Create_Prefab_Instantiate = Instantiate (Create_Prefab, Transform_This_Obj.position, Quaternion.identity) as GameObject;
		// The spawned prefab's child auto-look component is pointed at the object named
		// "Player_Colider".
		Create_Prefab_Instantiate.transform.FindChild ("Boss_Colider").GetComponent <Entire_AutoLook>().Target_Pos = GameObject.Find ("Player_Colider").transform;
	}
	IEnumerator Ieum_Boss15_4 (float Temp_Time) {
		yield return new WaitForSeconds (Temp_Time);
		// Four copies at the diagonals; only the last reference is kept in the field.
		Create_Prefab_Instantiate = Instantiate (Create_Prefab, Transform_This_Obj.position + Create_Prefab_Vector3, Quaternion.Euler (0, 0, 45)) as GameObject;
		Create_Prefab_Instantiate = Instantiate (Create_Prefab, Transform_This_Obj.position + Create_Prefab_Vector3, Quaternion.Euler (0, 0, 135)) as GameObject;
		Create_Prefab_Instantiate = Instantiate (Create_Prefab, Transform_This_Obj.position + Create_Prefab_Vector3, Quaternion.Euler (0, 0, 225)) as GameObject;
		Create_Prefab_Instantiate = Instantiate (Create_Prefab, Transform_This_Obj.position + Create_Prefab_Vector3, Quaternion.Euler (0, 0, 315)) as GameObject;
	}


	IEnumerator Ieum_Boss29_5 (float Temp_Time) {
		yield return new WaitForSeconds (Temp_Time);
		if (Create_Prefab != null) {			
			// Spawns at the target's position, not at this object's, and then removes this object
			// without its destroy effect.
			Instantiate (Create_Prefab, Target_Trans.transform.position + Create_Prefab_Vector3, Transform_This_Obj.rotation);
		}
		Destroy (gameObject);
	}
	IEnumerator Ieum_Boss29_3 (float Temp_Time) {
		yield return new WaitForSeconds (Temp_Time);
		if (Create_Prefab != null) {			
			Instantiate (Create_Prefab, Transform_This_Obj.transform.position + Create_Prefab_Vector3, Transform_This_Obj.rotation);
		}
	}
	IEnumerator Ieum_Boss30_1 (float Temp_Time) {
		yield return new WaitForSeconds (Temp_Time);
		Quaternion View_Dir_Qua = Quaternion.identity;
		// Each step is a random 10 to one less than Skill_Impact_Value degrees. With 40 the steps
		// run 10 to 39, giving about 10 to 36 copies around the circle.
		for (int Temp_i = 0; Temp_i < 360;) {
			View_Dir_Qua.eulerAngles = new Vector3 (0, 0, Temp_i);	
			Temp_i += Random.Range (10, (int)Skill_Impact_Value);
			Create_Prefab_Instantiate = Instantiate (Create_Prefab, Transform_This_Obj.position + Create_Prefab_Vector3, View_Dir_Qua) as GameObject;
		}
		Destroy (gameObject);
	}

	void Method_Boss32_4 () {
		Quaternion View_Dir_Qua = Quaternion.identity;
		// Same random ring as Ieum_Boss30_1 but immediate, with no wait.
		for (int Temp_i = 0; Temp_i < 360;) {
			View_Dir_Qua.eulerAngles = new Vector3 (0, 0, Temp_i);	
			Temp_i += Random.Range (10, (int)Skill_Impact_Value);
			Create_Prefab_Instantiate = Instantiate (Create_Prefab, Transform_This_Obj.position + Create_Prefab_Vector3, View_Dir_Qua) as GameObject;
		}
		Destroy (gameObject);
	}

	IEnumerator Ieum_Boss33_1 (float Temp_Time) {
		yield return new WaitForSeconds (Temp_Time);
		if (Create_Prefab != null) {
			Quaternion Skill_Dir_Qua = Quaternion.identity;
			// Three copies with independent random angles, each relative to this object's
			// rotation.
			Skill_Dir_Qua.eulerAngles = new Vector3 (0, 0, Random.Range(0, 360));
			Instantiate (Create_Prefab, Transform_This_Obj.position + Create_Prefab_Vector3, Transform_This_Obj.rotation * Skill_Dir_Qua);
			Skill_Dir_Qua.eulerAngles = new Vector3 (0, 0, Random.Range(0, 360));
			Instantiate (Create_Prefab, Transform_This_Obj.position + Create_Prefab_Vector3, Transform_This_Obj.rotation * Skill_Dir_Qua);
			Skill_Dir_Qua.eulerAngles = new Vector3 (0, 0, Random.Range(0, 360));
			Instantiate (Create_Prefab, Transform_This_Obj.position + Create_Prefab_Vector3, Transform_This_Obj.rotation * Skill_Dir_Qua);
		}
	}


	void Boss34_4_Method () {
		if(Boss_GameObj.GetComponent <CapsuleCollider> ().enabled) {
			// Heals the boss by the scaled Skill_Damage once a second while its collider is
			// enabled.
			Boss_GameObj.GetComponent <Enemy_Hpbar_Script>().Health_CurrentVal += Skill_Damage;
		}
	}

	void Boss38_1_Method () {
		Quaternion View_Dir_Qua = Quaternion.identity;
		// One copy per call in a random direction; the call interval is Skill_Impact_Value.
		View_Dir_Qua.eulerAngles = new Vector3 (0, 0, Random.Range (0, 360));
		Create_Prefab_Instantiate = Instantiate (Create_Prefab, Transform_This_Obj.position + Create_Prefab_Vector3, View_Dir_Qua) as GameObject;
	}

	// 삭제될 때의 이펙트 생성
	public void Destroy_Method () {
		if (SkillDestory_Prefab != null) {
			Instantiate (SkillDestory_Prefab, Transform_This_Obj.position, Transform_This_Obj.rotation);
		}
		// Stops every InvokeRepeating timer on this component before removal, so none fire in the
		// frame before the object is gone.
		CancelInvoke ();
		Destroy (gameObject);
	}

	IEnumerator Destory_Time (float Temp_Time) {
		yield return new WaitForSeconds (Temp_Time);
		// Same clean-up as Destroy_Method, run after the lifetime has elapsed.
		if (SkillDestory_Prefab != null) {
			Instantiate (SkillDestory_Prefab, Transform_This_Obj.position, Transform_This_Obj.rotation);
		}
		CancelInvoke ();
		Destroy (gameObject);
	}

	void Destory_Trans_Point () {
		// A squared distance under 0.1 means the skill is within about 0.32 units of the target
		// transform.
		if ((Target_Trans.position - Transform_This_Obj.position).sqrMagnitude < 0.1f) {
			if (Create_Prefab != null) {			
				Create_Prefab_Instantiate = Instantiate (Create_Prefab, Target_Trans.transform.position + Create_Prefab_Vector3, Quaternion.identity) as GameObject;
			}
			Destroy_Method ();
		}
	}
	void Destory_Pos_Point () {
		// The tighter threshold of 0.01 squared means a distance under 0.1 units.
		if ((Target_Pos - Transform_This_Obj.position).sqrMagnitude < 0.01f) {
			if (Create_Prefab != null) {			
				Create_Prefab_Instantiate = Instantiate (Create_Prefab, Target_Pos + Create_Prefab_Vector3, Transform_This_Obj.rotation) as GameObject;
			}
			Destroy_Method ();
		}
	}

	void OnTriggerEnter (Collider other) {			
		if (other.gameObject.tag == "Player_Tag" && Tag_On == "Base") {
			Tagged_Obj = other.gameObject;
			// 회피 적중 판별식
			System.Random rnd = new System.Random ();
			// The roll is 0 to 10000 inclusive. A hit needs Chance_rabbit <= roll, so with
			// Chance_rabbit 2500 hits come on 7501 of the 10001 values, about 75%.
			int AvoidTest = rnd.Next (0, 10001);

			// 적중시 데미지 계산
			if (Player_Hpbar_Script.Chance_rabbit <= AvoidTest && Player_Hpbar_Script.Opponent_fathom_bool == false) {
				// The 0.9 to 1.2 variance is written back into Skill_Damage, so each later read in
				// this call uses the rolled value.
				Random_Damage = Random.Range (0.9f, 1.2f);
				Random_Damage *= Skill_Damage;
				Skill_Damage = (int)Random_Damage;


				
				// The barrier absorbs damage only when barrier is left, Tocuh_KeyIn is 0 and
				// Barrier_Bool is true; the defence factor is not applied here, only the Eunuch
				// percentage, Immunity and a floor of 1.
				if (Tagged_Obj.GetComponent <Player_Hpbar_Script> ().Barrier_CurrentVal > 0 && Entire_Player_Move.Tocuh_KeyIn == 0 && Tagged_Obj.GetComponent <Player_Hpbar_Script> ().Barrier_Bool == true) {
					Skill_Damage = Skill_Damage - (int)(Skill_Damage * Player_Hpbar_Script.Eunuch * 0.01f);
					Skill_Damage -= Player_Hpbar_Script.Immunity;
					if (Skill_Damage <= 1) {
						Skill_Damage = 1;
					}
					Tagged_Obj.GetComponent <Player_Hpbar_Script> ().Barrier_CurrentVal -= Skill_Damage;
					Tagged_Obj.GetComponent <Player_Hpbar_Script> ().Damage_Text_Value = Skill_Damage.ToString();
					Tagged_Obj.GetComponent <Player_Hpbar_Script> ().Effect_Text_Create ("Barrier");

					// 보호막 히트 오브젝트 생성
					if (PlayerHit_Barrier_Prefab != null) {
						Instantiate (PlayerHit_Barrier_Prefab, Transform_This_Obj.position + (Transform_This_Obj.localRotation * Barrier_HitImpact_Move), Transform_This_Obj.rotation);
					}
				}
				else if (Tagged_Obj.GetComponent <Player_Hpbar_Script> ().Barrier_CurrentVal > 0 && Tagged_Obj.GetComponent <Player_Hpbar_Script> ().Barrier_Bool == false) {
					// The barrier has charge but is switched off, so damage goes to health as
					// below, with the full defence chain.
					if (SKill_ImpactType == _Skill_ImpactLink.Stun) {
						Target_Trans.GetComponent <Entire_Player_Move> ().Stun_Method (Skill_Impact_Value);
						// 스킬이펙트 생성
						if (Create_Prefab != null) {
							Create_Prefab_Instantiate = Instantiate (Create_Prefab, Target_Trans.transform.position + Create_Prefab_Vector3, Target_Trans.transform.rotation) as GameObject;
							Create_Prefab_Instantiate.GetComponent <Boss_SkillEffect_Script> ().Target_Trans = Tagged_Obj.transform;
							Create_Prefab_Instantiate.GetComponent <Boss_SkillEffect_Script> ().Sustainment_Time = Skill_Impact_Value;
							Tagged_Obj.GetComponent <Player_Hpbar_Script> ().Extra_Damage_Prefab_Instantiate = Create_Prefab_Instantiate;
						}
					}
					// Example: 100 rolled at 1.1 is 110; defence 0.8 gives 88; Eunuch 10 removes
					// 8, giving 80; Immunity 5 leaves 75 taken from health.
					Skill_Damage = (int)(Skill_Damage * Player_Hpbar_Script.Player_Defense);
					Skill_Damage = Skill_Damage - (int)(Skill_Damage * Player_Hpbar_Script.Eunuch * 0.01f);
					Skill_Damage -= Player_Hpbar_Script.Immunity;
					if (Skill_Damage <= 1) {
						Skill_Damage = 1;
					}

					Tagged_Obj.GetComponent <Player_Hpbar_Script> ().Health_CurrentVal -= Skill_Damage;
					Tagged_Obj.GetComponent <Player_Hpbar_Script> ().Damage_Text_Value = Skill_Damage.ToString();
					Tagged_Obj.GetComponent <Player_Hpbar_Script> ().Effect_Text_Create ("Damage");
					// The int overload picks index 0, 1 or 2, so PlayerHit_Healt_Prfeab needs at
					// least three entries.
					int Tagged_Random = Random.Range (0, 3);
					if (PlayerHit_Healt_Prfeab [Tagged_Random] != null) {
						Instantiate (PlayerHit_Healt_Prfeab [Tagged_Random], Transform_This_Obj.position + (Transform_This_Obj.localRotation * Player_HitImpact_Move), Transform_This_Obj.rotation);
					}
				}
				else {
					// 직접피격시 스킬실행
					if (SKill_ImpactType == _Skill_ImpactLink.Stun) {
						Target_Trans.GetComponent <Entire_Player_Move> ().Stun_Method (Skill_Impact_Value);
						// 스킬이펙트 생성
						if (Create_Prefab != null) {
							Create_Prefab_Instantiate = Instantiate (Create_Prefab, Target_Trans.transform.position + Create_Prefab_Vector3, Target_Trans.transform.rotation) as GameObject;
							Create_Prefab_Instantiate.GetComponent <Boss_SkillEffect_Script> ().Target_Trans = Tagged_Obj.transform;
							Create_Prefab_Instantiate.GetComponent <Boss_SkillEffect_Script> ().Sustainment_Time = Skill_Impact_Value;
							Tagged_Obj.GetComponent <Player_Hpbar_Script> ().Extra_Damage_Prefab_Instantiate = Create_Prefab_Instantiate;
						}
					}
					Skill_Damage = (int)(Skill_Damage * Player_Hpbar_Script.Player_Defense);
					Skill_Damage = Skill_Damage - (int)(Skill_Damage * Player_Hpbar_Script.Eunuch * 0.01f);
					Skill_Damage -= Player_Hpbar_Script.Immunity;
					if (Skill_Damage <= 1) {
						Skill_Damage = 1;
					}
					Tagged_Obj.GetComponent <Player_Hpbar_Script> ().Health_CurrentVal -= Skill_Damage;
					Tagged_Obj.GetComponent <Player_Hpbar_Script> ().Damage_Text_Value = Skill_Damage.ToString();
					Tagged_Obj.GetComponent <Player_Hpbar_Script> ().Effect_Text_Create ("Damage");
					int Tagged_Random = Random.Range (0, 3);
					if (PlayerHit_Healt_Prfeab [Tagged_Random] != null) {
						Instantiate (PlayerHit_Healt_Prfeab [Tagged_Random], Transform_This_Obj.position + (Transform_This_Obj.localRotation * Player_HitImpact_Move), Transform_This_Obj.rotation);
					}
				}
				
				if (Skill_DestroyType != _Skill_Destory.Stay) {
					// Destroy is deferred, so the impact handling below still runs in this call;
					// only Stay skills survive the hit.
					Destroy (gameObject);
				}
				// 직접피격시 스킬실행
				if (SKill_ImpactType == _Skill_ImpactLink.Slow) {
					Target_Trans.GetComponent <Entire_Player_Move> ().Slow_Method (Skill_Impact_Value);
					// 스킬이펙트 생성
					if (Create_Prefab != null) {
						Create_Prefab_Instantiate = Instantiate (Create_Prefab, Target_Trans.transform.position + Create_Prefab_Vector3, Target_Trans.transform.rotation) as GameObject;
						Create_Prefab_Instantiate.GetComponent <Boss_SkillEffect_Script> ().Target_Trans = Tagged_Obj.transform;
						Create_Prefab_Instantiate.GetComponent <Boss_SkillEffect_Script> ().Sustainment_Time = Skill_Impact_Value;
						Tagged_Obj.GetComponent <Player_Hpbar_Script> ().Extra_Damage_Prefab_Instantiate = Create_Prefab_Instantiate;
					}
				} else if (SKill_ImpactType == _Skill_ImpactLink.Continue) {
					// Passes the final per-hit damage as the damage over time, for Continue_Method
					// to use over Skill_Impact_Value.
					Tagged_Obj.GetComponent <Player_Hpbar_Script> ().Extra_Damage = Skill_Damage;
					Tagged_Obj.GetComponent <Player_Hpbar_Script> ().Continue_Method (Skill_Impact_Value);
					// 스킬이펙트 생성
					if (Create_Prefab != null) {
						Create_Prefab_Instantiate = Instantiate (Create_Prefab, Target_Trans.transform.position + Create_Prefab_Vector3, Target_Trans.transform.rotation) as GameObject;
						Create_Prefab_Instantiate.GetComponent <Boss_SkillEffect_Script> ().Target_Trans = Tagged_Obj.transform;
						Create_Prefab_Instantiate.GetComponent <Boss_SkillEffect_Script> ().Sustainment_Time = Skill_Impact_Value;
						Tagged_Obj.GetComponent <Player_Hpbar_Script> ().Extra_Damage_Prefab_Instantiate = Create_Prefab_Instantiate;
					}
				} else if (SKill_ImpactType == _Skill_ImpactLink.Dark) {
					// 스킬이펙트 생성
					if (Create_Prefab != null) {
						// Create_Prefab_Vector3 is used as a world position here, not as an offset
						// from the player.
						Create_Prefab_Instantiate = Instantiate (Create_Prefab, Create_Prefab_Vector3, Quaternion.identity) as GameObject;

					}
				} else if (SKill_ImpactType == _Skill_ImpactLink.Curse) {
					Target_Trans.GetComponent <Entire_Player_Move> ().Curse_Method (Skill_Impact_Value);
					// 스킬이펙트 생성
					if (Create_Prefab != null) {
						Create_Prefab_Instantiate = Instantiate (Create_Prefab, Target_Trans.transform.position, Target_Trans.transform.rotation) as GameObject;
						Create_Prefab_Instantiate.GetComponent <Boss_SkillEffect_Script> ().Target_Trans = Tagged_Obj.transform;
						Create_Prefab_Instantiate.GetComponent <Boss_SkillEffect_Script> ().Sustainment_Time = Skill_Impact_Value;
						Tagged_Obj.GetComponent <Player_Hpbar_Script> ().Extra_Damage_Prefab_Instantiate = Create_Prefab_Instantiate;
					}
				} else if (SKill_ImpactType == _Skill_ImpactLink.FixSlow) {
					// Each hit cuts trap move speed by 10%, down to 0.2. From 1 that takes 16
					// hits, since 0.9^15 ≈ 0.206 and 0.9^16 ≈ 0.185 is raised to 0.2.
					Target_Trans.GetComponent <Entire_Player_Move> ().TrapMove_Speed *= 0.9f;
					if( Target_Trans.GetComponent <Entire_Player_Move> ().TrapMove_Speed < 0.2f) {
						Target_Trans.GetComponent <Entire_Player_Move> ().TrapMove_Speed = 0.2f;
					}
					// 스킬이펙트 생성
					if (Create_Prefab != null) {
						Create_Prefab_Instantiate = Instantiate (Create_Prefab, Target_Trans.transform.position, Target_Trans.transform.rotation) as GameObject;
						Create_Prefab_Instantiate.GetComponent <Boss_SkillEffect_Script> ().Move_Vector3 = new Vector3(Random.Range(-0.3f, 0.31f), Random.Range(-0.3f, 0.41f), 0f);
						Create_Prefab_Instantiate.GetComponent <Boss_SkillEffect_Script> ().Target_Trans = Tagged_Obj.transform;
						Create_Prefab_Instantiate.GetComponent <Boss_SkillEffect_Script> ().Sustainment_Time = 0;
					}
				}
				
			}
			else if (Player_Hpbar_Script.Chance_rabbit > AvoidTest || Player_Hpbar_Script.Opponent_fathom_bool == true) {
				// Hit and miss conditions are complements, so every Base contact with the player
				// takes exactly one branch.
				Tagged_Obj.GetComponent <Player_Hpbar_Script> ().Effect_Text_Create ("Miss");

				if (gameObject.tag == "Enemy_Common_Offset" || gameObject.tag == "Enemy_Uncommon_Offset" && Tag_On != "Stay") {
					// 몬스터 소멸시 이펙트 생성
					if (PlayerHit_Barrier_Prefab != null) {
						Instantiate (PlayerHit_Barrier_Prefab, Transform_This_Obj.position, Transform_This_Obj.rotation);
					}
					
					// 삭제
					Destroy (gameObject);					
				}
			}
		}
		else if (other.gameObject.tag == "Player_Tag" && Tag_On == "Stay") {
			if(Skill_DestroyType == _Skill_Destory.Stay) {
				Tagged_Obj = other.gameObject;
				// Damage begins at once and repeats every 0.2 s until OnTriggerExit or
				// Stay_Damage_Method cancels it.
				InvokeRepeating ("Stay_Damage_Method", 0f, 0.2f);		
			}			
		}
		// 플레이어가 충돌해야만 사라지는 스킬
		else if (other.gameObject.tag == "Player_Tag" && Tag_On == "Player_Crash") {
			if(Skill_DestroyType == _Skill_Destory.Player_Crash ||Skill_DestroyType == _Skill_Destory.Player_Crash_Time) {
				// Boss22_5 changes on first contact: slower, guidance retuned so the Serve
				// alternation uses the new base, and its destroy effect replaced. It returns
				// before any durability is lost.
				if(SKill_CreateType == _Skill_Create.Boss22_5) {
					Skill_Speed *= 0.6f;
					Skill_Guided_Value = Skill_Impact_Value;
					Chan_Val = Skill_Impact_Value;
					SkillDestory_Prefab = Create_Prefab;
					return;
				}
				// Each player contact costs one durability point; at zero Destroy_Method runs,
				// while the lines below still run for this contact.
				Skill_DestoryHp_Value -= 1;
				if (Skill_DestoryHp_Value <= 0) {
					Destroy_Method ();
				}

				if (Boss_Skill_Ani != null) {
					Boss_Skill_Ani.SetBool("Prefab_Hit",true);
				}
				if (SkillDestory_Prefab != null) {
					Instantiate (SkillDestory_Prefab, Transform_This_Obj.position, Transform_This_Obj.rotation);
				}
				// 슈퍼엘라스틱 함수 삽입
				Target_Trans.GetComponent <Entire_Player_Move>().Elasticity_Method();
			}
				
			
		}
		// 캐릭터 트랩이 충돌해야만 사라지는 스킬
		else if (other.gameObject.tag == "Player_Weapon" && Tag_On == "Prefab_Crash") {
			if(Skill_DestroyType == _Skill_Destory.Prefab_Crash_Time) {
				Skill_DestoryHp_Value -= 1;
				// The player's weapon object is consumed by each contact.
				Destroy (other.gameObject);
				if(SKill_CreateType == _Skill_Create.Boss16_2) {
					if (Boss_Skill_Ani != null) {
						Boss_Skill_Ani.SetBool("Prefab_Hit",true);
					}
					Quaternion Look = Quaternion.identity;

					// Five copies fan out from -50 to 50 degrees in 25-degree steps, relative to
					// this object's rotation.
					Look.eulerAngles = new Vector3(0, 0, -50);
					Create_Prefab_Instantiate = Instantiate (Create_Prefab, Transform_This_Obj.position, Transform_This_Obj.rotation * Look) as GameObject;
					Look.eulerAngles = new Vector3(0, 0, -25);
					Create_Prefab_Instantiate = Instantiate (Create_Prefab, Transform_This_Obj.position, Transform_This_Obj.rotation * Look) as GameObject;

					Look.eulerAngles = new Vector3(0, 0, 0);
					Create_Prefab_Instantiate = Instantiate (Create_Prefab, Transform_This_Obj.position, Transform_This_Obj.rotation * Look) as GameObject;

					Look.eulerAngles = new Vector3(0, 0, 25);
					Create_Prefab_Instantiate = Instantiate (Create_Prefab, Transform_This_Obj.position, Transform_This_Obj.rotation * Look) as GameObject;
					Look.eulerAngles = new Vector3(0, 0, 50);
					Create_Prefab_Instantiate = Instantiate (Create_Prefab, Transform_This_Obj.position, Transform_This_Obj.rotation * Look) as GameObject;

					if (Skill_DestoryHp_Value <= 0) {
						Destroy_Method ();
					}
					return;
				}
				if(SKill_CreateType == _Skill_Create.Boss22_4) {
					// Damage goes to the first child of Target_Trans and is taken from the
					// colliding weapon's Attack_Damage, so Player_AttackPrefab_Script must be on
					// that weapon.
					Transform Temp_Tagged_Obj = Target_Trans.transform.GetChild (0).GetComponent <Transform>();
					if(Temp_Tagged_Obj.GetComponent <CapsuleCollider>().enabled) {
						Temp_Tagged_Obj.GetComponent <Player_Hpbar_Script>().Health_CurrentVal -= other.gameObject.transform.GetComponent <Player_AttackPrefab_Script> ().Attack_Damage;
						Temp_Tagged_Obj.GetComponent <Player_Hpbar_Script>().Damage_Text_Value = other.gameObject.transform.GetComponent <Player_AttackPrefab_Script> ().Attack_Damage.ToString();
						Temp_Tagged_Obj.GetComponent <Player_Hpbar_Script>().Effect_Text_Create ("Damage");
						int Temp_Random = Random.Range (0, 3);
						if (PlayerHit_Healt_Prfeab [Temp_Random] != null) {
							Instantiate (PlayerHit_Healt_Prfeab [Temp_Random], Transform_This_Obj.position + (Transform_This_Obj.localRotation * Player_HitImpact_Move), Transform_This_Obj.rotation);
						}
					}

					if (Skill_DestoryHp_Value <= 0) {
						Destroy_Method ();
					}

					return;
				}
				
				if(SKill_CreateType == _Skill_Create.Boss23_5) {
					if (Create_Prefab != null) {
						// The offset is rotated by the weapon's rotation, so the spawn sits at a
						// fixed point relative to the weapon that hit.
						Instantiate (Create_Prefab, other.gameObject.transform.position + other.gameObject.transform.rotation * Create_Prefab_Vector3 , other.gameObject.transform.rotation);
					}
					if (Skill_DestoryHp_Value <= 0) {
						// Restores the trap speed that Start lowered to 0.5 for Boss23_5.
						Target_Trans.GetComponent <Entire_Player_Move>().TrapMove_Speed = 1;
						Destroy_Method ();
					}
					return;
				}

				if (Create_Prefab != null) {
					Instantiate (Create_Prefab, other.gameObject.transform.position + other.gameObject.transform.rotation * Create_Prefab_Vector3 , other.gameObject.transform.rotation);
				}
				if (Skill_DestoryHp_Value <= 0) {
					Destroy_Method ();
				}
			}
		}
		// 단일 몬스터 방어 구조물 피격 데미지 스크립트
		else if (other.gameObject.tag == "Etc_Tag" && Tag_On == "Base") {
			Tagged_Obj = other.gameObject;
			// 적중시 데미지 계산
			Random_Damage = Random.Range (0.9f, 1.2f);
			Random_Damage *= Skill_Damage;
			Skill_Damage = (int)Random_Damage;
			
			Tagged_Obj.GetComponent <Etc_Hpbar_Script> ().Health_CurrentVal -= Skill_Damage;
			Tagged_Obj.GetComponent <Etc_Hpbar_Script> ().Text_Value = Skill_Damage.ToString();
			Tagged_Obj.GetComponent <Etc_Hpbar_Script> ().Effect_Text_Create ("Damage");
			int Tagged_Random = Random.Range (0, 3);
			if (PlayerHit_Healt_Prfeab [Tagged_Random] != null) {
				Instantiate (PlayerHit_Healt_Prfeab [Tagged_Random], Transform_This_Obj.position + (Transform_This_Obj.localRotation * Player_HitImpact_Move), Transform_This_Obj.rotation);
			}
			Destroy (gameObject);
		}
		else if (other.gameObject.tag == "Enemy_Tag" && Tag_On == "Boss") {
			Tagged_Obj = other.gameObject;
			// A heal, not damage: the enemy's health rises by Skill_Damage, and the skill is used
			// up.
			Tagged_Obj.GetComponent <Enemy_Hpbar_Script> ().Health_CurrentVal += Skill_Damage;
			Tagged_Obj.GetComponent <Enemy_Hpbar_Script> ().Potion_Text_Value = Skill_Damage.ToString();
			Tagged_Obj.GetComponent <Enemy_Hpbar_Script> ().Effect_Text_Create ("Potion");
			Destroy (gameObject);
		}
	}

	void OnTriggerExit (Collider other) {
		if (other.gameObject.tag == "Player_Tag" && Tag_On == "Stay") {
			if(Skill_DestroyType == _Skill_Destory.Stay) {
				// Stops the repeating Stay damage when the player leaves the area.
				CancelInvoke ("Stay_Damage_Method");
			}
		}
	}

	void Stay_Damage_Method () {
		// The repeating timer stops itself once the player's capsule collider is disabled.
		if(Tagged_Obj.GetComponent <CapsuleCollider>().enabled) {
			// Skill_Damage was already reduced in Start for Stay skills, so each tick only applies
			// the floor of 1 before hitting the barrier or health.
			if (Tagged_Obj.GetComponent <Player_Hpbar_Script> ().Barrier_CurrentVal > 0 && Entire_Player_Move.Tocuh_KeyIn == 0) {
				if (Skill_Damage <= 1) {
					Skill_Damage = 1;
				}
				Tagged_Obj.GetComponent <Player_Hpbar_Script> ().Barrier_CurrentVal -= Skill_Damage;
				Tagged_Obj.GetComponent <Player_Hpbar_Script> ().Damage_Text_Value = Skill_Damage.ToString();
				Tagged_Obj.GetComponent <Player_Hpbar_Script> ().Effect_Text_Create ("Barrier");
				
				// 보호막 히트 오브젝트 생성
				if (PlayerHit_Barrier_Prefab != null) {
					Instantiate (PlayerHit_Barrier_Prefab, Transform_This_Obj.position + (Transform_This_Obj.localRotation * Barrier_HitImpact_Move), Transform_This_Obj.rotation);
				}
				
			}
			else {
				// Example: a Stay value of 36 every 0.2 s removes 180 health per second of
				// contact.
				if (Skill_Damage <= 1) {
					Skill_Damage = 1;
				}
				Tagged_Obj.GetComponent <Player_Hpbar_Script> ().Health_CurrentVal -= Skill_Damage;
				Tagged_Obj.GetComponent <Player_Hpbar_Script> ().Damage_Text_Value = Skill_Damage.ToString();
				Tagged_Obj.GetComponent <Player_Hpbar_Script> ().Effect_Text_Create ("Damage");
				int Tagged_Random = Random.Range (0, 3);
				if (PlayerHit_Healt_Prfeab [Tagged_Random] != null) {
					Instantiate (PlayerHit_Healt_Prfeab [Tagged_Random], Transform_This_Obj.position + (Transform_This_Obj.localRotation * Player_HitImpact_Move), Transform_This_Obj.rotation);
				}
			}
		}
		else {
			CancelInvoke ("Stay_Damage_Method");
		}
	}
}
