using UnityEngine;
using System.Collections;

/// <summary>
/// This moves the player along a chain of named waypoints. Right goes toward Path_Advance and left
/// toward Path_Backward, with a speed factor that ramps up while a side is held and decays after
/// release. It also applies slow, stun, curse and reverse effects.
/// </summary>
public class Entire_Player_Move : MonoBehaviour {

	/*----- Player Move Script -----*/

	// 오브젝트 경로 태그
	public GameObject Path_Advance, Path_Backward;

	// 가속도 포함된 벡터3
	private Vector3 RightMove_Vector3, LeftMove_Vector3;
	// 가속도 증가 수치 선언 및 초기값 등록
	private float Accel_Rate = 0.01f, Accel_Plus = 0.05f;
	// 터치 위치
	public static float Tocuh_KeyIn;
	// 스크린 가로길이 절반
	private float HalfHeight;
	[HideInInspector]
	public float LoadMove_Speed, TrapMove_Speed;

	// 특정 시간마다 처리 필요시 사용할 코드
	private float Accel_Time, Accel_Limit, Accel_Val;
	// 플레이어 케릭터 이동 회전시 방향 이미지 플러스 포지션
	private bool Left_Bool, Right_Bool;
	private Transform Transform_This_Obj;

	public GameObject Player_Colider;
	private Transform Transform_Player_Colider;

	// 눈물 방울 이펙트 오브젝트
	public GameObject Accel_RightAni, Accel_LeftAni;
	// 눈물 방울 오브젝트 위치
	private Vector3 Accel_RightVector3 = new Vector3(-0.3f, 0.1f, 0.0f);
	private Vector3 Accel_LeftVector3 = new Vector3(0.3f, 0.1f, 0.0f);

	// 스테이지
	public _Stage Enum_Stage;

	// 좌우 빗나감 체크 방식 3
	private float Opponent_fathom_Index;

	private GameObject Temp_GameObj;
	private Vector3 Temp_Vector3;
	private Quaternion Temp_Quaternion;

	private Coroutine Slow_Coroutine, Stun_Coroutine, Curse_Coroutine;

	public Animator Player_Ani;
	public SpriteRenderer Left_SpriteRenderer, Right_SpriteRenderer;

	// Use this for initialization
	private void Start () {
		// 게임 시작시 이동속도 불러오기
		LoadMove_Speed = PlayerPrefs.GetInt ("KillTheBoss_Value_Movement") * 0.01f;
		// The stored value is in hundredths: 180 gives 1.8, and anything from 240 up is held at
		// 2.4. A missing key reads as 0, which stops pressed movement.
		if(LoadMove_Speed >= 2.4f){
			LoadMove_Speed = 2.4f;
		}
		// This is also in hundredths and is used as seconds by Miss_DelayTime: 50 gives 0.5 s.
		// Zero keeps the miss flag from being raised.
		Opponent_fathom_Index = PlayerPrefs.GetInt ("Opponent fathom Value") * 0.01f;
		// 스크린 가로길이 반재
		HalfHeight = Screen.width / 2;
		// 전진 방향 가속도 시간 계산
		Accel_Time = 0;
		// 트랩 이동 속도 저하
		TrapMove_Speed = 1;
		// 오브젝트 고유 트랜스폼
		Transform_This_Obj = gameObject.GetComponent<Transform>();

		Transform_Player_Colider = Player_Colider.GetComponent<Transform>();
	}
	
	// Update is called once per frame
	private void Update () {
		// 좌우 전진
		Path_Advance_Cacul ();
		Path_Backward_Cacul ();
		// PC, 모바일 동일하게 적용
		Tocuh_KeyIn = Input.GetAxis ("Horizontal");
		// 터치 전체 터치 상태
		if(Input.touchCount > 0){
			// Only the first touch counts. HalfHeight comes from integer division, so a 1081 px
			// width gives 540. A touch exactly on that line, or in the Canceled phase, leaves the
			// axis value read above.
			if(Input.GetTouch(0).phase == TouchPhase.Began || Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(0).phase == TouchPhase.Stationary){
				Vector3 Tocuh_Vector3 = Input.GetTouch (0).position;
				// 절반 기준 왼쪽 터치시
				if(Tocuh_Vector3.x < HalfHeight){
					Tocuh_KeyIn = -1.0f; // 키인 Left
				}
				// 절반 기준 오른쪽 터치시
				if(Tocuh_Vector3.x > HalfHeight){
					Tocuh_KeyIn = +1.0f; // 키인 Right
				}
			}
			// 터치 종료시 속도 0
			else if(Input.GetTouch(0).phase == TouchPhase.Ended){
				Tocuh_KeyIn = 0.0f; // 키인 없음
			}
		}

		// 키인 우측 방향
		if (Tocuh_KeyIn > 0) {
			// 이동 방향 체크
			Right_Bool = true;
			// 이동 가속화
			Accel_Method ("Run");
			// Move and Stop are always set as an opposite pair.
			Player_Ani.SetBool("Player_Base_Stop", false);
			Player_Ani.SetBool("Player_Base_Move", true);

			// The pressed side's sprite is fully opaque and the other is dimmed to alpha 160.
			Left_SpriteRenderer.color = hexColor(255,255,255,160);
			Right_SpriteRenderer.color = hexColor(255,255,255,255);

			// 우측 이동
			Transform_This_Obj.Translate (RightMove_Vector3 * LoadMove_Speed * Accel_Val * TrapMove_Speed * Time.deltaTime);
		}
		// 키인 좌측 방향
		else if (Tocuh_KeyIn < 0) {
			Left_Bool = true;
			// Accel_Method steps at most once per frame and at most once per 0.01 s of level time.
			// Each Run step adds Accel_Plus, so from 0 at 0.05 per step the speed factor reaches
			// its 1.0 cap after 20 steps.
			Accel_Method ("Run");
			Player_Ani.SetBool("Player_Base_Stop", false);
			Player_Ani.SetBool("Player_Base_Move", true);

			Left_SpriteRenderer.color = hexColor(255,255,255,255);
			Right_SpriteRenderer.color = hexColor(255,255,255,160);

			// 좌측 이동
			Transform_This_Obj.Translate (LeftMove_Vector3 * LoadMove_Speed * Accel_Val * TrapMove_Speed * Time.deltaTime);
		} 
		// 키인 이동 멈춤
		else if(Tocuh_KeyIn == 0){
			// 이동 멈춤 가속화
			Accel_Method("Stop");
			Player_Ani.SetBool("Player_Base_Move", false);
			Player_Ani.SetBool("Player_Base_Stop", true);

			Left_SpriteRenderer.color = hexColor(255,255,255,160);
			Right_SpriteRenderer.color = hexColor(255,255,255,160);

			// Coasting goes on toward the last pressed side while Accel_Val decays to zero, with
			// right checked first. It uses a fixed 1.5 instead of LoadMove_Speed and leaves out
			// TrapMove_Speed, so slow, stun and reverse do not change the coasting distance.
			if(Right_Bool && Accel_Val != -0.3f){
				Transform_This_Obj.Translate (RightMove_Vector3 * 1.5f * Accel_Val * Time.deltaTime);
			}
			else if(Left_Bool && Accel_Val != -0.3f){
				Transform_This_Obj.Translate (LeftMove_Vector3 * 1.5f * Accel_Val * Time.deltaTime);
			}
		}
	}

	// 포지션 초기화
	public void Start_WayPont(){
		// This sets the starting waypoint index per stage. The player is placed on
		// "<prefix>_ObjPath_<n>" and steered toward n+1 and n-1. A stage not listed leaves
		// position and paths unchanged. If the named start object is absent, reading its transform
		// throws.
		if(Enum_Stage == _Stage.Stage_0){
			Postion_Keyin_Method("Our", 6);
		}
		else if(Enum_Stage == _Stage.Stage_1){
			Postion_Keyin_Method("Our", 6);
		}
		else if(Enum_Stage == _Stage.Stage_2){
			Postion_Keyin_Method("Our", 4);
		}
		else if(Enum_Stage == _Stage.Stage_3){
			Postion_Keyin_Method("Our", 2);
		}
		else if(Enum_Stage == _Stage.Stage_4){
			Postion_Keyin_Method("Our", 4);
		}
		else if(Enum_Stage == _Stage.Stage_5){
			Postion_Keyin_Method("Our", 4);
		}
		else if(Enum_Stage == _Stage.Stage_6){
			Postion_Keyin_Method("Our", 6);
		}
		else if(Enum_Stage == _Stage.Stage_7){
			Postion_Keyin_Method("Our", 2);
		}
		else if(Enum_Stage == _Stage.Stage_8){
			Postion_Keyin_Method("Our", 3);
		}
		else if(Enum_Stage == _Stage.Stage_9){
			Postion_Keyin_Method("Ene", 10);
		}
		else if(Enum_Stage == _Stage.Stage_10){
			Postion_Keyin_Method("Our", 7);
		}
		else if(Enum_Stage == _Stage.Stage_11){
			Postion_Keyin_Method("Our", 6);
		}
		else if(Enum_Stage == _Stage.Stage_12){
			Postion_Keyin_Method("Our", 4);
		}
		else if(Enum_Stage == _Stage.Stage_13){
			Postion_Keyin_Method("Our", 4);
		}
		else if(Enum_Stage == _Stage.Stage_14){
			Postion_Keyin_Method("Our", 6);
		}
		else if(Enum_Stage == _Stage.Stage_15){
			Postion_Keyin_Method("Our", 3);
		}
		else if(Enum_Stage == _Stage.Stage_16){
			Postion_Keyin_Method("Our", 6);
		}
		else if(Enum_Stage == _Stage.Stage_17){
			Postion_Keyin_Method("Our", 9);
		}
		else if(Enum_Stage == _Stage.Stage_18){
			Postion_Keyin_Method("Our", 9);
		}
		else if(Enum_Stage == _Stage.Stage_19){
			Postion_Keyin_Method("Our", 1);
		}
		else if(Enum_Stage == _Stage.Stage_20){
			Postion_Keyin_Method("Our", 3);
		}
		else if(Enum_Stage == _Stage.Stage_21){
			Postion_Keyin_Method("Our", 6);
		}
		else if(Enum_Stage == _Stage.Stage_22){
			Postion_Keyin_Method("Our", 3);
		}
		else if(Enum_Stage == _Stage.Stage_23){
			Postion_Keyin_Method("Our", 7);
		}
		else if(Enum_Stage == _Stage.Stage_24){
			Postion_Keyin_Method("Our", 4);
		}
		else if(Enum_Stage == _Stage.Stage_25){
			Postion_Keyin_Method("Our", 8);
		}
		else if(Enum_Stage == _Stage.Stage_26){
			Postion_Keyin_Method("Our", 6);
		}
		else if(Enum_Stage == _Stage.Stage_27){
			Postion_Keyin_Method("Our", 14);
		}
		else if(Enum_Stage == _Stage.Stage_28){
			Postion_Keyin_Method("Our", 6);
		}
		else if(Enum_Stage == _Stage.Stage_29){
			Postion_Keyin_Method("Our", 5);
		}
		else if(Enum_Stage == _Stage.Stage_30){
			Postion_Keyin_Method("Our", 4);
		}
		else if(Enum_Stage == _Stage.Stage_31){
			Postion_Keyin_Method("Our", 5);
		}
		else if(Enum_Stage == _Stage.Stage_32){
			Postion_Keyin_Method("Our", 6);
		}
		else if(Enum_Stage == _Stage.Stage_33){
			Postion_Keyin_Method("Our", 5);
		}
		else if(Enum_Stage == _Stage.Stage_34){
			Postion_Keyin_Method("Our", 7);
		}
		else if(Enum_Stage == _Stage.Stage_35){
			Postion_Keyin_Method("Our", 6);
		}
		else if(Enum_Stage == _Stage.Stage_36){
			Postion_Keyin_Method("Our", 6);
		}
		else if(Enum_Stage == _Stage.Stage_37){
			Postion_Keyin_Method("Our", 15);
		}
		else if(Enum_Stage == _Stage.Stage_38){
			Postion_Keyin_Method("Our", 12);
		}
		else if(Enum_Stage == _Stage.Stage_39){
			Postion_Keyin_Method("Our", 16);
		}
	}

	// 포지션 함수
	private void Postion_Keyin_Method(string Temp_String, int Temp_Int){
		// 포지션 초기화
		Transform_This_Obj.position = GameObject.Find(Temp_String + "_ObjPath_" + Temp_Int.ToString()).transform.position;
		// 전진 태그
		Path_Advance = GameObject.Find(Temp_String + "_ObjPath_" + (Temp_Int+1).ToString());
		// 후진 태그
		Path_Backward = GameObject.Find(Temp_String + "_ObjPath_" + (Temp_Int-1).ToString());
	}

	// 우측 전진 경로 계산
	public void Path_Advance_Cacul(){
		// 우측 경로 계산
		if(Path_Advance != null){
			// 캐릭터 방향별 계산 함수
			Vector3 Bomb_from = this.transform.position;
			// This is recomputed every frame because the direction depends on the current
			// position. A missing neighbour gives a zero vector, so movement that way stops.
			Vector3 Bomb_into = Path_Advance.transform.position;
			RightMove_Vector3 = ( Bomb_into - Bomb_from).normalized;
		}
		// 전진 경로 태그 함수
		else if(Path_Advance == null){
			// 이동 벡터3 정지
			RightMove_Vector3 = Vector3.zero;
		}
	}

	// 좌측 후진 경로 계산
	public void Path_Backward_Cacul(){
		// 좌측 경로 계산
		if(Path_Backward != null){
			// 캐릭터 방향별 계산 함수
			Vector3 Bomb_from = this.transform.position;
			Vector3 Bomb_into = Path_Backward.transform.position;
			LeftMove_Vector3 = ( Bomb_into - Bomb_from).normalized;
		}
		// 후진 경로 태그 함수
		else if(Path_Backward == null){
			// 이동 벡터3 정지
			LeftMove_Vector3 = Vector3.zero;
		}
	}

	// 가속 함수
	private void Accel_Method(string Move_Type){
		// 가속 함수
		if(Accel_Time < Time.timeSinceLevelLoad){
			// 가속도 계산
			Accel_Time = Time.timeSinceLevelLoad + Accel_Rate;

			// 좌우 점프 방향 체크
			if(Right_Bool && Left_Bool){
				// 이동 속도 유지상태로 방향 변경시 회전 이펙트 팝업
				if(Tocuh_KeyIn > 0 && Accel_Val > 0.2f){
					// 이동 속도 가속 중복 불가 상태일때만
					if(Accel_Val > 0.8f){
						// 하단으로 방향 전환한 경우
						if(Transform_This_Obj.position.y <= 0){
							// 눈물방울 이펙트 팝업
							if(Accel_RightAni != null){
								// This is reached only when both direction flags are set, meaning
								// the side changed since they were last cleared, and the factor is
								// above 0.8. The offset is turned by the collider's local
								// rotation.
								Instantiate(Accel_RightAni, Transform_This_Obj.position + (Transform_Player_Colider.localRotation * Accel_RightVector3), Transform_This_Obj.rotation);
							}
						}
						// 상단으로 방향 전환한 경우
						else if(Transform_This_Obj.position.y > 0){
							// 눈물방울 이펙트 팝업
							if(Accel_LeftAni != null){
								Instantiate(Accel_LeftAni, Transform_This_Obj.position + (Transform_Player_Colider.localRotation * Accel_RightVector3), Transform_This_Obj.rotation);
							}
						}

						// 좌우 빗나갑 수치값 0 이면 기능 정지
						if(Opponent_fathom_Index != 0.0f){
							// 엔진 빗나갔을때 활성화
							Player_Hpbar_Script.Opponent_fathom_bool = true;
						}

						// Miss_Coroutine 방식 시간 계산
						StartCoroutine(Miss_DelayTime());

						// 가속도 초기값 변경
						Accel_Plus = +0.05f;
						// 가속도 변경
						Accel_Val = -0.5f;
					}
					// 이동 가속 중복 불가 상태가 아니면 이동 가속 멈춤
					else{
						// 가속도 변경
						Accel_Val = 0.00f;
					}

					// 이동 방향 체크
					Right_Bool = false;
					// After a fast reversal the factor is -0.5, so the next 10 Run steps of +0.05
					// move against the pressed side before forward motion resumes. A reversal
					// between 0.2 and 0.8 only zeroes the factor.
					Left_Bool = false;
				}
				// 이동 속도 유지상태로 방향 변경시 회전 이펙트 팝업
				else if(Tocuh_KeyIn < 0 && Accel_Val > 0.2f){
					// 이동 속도 가속 중복 불가 상태일때만
					if(Accel_Val > 0.8f){
						// 하단으로 방향 전환한 경우
						if(Transform_This_Obj.position.y <= 0){
							// 눈물방울 이펙트 팝업
							if(Accel_LeftAni != null){
								Instantiate(Accel_LeftAni, Transform_This_Obj.position + (Transform_Player_Colider.localRotation * Accel_LeftVector3), Transform_This_Obj.rotation);
							}
						}
						// 상단으로 방향 전환한 경우
						else if(Transform_This_Obj.position.y > 0){
							// 눈물방울 이펙트 팝업
							if(Accel_RightAni != null){
								Instantiate(Accel_RightAni, Transform_This_Obj.position + (Transform_Player_Colider.localRotation * Accel_LeftVector3), Transform_This_Obj.rotation);
							}
						}

						// 좌우 빗나갑 수치값 0 이면 기능 정지
						if(Opponent_fathom_Index != 0.0f){
							// 엔진 빗나갔을때 활성화
							Player_Hpbar_Script.Opponent_fathom_bool = true;
						}

						// 좌우 빗나감 시간 체크 코루틴
						StartCoroutine(Miss_DelayTime());

						// 가속도 초기값 변경
						Accel_Plus = +0.05f;
						// 가속도 변경
						Accel_Val = -0.5f;
					}
					// 이동 가속 중복 불가 상태가 아니면 이동 가속 멈춤
					else{
						// 가속도 변경
						Accel_Val = 0.00f;
					}

					// 이동 방향 체크
					Right_Bool = false;
					Left_Bool = false;
				}
				else{
					// 이동 방향 체크
					Right_Bool = false;
					Left_Bool = false;
				}

			}

			// 가속도 최대치
			if(Accel_Val <= +1.00f){
				// Run -> 속도 증가
				if(Move_Type == "Run"){
					// 가속도 계산
					Accel_Val += Accel_Plus;
					// 가속도 체크
					if(Accel_Val > 0.01f){
						// 가속도 초기값 변경
						Accel_Plus = +0.05f;
					}
					if(Accel_Val > 1.0f){
						// 가속도 변경
						Accel_Val = 1f;
					}
				}
				// Stop -> 속도 감소
				else if(Move_Type == "Stop"){
					// 가속도 계산
					Accel_Val -= Accel_Plus * 3f;
					// 가속도 체크
					if(Accel_Val < 0.0f){
						// 가속도 변경
						Accel_Val = 0.00f;
						// 가속도 초기값 변경
						Accel_Plus = +0.002f;
						// 이동 방향 체크
						Right_Bool = false;
						// Each Stop step subtracts three times Accel_Plus: from 1.0 it goes 0.85,
						// 0.70 and so on, reaching 0 on the seventh step. Reaching zero clears
						// both direction flags and drops Accel_Plus to 0.002. The next Run then
						// creeps 0.002 per step until the factor passes 0.01 (0.012 on the sixth
						// step), then returns to 0.05.
						Left_Bool = false;
					}
					if(Accel_Val < 0.0f){
						// 가속도 변경
						Accel_Val = 0.00f;
					}
				}
			}

		}
	}

	// 방식3 체크 코루틴
	private IEnumerator Miss_DelayTime(){
		// 지정 시간 지난후 1회 체크
		yield return new WaitForSeconds(Opponent_fathom_Index);
		// 좌우 빗나갑 비활성화
		Player_Hpbar_Script.Opponent_fathom_bool = false;
	}

	// 튜토리얼에서 사용할 함수
	public void Tutorial_PlayerStop(){
		// Stop 애니 실행
		Player_Ani.SetBool("Player_Base_Move", false);
		Player_Ani.SetBool("Player_Base_Stop", true);
	}

	/// <summary>
	/// This converts 0-255 channels to the 0-1 range: 160 gives about 0.63. The Vector4 converts to
	/// Color on assignment.
	/// </summary>
	private Vector4 hexColor(float r, float g, float b, float a) {
		Vector4 hexColor;

		hexColor.x = (r / 255.0f);
		hexColor.y = (g / 255.0f);
		hexColor.z = (b / 255.0f);
		hexColor.w = (a / 255.0f);

		return hexColor;
	}

	// 둔화
	public void Slow_Method(float Temp_float){
		// 이미 둔화 코루틴이 실행중이면 강제 정지
		if(Slow_Coroutine != null){
			// Restarting replaces the remaining time instead of adding to it, so the newest
			// duration runs in full.
			StopCoroutine(Slow_Coroutine);
			// 둔화 이속 부여
			TrapMove_Speed = 0.2f;
		}
		Slow_Coroutine = StartCoroutine(Slow_DelayTime(Temp_float));
	}
	// 둔화 코루틴
	private IEnumerator Slow_DelayTime(float Temp_float){
		// 둔화 이속 부여
		TrapMove_Speed = 0.2f;
		yield return new WaitForSeconds (Temp_float);
		// 둔화 이속 해제
		TrapMove_Speed = 1f;
		// This is cleared so Elasticity_DelayTime can tell whether a slow is still active.
		Slow_Coroutine = null;
	}

	// 스턴 
	public void Stun_Method(float Temp_float){
		// 이미 스턴 코루틴이 실행중이면 강제 정지
		if(Stun_Coroutine != null){
			StopCoroutine(Stun_Coroutine);
			// 이속 스턴 부여
			TrapMove_Speed = 0.0f;
		}
		Stun_Coroutine = StartCoroutine(Stun_DelayTime(Temp_float));
	}
	// 스턴 코루틴
	private IEnumerator Stun_DelayTime(float Temp_float){
		// 플레이어 캐릭터 입체 조준점 스크립트
		Player_AttackTable_Script Player_AttackTable_Script = gameObject.transform.FindChild("Player_Colider").gameObject.GetComponent<Player_AttackTable_Script>();
		// 플레이어 캐릭터 자동 조준 스크립트
		Entire_AutoLook Entire_AutoLook = gameObject.transform.FindChild("Player_Colider").gameObject.GetComponent<Entire_AutoLook>();
		// 플레이어 캐릭터 체력바 스크립트
		Player_Hpbar_Script Player_Hpbar_Script = gameObject.transform.FindChild("Player_Colider").gameObject.GetComponent<Player_Hpbar_Script>();

		Player_Ani.SetBool("Player_Base_Stop", false);
		Player_Ani.SetBool("Player_Base_Move", false);
		Player_Ani.SetBool("Player_Stun_Start", true);

		// 이속 스턴 부여
		TrapMove_Speed = 0.0f;
		// 플레이어 캐릭터 입체 조준점 스크립트
		Player_AttackTable_Script.enabled = false;
		// 플레이어 캐릭터 자동 조준 스크립트
		Entire_AutoLook.enabled = false;
		// 체력바 쉴드 비활성
		Player_Hpbar_Script.Barrier_Bool = false;

		// 로켓 불꽃 이펙트 플레이어 부착 제거
		GameObject Temp_Accel_LeftAni = Accel_LeftAni;
		// Nulling the prefabs makes the null checks in Accel_Method skip effect spawns during the
		// stun. The originals are held locally and put back after the wait.
		Accel_LeftAni = null;
		// 로켓 불꽃 이펙트 플레이어 부착 제거
		GameObject Temp_Accel_RightAni = Accel_RightAni;
		Accel_RightAni = null;

		yield return new WaitForSeconds (Temp_float);

		// 로켓 불꽃 이펙트 플레이어 부착 복구
		Accel_LeftAni = Temp_Accel_LeftAni;
		// 로켓 불꽃 이펙트 플레이어 부착 복구
		Accel_RightAni = Temp_Accel_RightAni;

		Player_Ani.SetBool("Player_Base_Stop", false);
		Player_Ani.SetBool("Player_Base_Move", false);
		Player_Ani.SetBool("Player_Stun_Start", false);
		Player_Ani.SetBool("Player_Stun_End", true);


		// 이속 스턴 해제
		TrapMove_Speed = 1f;
		// 플레이어 캐릭터 입체 조준점 스크립트
		Player_AttackTable_Script.enabled = true;
		// 플레이어 캐릭터 자동 조준 스크립트
		Entire_AutoLook.enabled = true;
		// 체력바 쉴드 활성
		Player_Hpbar_Script.Barrier_Bool = true;
		// This is cleared so Elasticity_DelayTime keeps zero speed only while a stun runs.
		Stun_Coroutine = null;
	}

	// 저주
	public void Curse_Method(float Temp_float){
		// 이미 저주 코루틴이 실행중이면 강제 정지
		if(Curse_Coroutine != null){
			StopCoroutine(Curse_Coroutine);
		}
		Curse_Coroutine = StartCoroutine(Curse_DelayTime(Temp_float));
	}
	// 저주 코루틴
	private IEnumerator Curse_DelayTime(float Temp_float){
		Temp_GameObj = gameObject.transform.FindChild("Player_Colider").gameObject;
		Entire_AutoLook Entire_AutoLook = Temp_GameObj.GetComponent<Entire_AutoLook>();
		Entire_AutoLook.enabled = false;
		Temp_Vector3 = new Vector3 (0, 0, 1f);
		Temp_Quaternion = Temp_GameObj.transform.rotation;
		// With no name given, this stops every pending Invoke on this component before the spin
		// starts.
		CancelInvoke ();
		// This turns the collider object 1 degree about z on each call, every 0.01 s, until the
		// wait ends. Each step builds on the rotation captured when the curse started.
		InvokeRepeating ("Invoke_Curse", 0f, 0.01f);
		yield return new WaitForSeconds (Temp_float);
		CancelInvoke ("Invoke_Curse");
		Entire_AutoLook.enabled = true;
		Curse_Coroutine = null;
	}
	private void Invoke_Curse(){
		Temp_Quaternion.eulerAngles += Temp_Vector3;
		Temp_GameObj.transform.rotation = Temp_Quaternion;
	}

	// 역주행
	public void Elasticity_Method(){
		StartCoroutine(Elasticity_DelayTime());
	}
	// 역주행 코루틴
	private IEnumerator Elasticity_DelayTime(){
		// 역주행 이속 부여
		TrapMove_Speed = -2f;
		// 역주행 가속 제거
		Accel_Val = 0;
		// For 0.2 s TrapMove_Speed is -2, so pressed movement runs backward along the path at
		// double speed. Accel_Val was zeroed first, so it builds up again from zero.
		yield return new WaitForSeconds (0.2f);
		// 역주행 이속 해제
		TrapMove_Speed = Stun_Coroutine != null ? 0.0f : (Slow_Coroutine != null ? 0.2f : 1f);
	}

}
