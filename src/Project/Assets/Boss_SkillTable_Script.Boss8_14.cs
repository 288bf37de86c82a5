/*
 * Holds the attack patterns for bosses 8 to 14 of the partial Boss_SkillTable_Script. Most methods
 * are cooldown-gated: they act only once Time.timeSinceLevelLoad passes Skill_Rate_Time, push that
 * time forward by Skill_Rate_Val, and then spawn Skill_Prefab_Copy or a Skill_Prefab entry. Shots
 * appear at the boss weapon point, on map tiles or at fixed world points, and the spawned
 * Boss_SkillPrefab_Script is sometimes tuned. The fields Skill_Instantiate, Skill_Dir_Qua,
 * Skill_EngleVal and Weapon_Position are overwritten by several methods, so their values carry
 * over from one skill to the next. Delayed patterns run through coroutines and InvokeRepeating.
 * The dash skills stop the Entire_Enemy_Move Direction_Time timer and restart it when the boss is
 * back on its paths.
 */
using UnityEngine;
using System;
using System.Collections;

public partial class Boss_SkillTable_Script : MonoBehaviour 
{
 // 테스트 스킬 -------------------------------------------------------------------------------	
	// 폭탄
	private void Boss8_Skill_1_2 ()	// 1인승-레이저를 날리는지 .  .  / 2인승-피시봉우는지 .  .  .//---------------------------
	{
		// No cooldown is checked, so each call acts at once. While both movement paths are null,
		// the outer holder sinks along its local down axis by one unit per second of frame time,
		// the HP bar is pinned and the inner rotation is reset. Once both paths are set again, the
		// movement timer restarts and auto-look turns back on. If only one path is null, neither
		// branch runs.
		if (Entire_Enemy_Move.Path_Advance == null && Entire_Enemy_Move.Path_Backward == null)
		{

			Transform_This_Obj.parent.parent.Translate (Vector3.down * 1f * Time.deltaTime);
			Transform_This_Obj.parent.GetComponent<Enemy_Hpbar_Script>().Fixed_Bool = true;
						Transform_This_Obj.parent.transform.localRotation = Quaternion.identity;

		}
		else if (Entire_Enemy_Move.Path_Advance != null && Entire_Enemy_Move.Path_Backward != null)
		{
			// Cancelling first keeps a second Direction_Time timer from running beside the
			// restarted one.
			Entire_Enemy_Move.CancelInvoke("Direction_Time");
			
			Entire_Enemy_Move.InvokeRepeating("Direction_Time", 0, Entire_Enemy_Move.StageBoss_DriTime);	// 보스 무브타이머 재생성
			
			// 자동전환 <-----------------------------------------------------
			Entire_AutoLook.enabled = true;
			
			
			// With no argument, CancelInvoke stops every Invoke and InvokeRepeating scheduled on
			// this component, including any repeating call that drives this method.
			CancelInvoke ();
		}
	}
	
	/// <summary>
	/// Fires one shot in a random direction and gives it one of tiles 0 to 6 as its target, so
	/// Move_Tile_Num needs at least seven entries.
	/// </summary>
	private void Boss8_Skill_2 ()//---------------------------
	{
		// This cooldown gate is used throughout: with Skill_Rate_Val 2 and a level time of 10.5,
		// the next shot is allowed only after 12.5.
		if (Skill_Rate_Time < Time.timeSinceLevelLoad)
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			Skill_Dir_Qua.eulerAngles = new Vector3 (0, 0, UnityEngine.Random.Range (0, 360));
			
			// The spawn point is the boss position plus Weapon_Position turned by the collider's
			// local rotation, so the muzzle follows the boss's turn; the heading combines the boss
			// rotation with the random angle.
			Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
			
			// Integer Random.Range excludes its upper bound, so this yields 0 to 6.
			int Random_Int = UnityEngine.Random.Range (0, 7);
			Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[Random_Int].transform;
		}
	}
	
	// 김치프레임
	void Boss8_Skill_3 ()// 9로유지 / 30 / 8 / 커브스승 ---------------------------------
	{
		// 리로드
		if (Skill_Rate_Time < Time.timeSinceLevelLoad) 
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			
			// Uses Skill_EngleVal as it stands; Boss13_Skill_1 and Boss13_Skill_3_3 also write
			// this field, so its value depends on which of them ran last.
			Skill_Dir_Qua.eulerAngles = new Vector3 (0, 0, Skill_EngleVal);
			Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
			
			// Each shot gets its own spin value from -20 to 20.
			Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Rotation_Value = UnityEngine.Random.Range (-20, 21);
			
		}
	}
	
	// 설치형 레이저 
	void Boss8_Skill_4 ()// 6 / 위험샷 / 8 / 커브스승---------------------------------------------
	{
		// 리로드
		if (Skill_Rate_Time < Time.timeSinceLevelLoad) 
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			
			// 인스턴스 생성

			int Temp_Random;
			float Temp_Time = 0.2f;
			int Random_Value;
			// Picks the sweep order: 0 strikes the lowest tile first, 1 strikes the highest first.
			Random_Value = UnityEngine.Random.Range (0, 2);


			// The start tile is 0 to 4, so the three targets span tiles 0 to 6.
			Temp_Random = UnityEngine.Random.Range (0, 5);
			if (Random_Value == 0)
			{
				StartCoroutine (IEnum_Boss8_Skill_4 (Temp_Time * 1, 0 + Temp_Random));
				StartCoroutine (IEnum_Boss8_Skill_4 (Temp_Time * 2, 1 + Temp_Random));
				StartCoroutine (IEnum_Boss8_Skill_4 (Temp_Time * 3, 2 + Temp_Random));
			}
			else if (Random_Value == 1)
			{
				// Example: Temp_Random 3 with Random_Value 1 strikes tile 5 at 0.2 s, tile 4 at
				// 0.4 s and tile 3 at 0.6 s.
				StartCoroutine (IEnum_Boss8_Skill_4 (Temp_Time * 3, 0 + Temp_Random));
				StartCoroutine (IEnum_Boss8_Skill_4 (Temp_Time * 2, 1 + Temp_Random));
				StartCoroutine (IEnum_Boss8_Skill_4 (Temp_Time * 1, 2 + Temp_Random));
			}
		}
	}
	
	/// <summary>
	/// Waits, then drops one strike on the given tile, offset by Weapon_Position without rotation;
	/// the offset is read when the wait ends, so a change to Weapon_Position in between moves the
	/// strike.
	/// </summary>
	IEnumerator IEnum_Boss8_Skill_4 (float Temp_Float, int Temp_TileNum)
	{
		yield return new WaitForSeconds(Temp_Float);
		Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[Temp_TileNum].transform.position + Weapon_Position, Quaternion.identity) as GameObject;
	}
	
	// 타일 하강 
	void Boss9_Skill_3 ()// 18로유지 / 피신하자 / 9 / 커브스승-------------------------------------
	{
		if (Skill_Rate_Time < Time.timeSinceLevelLoad) 
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			
			// 인스턴스 생성
			float Temp_Num = 0;
			// Schedules one strike on each of tiles 0 to 35, each with its own delay from 0 to 6
			// seconds (float Range includes both ends), so tiles fall in random order and
			// Move_Tile_Num needs at least 36 entries.
			for (int i = 0; i < 36; i++) 
			{
				Temp_Num = UnityEngine.Random.Range (0f, 6f);
				StartCoroutine(IEnum_Boss9_Skill_3(Temp_Num, i));
			}
		}
	}
	
	IEnumerator IEnum_Boss9_Skill_3 (float Temp_Float , int Temp_TileNum)
	{
		yield return new WaitForSeconds(Temp_Float);
		// Spawned at the tile's own position with no offset.
		Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[Temp_TileNum].transform.position, Quaternion.identity) as GameObject;
	}
	
	//jellyfish
	void Boss9_Skill_6 () // 28로유지 / 30 / 9 / 커브스승--------------------------------
	{
		if (Skill_Rate_Time < Time.timeSinceLevelLoad) 
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			
			// 인스턴스 생성
			for (int i = 0; i < 360; i += UnityEngine.Random.Range(40, 60)) 
			{
				// The loop step is a fresh random 40 to 59 degrees each pass, so a volley holds 7
				// to 9 shots: steps of 59 give 0, 59 … 354 (seven), steps of 40 give 0 to 320
				// (nine).
				Skill_Dir_Qua.eulerAngles = new Vector3 (0, 0, i);
				// Random.Range(3, 8) below uses integers, so Skill_Speed is one of 3 to 7 and
				// shots of one volley separate as they travel.
				Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
				// 보스객체 상위포인터 전달 <-자가회전값 가짐
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Boss_GameObj = Transform_This_Obj.parent;
				// 스킬 속도변화
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Speed = UnityEngine.Random.Range (3,8);
			}
		}
	}
	
	// 다발성 붙어라
	void Boss10_Skill_1 () // 3로유지 / 피신하자 / 10 / 커브스승--------------------------------
	{
		if (Skill_Rate_Time < Time.timeSinceLevelLoad) 
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			
			Skill_Dir_Qua.eulerAngles = new Vector3 (0, 0, Skill_EngleVal);
			Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
			// This prefab carries Boss_SkillEffect_Script rather than Boss_SkillPrefab_Script and
			// is told to track the boss's parent transform.
			Skill_Instantiate.GetComponent<Boss_SkillEffect_Script>().Target_Trans = Transform_This_Obj.parent.transform;
			// GameObject.Find searches the scene by name on every firing and returns null if no
			// object has that name; the child Prefab_Serve needs Canvas_Parent for its
			// Enemy_Hpbar_Script.
			Skill_Instantiate.transform.FindChild("Prefab_Serve").gameObject.GetComponent<Enemy_Hpbar_Script>().Canvas_Parent_Obj = GameObject.Find ("Canvas_Parent");
			
		}
	}
	
	// 김치
	void Boss10_Skill_2 ()// 9로유지 / 30 / 10 / 커브스승---------------------------------
	{
		// 리로드
		if (Skill_Rate_Time < Time.timeSinceLevelLoad) 
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			// Integer Range gives -40 to 40 degrees around the boss heading.
			Skill_Dir_Qua.eulerAngles = new Vector3 (0, 0, UnityEngine.Random.Range (-40, 41));
			
			Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
			
		}
	}
	
	// 오로라
	void Boss10_Skill_4 ()	//  6로유지 / 30 / 10 / 커브스승-------------------------
	{
		// 리로드
		if (Skill_Rate_Time < Time.timeSinceLevelLoad) 
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			// 인스턴스 생성
			
			int Random_Num = UnityEngine.Random.Range (-15, 16);
			
			// 좌
			Skill_Dir_Qua.eulerAngles = new Vector3 (0, 0, -50 + Random_Num);
			// One random offset from -15 to 15 shifts the whole five-way fan; with an offset of 10
			// the shots leave at -40, -15, 10, 35 and 60 degrees.
			Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
			// 좌상
			Skill_Dir_Qua.eulerAngles = new Vector3 (0, 0, -25 + Random_Num);
			Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
			// 상
			Skill_Dir_Qua.eulerAngles = new Vector3 (0, 0, 0 + Random_Num);
			Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
			// 우상
			Skill_Dir_Qua.eulerAngles = new Vector3 (0, 0, 25 + Random_Num);
			Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
			// 우
			Skill_Dir_Qua.eulerAngles = new Vector3 (0, 0, 50 + Random_Num);
			Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
			
		}
	}
	
	// 타일공 2개
	void Boss11_Skill_2 ()	//  12로유지 / 30 / 11 / 커브스승-------------------------
	{
		// 리로드
		if (Skill_Rate_Time < Time.timeSinceLevelLoad) 
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			
			// Twelve shots, one every 30 degrees.
			for (int i = 0; i < 360; i += 30) 
			{
				Skill_Dir_Qua.eulerAngles = new Vector3 (0, 0, i);
				Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
				
				// Speed and guidance are adjusted relative to the prefab's own values, so the
				// final spread depends on what the prefab sets.
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Speed += UnityEngine.Random.Range(0f, 0.5f);
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Guided_Value += UnityEngine.Random.Range(-0.5f, 0.5f);
				// Requires the prefab's first child to have an Animator; each shot animates at its
				// own rate from 0.5 to 1.2.
				Skill_Instantiate.transform.GetChild(0).GetComponent<Animator>().speed = UnityEngine.Random.Range(0.5f, 1.2f);
			}
			
		}
	}
	
	// 메테오3
	void Boss11_Skill_3 ()	// 12로유지 / 셋지옥 / 11 / 커브스승------------------
	{
		// 리로드
		if (Skill_Rate_Time < Time.timeSinceLevelLoad) 
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			
			int Random_Num;
			int[] TileNum_Array = new int[3];
			// The array starts as all zeros, so the condition holds on entry and the loop runs at
			// least once. It redraws all three tiles until they are pairwise different; a single
			// pass succeeds with odds 8·7·6/512, about 0.66.
			while (TileNum_Array[0] == TileNum_Array[1] || TileNum_Array[1] == TileNum_Array[2] || TileNum_Array[0] == TileNum_Array[2])
			{
				for (int j = 0; j < 3; j++) 
				{
					// The eight draws map onto tiles 0, 1, 2, 4, 6, 7, 8 and 9, so tiles 3 and 5
					// are never picked; for example, a draw of 4 selects tile 6.
					Random_Num = UnityEngine.Random.Range (0, 8);
					// 랜덤값에 따른 타일 번호 지정
					if (Random_Num == 0)
					{
						TileNum_Array[j] = 0;
					}
					else if (Random_Num == 1)
					{
						TileNum_Array[j] = 1;
					}
					else if (Random_Num == 2)
					{
						TileNum_Array[j] = 2;
					}
					else if (Random_Num == 3)
					{
						TileNum_Array[j] = 4;
					}
					else if (Random_Num == 4)
					{
						TileNum_Array[j] = 6;
					}
					else if (Random_Num == 5)
					{
						TileNum_Array[j] = 7;
					}
					else if (Random_Num == 6)
					{
						TileNum_Array[j] = 8;
					}
					else if (Random_Num == 7)
					{
						TileNum_Array[j] = 9;
					}
				}
			}
			// 인스턴스 생성
			for (int k = 0; k < 3; k++) 
			{
				// All three strikes appear in the same call, with no delay between them.
				Boss11_Skill_3_Serve (TileNum_Array[k]);
			}
		}
	}
	
	void Boss11_Skill_3_Serve (int Temp_int)		// Boss11_Skill_3 서브루틴
	{
		// Places the prefab on the tile centre with no offset.
		Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[Temp_int].transform.position, Quaternion.identity) as GameObject;
	}
	
	// 폭주 메테오2
	void Boss11_Skill_4 ()	// 30 / 위험샷 / 박스변동2개 / 11 / 커브스승-------------------------
	{
		// 리로드
		if (Skill_Rate_Time < Time.timeSinceLevelLoad) 
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			
			// Uses the same draw-to-tile mapping as Boss11_Skill_3 but chooses a single tile with
			// no uniqueness loop.
			int Random_Num = UnityEngine.Random.Range (0, 8);
			// 랜덤값에 따른 타일 번호 지정
			if (Random_Num == 0)
			{
				Random_Num = 0;
			}
			else if (Random_Num == 1)
			{
				Random_Num = 1;
			}
			else if (Random_Num == 2)
			{
				Random_Num = 2;
			}
			else if (Random_Num == 3)
			{
				Random_Num = 4;
			}
			else if (Random_Num == 4)
			{
				Random_Num = 6;
			}
			else if (Random_Num == 5)
			{
				Random_Num = 7;
			}
			else if (Random_Num == 6)
			{
				Random_Num = 8;
			}
			else if (Random_Num == 7)
			{
				Random_Num = 9;
			}
			// 인스턴스 생성
			Boss11_Skill_4_Serve (Random_Num);
		}
	}
	
	void Boss11_Skill_4_Serve (int Temp_int)		// Boss11_Skill_4 서브루틴
	{
		// Weapon_Position is added without rotation, as a fixed world offset from the tile.
		Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[Temp_int].transform.position + Weapon_Position, Quaternion.identity) as GameObject;
	}
	
	// 메가레이저
	void Boss12_Skill_1 ()	// 30 / 위험샷 / 5 / 커브스승-------------------------
	{
		// 리로드
		if (Skill_Rate_Time < Time.timeSinceLevelLoad) 
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			
			// Chooses one of five fixed indexes into Map_Tile.Map_Tile_Num, so that array needs at
			// least 123 entries.
			int Random_Num = UnityEngine.Random.Range (0, 5);
			if (Random_Num == 0)
			{
				StartCoroutine (IEnum_Boss12_Skill_1(48));
			}
			else if (Random_Num == 1)
			{
				StartCoroutine (IEnum_Boss12_Skill_1(51));
			}
			else if (Random_Num == 2)
			{
				StartCoroutine (IEnum_Boss12_Skill_1(86));
			}
			else if (Random_Num == 3)
			{
				StartCoroutine (IEnum_Boss12_Skill_1(89));
			}
			else if (Random_Num == 4)
			{
				StartCoroutine (IEnum_Boss12_Skill_1(122));
			}
		}
	}
	
	/// <summary>
	/// Spawns Skill_Prefab[0] at the chosen point, then after 1.29 seconds Skill_Prefab[1] at the
	/// same point. The second object's Boss_Colider child gets the player's collider as its
	/// Entire_AutoLook target. Map_Tile_Num entries serve directly as spawn positions.
	/// </summary>
	IEnumerator IEnum_Boss12_Skill_1 (int Temp_int)
	{
		Skill_Instantiate = Instantiate (Skill_Prefab[0], Map_Tile.Map_Tile_Num[Temp_int], Quaternion.identity) as GameObject;
		yield return new WaitForSeconds (1.29f);
		Skill_Instantiate = Instantiate (Skill_Prefab[1], Map_Tile.Map_Tile_Num[Temp_int], Quaternion.identity) as GameObject;
		Skill_Instantiate.transform.FindChild("Boss_Colider").GetComponent<Entire_AutoLook>().Target_Pos = Player_Colider.transform;
	}
	
	//레이저---------------------------
	void Boss12_Skill_3 ()	// 1초발사 / 쉬다가>발사 / 5 / 커브스승 ---------------
	{
		// 리로드
		if (Skill_Rate_Time < Time.timeSinceLevelLoad) 
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			
			// 인스턴스 생성
			
			Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[2].transform.position + Weapon_Position, Quaternion.identity) as GameObject;
			// The laser on tile 2 is tied to the object named Boss_RightEye and the one on tile 5
			// to Boss_LeftEye; both are looked up by name each firing.
			Skill_Instantiate.GetComponent<Laser_Line>().Target_Tran = GameObject.Find ("Boss_RightEye").gameObject.transform;
			
			// Reading Target_Tran back gives the same eye transform just assigned.
			Transform Temp_Transform = Skill_Instantiate.GetComponent<Laser_Line>().Target_Tran;
			// The new laser is passed in now because Skill_Instantiate is overwritten by the
			// second laser a few lines below.
			StartCoroutine (IEnum_Boss12_Skill_3(Skill_Instantiate, Temp_Transform));
			
			Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[5].transform.position + Weapon_Position, Quaternion.identity) as GameObject;
			Skill_Instantiate.GetComponent<Laser_Line>().Target_Tran = GameObject.Find ("Boss_LeftEye").gameObject.transform;
			
			Temp_Transform = Skill_Instantiate.GetComponent<Laser_Line>().Target_Tran;
			StartCoroutine (IEnum_Boss12_Skill_3 (Skill_Instantiate, Temp_Transform));
		}
	}
	
	/// <summary>
	/// Three bursts, 1.5 seconds apart, each aimed from the eye at the laser object's position at
	/// that moment.
	/// </summary>
	IEnumerator IEnum_Boss12_Skill_3 (GameObject Target_Obj, Transform This_Trans)		// Boss12_Skill_3 서브루틴
	{
		yield return new WaitForSeconds (1.5f);
		Boss12_Skill_3_1 (Target_Obj, This_Trans);
		yield return new WaitForSeconds (1.5f);
		Boss12_Skill_3_1 (Target_Obj, This_Trans);
		yield return new WaitForSeconds (1.5f);
		Boss12_Skill_3_1 (Target_Obj, This_Trans);
	}
	
	/// <summary>
	/// Vector3.Angle gives only 0 to 180 degrees from straight down; when the target is left of the
	/// eye, the angle is mirrored to 360 minus it to give a full Z rotation. A target straight
	/// right gives 90 and straight left gives 270, so the spawned prefab's local down axis points
	/// at the target.
	/// </summary>
	void Boss12_Skill_3_1 (GameObject Target_Obj, Transform This_Trans)		// Boss12_Skill_3 레이져 각도회전
	{
		// 타겟 쪽으로 매틱각도 회전 코드
		Vector3 dir = (Target_Obj.transform.position - This_Trans.gameObject.transform.position).normalized;
		// 두 변위벡터의 시점 - 좌상
		float Skill_Walk_Dir = Vector3.Angle (new Vector3 (0, -1, 0), dir);
		if (Target_Obj.transform.position.x < This_Trans.gameObject.transform.position.x)
		{
			Skill_Walk_Dir = 360f - Skill_Walk_Dir;
		}
		
		// 파티클쉬스템 회전각 입력
		Quaternion Temp_Dir_Qua;
		Temp_Dir_Qua = Quaternion.identity;
		Temp_Dir_Qua.eulerAngles = new Vector3 (0, 0, Skill_Walk_Dir);
		// Skill_Prefab[4] is spawned at the eye, not at the laser object.
		Skill_Instantiate = Instantiate (Skill_Prefab[4], This_Trans.transform.position, Temp_Dir_Qua) as GameObject;
	}
	
	// 운석비
	void Boss12_Skill_4 ()	// 2 / 키야 / 12 / 커브스승--------------------
	{
		// 리로드 
		if (Skill_Rate_Time < Time.timeSinceLevelLoad) 
		{
			// Each shot drops from y = 4 at a random x from -3.4 to 9.4, independent of the boss
			// position.
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			// 인스턴스 생성
			Skill_Instantiate = Instantiate (Skill_Prefab_Copy, new Vector3 (UnityEngine.Random.Range (-3.4f, 9.4f), 4f, 0f), Quaternion.identity) as GameObject;
			// Float Range makes the speed any value from 4 to 7.
			Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Speed = UnityEngine.Random.Range (4f, 7f);
		}
	}
	
	// 히드라
	void Boss12_Skill_5 ()	// 6 / 30 / 12 / 커브스승-------------------
	{
		// 리로드 
		if (Skill_Rate_Time < Time.timeSinceLevelLoad) 
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			// 인스턴스 생성
			int Temp_Random = UnityEngine.Random.Range (-10, 11);
			
			// Three-way fan at -20, 0 and 20 degrees, all shifted by one offset from -10 to 10.
			Skill_Dir_Qua.eulerAngles = new Vector3 (0, 0, -20 + Temp_Random);
			Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
			
			Skill_Dir_Qua.eulerAngles = new Vector3 (0, 0, 0 + Temp_Random);
			Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
			
			Skill_Dir_Qua.eulerAngles = new Vector3 (0, 0, 20 + Temp_Random);
			Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
		}
	}
	
	// 겨울심장
	void Boss13_Skill_1 ()	// 48 ==> 64 / 6 / 30 / 13 / 커브스승--------------------
	{
		// 리로드 
		if (Skill_Rate_Time < Time.timeSinceLevelLoad) 
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			// The random heading is kept in the shared Skill_EngleVal, so skills that read that
			// field afterwards start from this value.
			Skill_EngleVal = UnityEngine.Random.Range (0, 360);
			Skill_Dir_Qua.eulerAngles = new Vector3 (0, 0, Skill_EngleVal);
			Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
			// Scales the prefab's own speed by a factor from 0.5 to 1.5.
			Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Speed *= UnityEngine.Random.Range (0.5f,1.5f);
		}
	}
	
	// 고사성어
	void Boss13_Skill_2 ()	// 64 / 위험둘로늘어남 / 13 / 커브스승--------------------
	{
		// 리로드 
		if (Skill_Rate_Time < Time.timeSinceLevelLoad) 
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			// Integer Range gives -30 to 29 degrees.
			Skill_Dir_Qua.eulerAngles = new Vector3 (0, 0, UnityEngine.Random.Range (-30, 30));
			
			Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
			// Target tile 0 to 6, as in Boss8_Skill_2.
			int Random_Int = UnityEngine.Random.Range (0, 7);
			Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[Random_Int].transform;
		}
	}
	
	// 좌우돌진자폭두개
	void Boss13_Skill_3 ()	// 6로유지  / 보드게임왕 / 13 / 커브스승--------------------
	{
		if (Skill_Rate_Time < Time.timeSinceLevelLoad) 
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;		// 리로드 
			StartCoroutine (IEnum_Boss13_Skill_3());
		}
	}
	/// <summary>
	/// Movement and auto-look stop and the paths are cleared. The body dashes while side shots
	/// spray for 3 seconds, then snaps back and its holder is placed at (-1.5, 4.5, 0). After one
	/// more second, Boss13_Skill_3_2 brings the boss back onto its paths.
	/// </summary>
	IEnumerator IEnum_Boss13_Skill_3()	// 보스 좌우돌진 
	{
		// 움직이기 종료
		Entire_Enemy_Move.CancelInvoke("Direction_Time");	// 보스 무브타이머 종료
		Entire_Enemy_Move.Direction_Random = 0;
		// Clearing both paths makes Boss13_Skill_3_2 take its sinking branch later.
		Entire_Enemy_Move.Path_Advance = null;
		Entire_Enemy_Move.Path_Backward = null;
		
		// 자동전환 <-----------------------------------------------------
		Entire_AutoLook.enabled = false;
		Transform_This_Obj.parent.GetComponent<Enemy_Hpbar_Script>().Fixed_Bool = false;
		
		// The body moves 10 × Time.deltaTime per Boss13_Skill_3_1 call, and the spray starts 0.1 s
		// after the dash.
		InvokeRepeating ("Boss13_Skill_3_1", 0.1f, 0.015f);
		InvokeRepeating ("Boss13_Skill_3_3", 0.2f, 0.05f);
	  
		yield return new WaitForSeconds (3f);	// 종료 시간멈춤 
		// 움직이기 재시작 
		CancelInvoke ();
		// Resets the body under its holder, so the dash offset is discarded.
		Transform_This_Obj.parent.transform.localPosition = Vector3.zero;
		Transform_This_Obj.parent.transform.localRotation = Quaternion.identity;
		// 1라인 셋팅
		(Transform_This_Obj.parent.transform.parent).transform.position = new Vector3 (-1.5f, 4.5f, 0);
		
		yield return new WaitForSeconds(1f);
		// Repeats every 0.03 s until both paths are assigned again; Boss13_Skill_3_2 then cancels
		// itself.
		InvokeRepeating ("Boss13_Skill_3_2", 0f, 0.03f);
		
	}
	
	void Boss13_Skill_3_1()	// 위로쌩
	{	
		// Moves the inner body, not the holder, along its local down axis.
		Transform_This_Obj.parent.Translate (Vector3.down * 10f * Time.deltaTime);
	}
	
	void Boss13_Skill_3_2 ()	// 3-2로위로쌩종료
	{
		// Same logic as Boss8_Skill_1_2: the holder sinks while both paths are null, and once both
		// are set the movement timer restarts and all invokes end.
		if (Entire_Enemy_Move.Path_Advance == null && Entire_Enemy_Move.Path_Backward == null)
		{
			Transform_This_Obj.parent.transform.parent.Translate (Vector3.down * 1f * Time.deltaTime);
			Transform_This_Obj.parent.GetComponent<Enemy_Hpbar_Script>().Fixed_Bool = true;
						Transform_This_Obj.parent.transform.localRotation = Quaternion.identity;
		}
		else if (Entire_Enemy_Move.Path_Advance != null && Entire_Enemy_Move.Path_Backward != null)
		{
			Entire_Enemy_Move.CancelInvoke("Direction_Time");
			Entire_Enemy_Move.InvokeRepeating("Direction_Time", 0, Entire_Enemy_Move.StageBoss_DriTime);	// 보스 무브타이머 재생성
			
			// 자동전환 <-----------------------------------------------------
			Entire_AutoLook.enabled = true;
			
			CancelInvoke ();
		}
	}
	
	void Boss13_Skill_3_3 ()	// 3-3로왼오3줄좌우뿌림
	{
		// 리로드
		Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
		
		// Skill_Rate_Time is rewritten on every call without being checked, so cooldown-gated
		// skills stay closed until Skill_Rate_Val seconds after the last spray. Skill_EngleVal
		// serves as a 0-or-1 coin flip for 90 or -90 degrees, overwriting any angle stored there.
		Skill_EngleVal = UnityEngine.Random.Range (0, 2);
		if (Skill_EngleVal == 0) 
		{
			Skill_Dir_Qua.eulerAngles = new Vector3 (0, 0, 90);
		}
		else if (Skill_EngleVal == 1)
		{
			Skill_Dir_Qua.eulerAngles = new Vector3 (0, 0, -90);
		}
		
		// Spawned at this component's own position with an absolute rotation, not relative to the
		// boss heading.
		Skill_Instantiate = Instantiate (Skill_Prefab_Copy, this.transform.position, Skill_Dir_Qua) as GameObject;
		// Scales the prefab's own speed by 0.5 to 1.
		Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Speed *= UnityEngine.Random.Range (0.5f,1f);
	}
	
	// 절반의 폭탄
	void Boss14_Skill_3 ()	// 52?/ 피해람? / 14 / 커브스승--------------------
	{
		if (Skill_Rate_Time < Time.timeSinceLevelLoad) 
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;		// 리로드 
			
			// Started by name, so StopCoroutine with the same string can halt it.
			StartCoroutine ("IEnum_Boss14_Skill_3");
		}
	}
	
	/// <summary>
	/// Runs about 7.3 seconds. It switches off the capsule collider, the movement timer and
	/// auto-look, fires edge shots for 3 seconds, plays the Boss_Skill_3_1 animation, then restores
	/// the saved values.
	/// </summary>
	IEnumerator IEnum_Boss14_Skill_3()	// 위급상황
	{
		// 변수 계수
		var Boss_Speed_Copy = Entire_Enemy_Move.Random_Speed;
		var Boss_DriTime_Copy = Entire_Enemy_Move.StageBoss_DriTime;
		// Speed, interval and HP bar offset are saved before the overrides below, so they can be
		// put back at the end.
		var Boss_HpBar_Distance = Boss_Colider.GetComponent<Enemy_Hpbar_Script>().HpBar_Prefab_DisVector3;
		
		// 팅김 방지 충돌취소
		Boss_Colider.GetComponent<CapsuleCollider>().enabled = false;
		
		// 객체 코드 종료
		Entire_Enemy_Move.CancelInvoke ("Direction_Time");
		// Speed 2.5 and Direction_Random 0 stay in place while the Direction_Time timer is
		// stopped.
		Entire_Enemy_Move.Random_Speed = 2.5f;
		Entire_Enemy_Move.Direction_Random = 0;
		
		// Moves the HP bar offset to (0, 10, 0) for the duration.
		Boss_Colider.GetComponent<Enemy_Hpbar_Script>().HpBar_Prefab_DisVector3 = new Vector3 (0,10,0);
		// 자동전환 <-----------------------------------------------------
		Entire_AutoLook.enabled = false;
		
		yield return new WaitForSeconds (1.5f);
		// With the first call at 0.1 s and a 0.1 s period, the 3 second window gives roughly
		// thirty shots.
		InvokeRepeating ("Boss14_Skill_3_1", 0.1f, 0.1f);
		
		yield return new WaitForSeconds (3f);
		// Cancels only this method by name, leaving other invokes running.
		CancelInvoke ("Boss14_Skill_3_1");
		yield return new WaitForSeconds (2f);
		// 애니매이션 플레이
		Boss_Ani.SetBool("Boss_Skill_3_1", true);
		yield return new WaitForSeconds (0.84f);
		
		// 팅김 방지 충돌 재생
		Boss_Colider.GetComponent<CapsuleCollider>().enabled = true;
		// 객체 코드 재생
		Entire_Enemy_Move.Random_Speed = Boss_Speed_Copy;
		// Cancelling before the restart keeps a single Direction_Time timer, now using the saved
		// interval.
		Entire_Enemy_Move.CancelInvoke ("Direction_Time");
		Entire_Enemy_Move.InvokeRepeating ("Direction_Time", 0, Boss_DriTime_Copy);
		
		Boss_Colider.GetComponent<Enemy_Hpbar_Script>().HpBar_Prefab_DisVector3 = Boss_HpBar_Distance;
		// 자동전환 <-----------------------------------------------------
		Entire_AutoLook.enabled = true;
	}
	
	void Boss14_Skill_3_1 ()	// 패턴_3-1 위급상황색상반전
	{
		
		int Random_Int = UnityEngine.Random.Range (0, 2);
		if (Random_Int == 0) 
		{
			// Picks the left edge at x = -7.4 or the right edge at x = 7.4, with a random height
			// from -4.6 to 4.7. The point goes into the shared Weapon_Position, so skills that add
			// Weapon_Position as an offset afterwards use this last point.
			Weapon_Position = new Vector3 (-7.4f, UnityEngine.Random.Range (-4.6f, 4.7f), 0);
		}
		else if (Random_Int == 1)
		{
			Weapon_Position = new Vector3 (7.4f, UnityEngine.Random.Range (-4.6f, 4.7f), 0);
		}
		
		// 타겟 쪽으로 매틱각도 회전 코드
		Vector3 dir = (Transform_Player_Colider.position - Weapon_Position).normalized;
		// 두 변위벡터의 시점 - 좌상
		float Skill_Walk_Dir = Vector3.Angle (new Vector3 (0, -1, 0), dir);
		// Same aiming as Boss12_Skill_3_1: the angle from straight down is mirrored to 360 minus
		// it when the player is to the left, so a player straight left of a right-edge point gives
		// 270.
		if (Player_Colider.transform.position.x < Weapon_Position.x)
		{
			Skill_Walk_Dir = 360f - Skill_Walk_Dir;
		}
		// 파티클쉬스템 회전각 입력
		Quaternion Temp_Dir_Qua;
		Temp_Dir_Qua = Quaternion.identity;
		Temp_Dir_Qua.eulerAngles = new Vector3 (0, 0, Skill_Walk_Dir);
		// Here Weapon_Position is used as an absolute world position.
		Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Weapon_Position, Temp_Dir_Qua) as GameObject;
		
		
	}
	
	// 무한의 폭탄 
	void Boss14_Skill_5 ()	// 11 / 위험샷 / 13(쟈) / 커브스승--------------------
	{
		if (Skill_Rate_Time < Time.timeSinceLevelLoad) 
		{
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;		// 리로드 
			// Tile 0 to 8, so Move_Tile_Num needs at least nine entries; the strike is offset by
			// Weapon_Position, which Boss14_Skill_3_1 may have changed.
			int Random_Num = UnityEngine.Random.Range (0,9);
			Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[Random_Num].transform.position + Weapon_Position, Quaternion.identity) as GameObject;
		}
	}
}
