/*
 * Spawns boss attack objects for a set of attack routines in this partial class, each of which
 * does nothing unless the shared cooldown Skill_Rate_Time has passed and then pushes it
 * Skill_Rate_Val seconds ahead. Spawn points come from the boss transform plus Weapon_Position
 * turned by the collider's local rotation, from tiles in Map_Tile, or from the player collider.
 * Several routines fan the work out through coroutines that wait and then instantiate. Some
 * routines overwrite the shared fields Weapon_Position, Skill_Dir_Qua and Skill_Instantiate, so a
 * later routine or a still-running coroutine sees whatever value was written last.
 */
using UnityEngine;
using System.Collections;

public partial class Boss_SkillTable_Script : MonoBehaviour {


	//==========================================

	void Boss15_Skill_2() {
		
		// Cooldown gate: with Skill_Rate_Val = 2 and the clock at 10.3, the next line sets
		// Skill_Rate_Time to 12.3, so calls before then do nothing. timeSinceLevelLoad restarts at
		// each scene load.
		if(Skill_Rate_Time < Time.timeSinceLevelLoad) {

			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;


			// Integer Random.Range excludes its maximum, so this is 0 or 1, which picks either the
			// even tiles 0-8 or the odd tiles 1-7.
			int TempInt = Random.Range(0,2);


			// Delays fall as the tile index rises, so the pattern runs from the highest tile down.
			// For 0: tile 8 at 0 s, tile 6 at 0.4 s, down to tile 0 at 1.6 s. For 1: tile 7 at 0.2
			// s, down to tile 1 at 1.4 s.
			if(TempInt == 0) { StartCoroutine(IEnum_Boss15_Skill_2(1.6f,0)); }
			if(TempInt == 1) { StartCoroutine(IEnum_Boss15_Skill_2(1.4f,1)); }
			
			if(TempInt == 0) { StartCoroutine(IEnum_Boss15_Skill_2(1.2f,2)); }
			if(TempInt == 1) { StartCoroutine(IEnum_Boss15_Skill_2(1.0f,3)); }
			
			if(TempInt == 0) { StartCoroutine(IEnum_Boss15_Skill_2(0.8f,4)); }
			if(TempInt == 1) { StartCoroutine(IEnum_Boss15_Skill_2(0.6f,5)); }
			
			if(TempInt == 0) { StartCoroutine(IEnum_Boss15_Skill_2(0.4f,6)); }
			if(TempInt == 1) { StartCoroutine(IEnum_Boss15_Skill_2(0.2f,7)); }
			
			if(TempInt == 0) { StartCoroutine(IEnum_Boss15_Skill_2(0.0f,8)); }

		}
	}

	/// <summary>
	/// Each started coroutine waits on its own, so the pending spawns overlap. Destroying or
	/// deactivating this object before a delay elapses cancels the spawns that are still waiting.
	/// </summary>
	IEnumerator IEnum_Boss15_Skill_2(float Temp_Float, int Temp_int) {
		
		yield return new WaitForSeconds (Temp_Float);
		
		Skill_Instantiate = Instantiate (Skill_Prefab[1], Map_Tile.Move_Tile_Num[Temp_int].transform.position, Quaternion.identity) as GameObject;
		
	}

	//=========================================


	void Boss15_Skill_4() {
		
		if(Skill_Rate_Time < Time.timeSinceLevelLoad) {

			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;


			Skill_Dir_Qua.eulerAngles = new Vector3(0f, 0f, Skill_EngleVal);
			
			// Weapon_Position is a local offset. Multiplying it by the collider's localRotation
			// turns it with the collider before it is added to the boss position.
			Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation*Weapon_Position, Transform_This_Obj.rotation*Skill_Dir_Qua) as GameObject;
			
			
			// Tile index 0-8, with the maximum excluded. The tile is handed to the spawned object
			// as its Target_Trans.
			int TempInt = Random.Range(0,9);
			
			Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[TempInt].transform;

		}
	}

	//=========================================

	
	void Boss16_Skill_1() {
		
		if(Skill_Rate_Time < Time.timeSinceLevelLoad) {

			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;


			// Tile 0-11. Weapon_Position is added unrotated here, as a plain world offset from the
			// tile.
			int TempInt = Random.Range(0,12);

			Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[TempInt].transform.position + Weapon_Position, Quaternion.identity) as GameObject;
			
		}
	}
	
	
	//=========================================

	
	void Boss16_Skill_2() {
		
		if(Skill_Rate_Time < Time.timeSinceLevelLoad) {
			if(Skill_Rate_Time < Time.timeSinceLevelLoad) {

				Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;


				Skill_Dir_Qua.eulerAngles = new Vector3(0f, 0f, -45f);
				
				Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Transform_This_Obj.position + Weapon_Position, Skill_Dir_Qua) as GameObject;
				
			}
		}
	}
	
	
	//=========================================

	
	void Boss16_Skill_4() {
		
		if(Skill_Rate_Time < Time.timeSinceLevelLoad) {
			if(Skill_Rate_Time < Time.timeSinceLevelLoad) {

				Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;


				Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Transform_This_Obj.position + Weapon_Position, Transform_This_Obj.rotation) as GameObject;
				// The effect gets the parent of this object as Target_Trans. Transform_This_Obj
				// must have a parent, because otherwise .parent is null and the access throws.
				Skill_Instantiate.GetComponent<Boss_SkillEffect_Script>().Target_Trans = 
					Transform_This_Obj.parent.transform;
				Skill_Instantiate.GetComponent<Boss_SkillEffect_Script>().Sustainment_Time = 2.5f;
				
			}
		}
	}
	
	
	//=========================================


	void Boss16_Skill_5() {
		
		if(Skill_Rate_Time < Time.timeSinceLevelLoad) {

			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;


			// Draws three distinct tile indices from 0-11 by rejection sampling. Each later slot
			// starts equal to slot 0, so its loop runs at least once, and it redraws until it
			// matches no earlier slot.
			int[] TempInt = new int[3];

			TempInt[0] = Random.Range(0,12);

			TempInt[1] = TempInt[0];
			while(TempInt[0] == TempInt[1]) {
				TempInt[1] = Random.Range(0, 12);
			}

			TempInt[2] = TempInt[0];
			while((TempInt[0] == TempInt[2]) || (TempInt[1] == TempInt[2])) {
				TempInt[2] = Random.Range(0, 12);
			}


			for(int i=0; i<3; i++) {

				// Each of the three objects gets its own random whole-degree spin of 0-359,
				// relative to the boss rotation, before it is sent to its tile.
				Skill_Dir_Qua.eulerAngles = new Vector3(0f, 0f, Random.Range(0, 360));
				
				Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation*Weapon_Position, Transform_This_Obj.rotation*Skill_Dir_Qua) as GameObject;
				
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[TempInt[i]].transform;

			}
			
		}
	}
	
	//=========================================


	void Boss17_Skill_1() {
		
		if(Skill_Rate_Time < Time.timeSinceLevelLoad) {
			
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			

			int TempInt = Random.Range(0,2);
			
			if(TempInt == 0) {
				
				Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[0].transform.position, Quaternion.identity) as GameObject;

				Skill_Instantiate.GetComponent<Entire_Enemy_Move>().Direction_Random = -1;
				
			} else if(TempInt == 1) {
				
				Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[18].transform.position, Quaternion.identity) as GameObject;

				Skill_Instantiate.GetComponent<Entire_Enemy_Move>().Direction_Random = 1;
				
			}
			
			// Walks a fixed child path from the parent: child 0, then child 1, then child 0, then
			// child 0. Reordering or renesting that hierarchy changes the laser's target, or makes
			// GetChild throw if an index no longer exists.
			Skill_Instantiate.GetComponent<Laser_Line>().Target_Tran = Transform_This_Obj.parent.transform.GetChild(0).transform.
				GetChild(1).transform.GetChild(0).transform.GetChild(0).transform;
			
			Skill_Instantiate.GetComponent<Entire_Enemy_Move>().Random_Speed = 2.3f;
			
			StartCoroutine(IEnum_Boss17_Skill_1());
			
		}
	}

	/// <summary>
	/// After 0.5 s it cancels pending Invoke calls on the Entire_Enemy_Move of whatever
	/// Skill_Instantiate refers to at that moment. The field is read then; it is not captured when
	/// the coroutine started.
	/// </summary>
	IEnumerator IEnum_Boss17_Skill_1() {
		
		yield return new WaitForSeconds (0.5f);
		
		Skill_Instantiate.GetComponent<Entire_Enemy_Move>().CancelInvoke();
		
	}

	//=========================================

	void Boss17_Skill_2() {
		
		if(Skill_Rate_Time < Time.timeSinceLevelLoad) {

			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;


			// The integer range excludes 41, so the spread is -40 to 40 degrees inclusive.
			Skill_Dir_Qua.eulerAngles = new Vector3(0f, 0f, Random.Range(-40, 41));
			
			Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation*Weapon_Position, Transform_This_Obj.rotation*Skill_Dir_Qua) as GameObject;
			
		}
	}

	//=========================================


	void Boss17_Skill_4() {
		
		if(Skill_Rate_Time < Time.timeSinceLevelLoad) {

			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;


			// 0 places the pair to the left of the player collider, and 1 places it to the right.
			int TempInt = Random.Range(0,2);
			
			if(TempInt == 0) {
				// This write persists in the shared field. After the method returns, it holds the
				// second object's offset: (-1.2,1.4,0) or (1.1,1.4,0).
				Weapon_Position = new Vector3(-1.4f, 1.2f, 0f);	}
			else if(TempInt == 1) {
				Weapon_Position = new Vector3(1.4f, 1.2f, 0f);	}
			
			Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Transform_Player_Colider.position+Weapon_Position, Quaternion.identity) as GameObject;
			
			if(TempInt == 0) {
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Rotation_Value = 130.0f;  }
			else if(TempInt == 1) {
				// The right-side object is mirrored with a negative X scale and gets the negated
				// Skill_Rotation_Value, so the right side repeats the left's values with their
				// signs flipped.
				Skill_Instantiate.transform.localScale = new Vector3(-1f, 1f ,1f);
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Rotation_Value = -130.0f;  }
			
			if(TempInt == 0) {
				Weapon_Position = new Vector3(-1.2f, 1.4f, 0f);	}
			else if(TempInt == 1) {
				Weapon_Position = new Vector3(1.1f, 1.4f, 0f);	}
			
			Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Transform_Player_Colider.position+Weapon_Position, Quaternion.identity) as GameObject;
			
			if(TempInt == 0) {
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Rotation_Value = 150f;
				// The second object is shrunk to 0.7 and gets a larger rotation value: 150 against
				// 130 for the first.
				Skill_Instantiate.transform.localScale = new Vector3(0.7f, 0.7f, 1f);}
			else if(TempInt == 1) {
				Skill_Instantiate.transform.localScale = new Vector3(-0.7f, 0.7f ,1f);
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Rotation_Value = -150f;  }
			
		}
	}

	//=========================================


	void Boss17_Skill_5() {
		
		if(Skill_Rate_Time < Time.timeSinceLevelLoad) {

			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;


			// This is the integer overload despite the float variable, so the value is exactly 0
			// or 1 and the equality tests below hold exactly.
			float TempFloat = Random.Range(0, 2);
			
			float Temp = 0f;
			
			// Sets the start delay and the step: either 0 s rising by 0.4, or 3.6 s falling by
			// 0.4, so the tiles fill in forward or reverse order.
			if(TempFloat == 0.0f) {
				
				TempFloat = 0.0f;
				Temp = 0.4f;
			}
			else if(TempFloat == 1.0f)
			{
				TempFloat = 3.6f;
				Temp = -0.4f;
			}
			
			
			// This choice is independent of the timing choice. 0 uses the even tiles 0-18 (ten
			// spawns), and 1 uses the odd tiles 1-17 (nine spawns).
			int TempInt = Random.Range(0, 2);
			
			if(TempInt == 0) {
				StartCoroutine(IEnum_Boss17_Skill_5(TempFloat, 0));}
			else if(TempInt == 1) {
				StartCoroutine(IEnum_Boss17_Skill_5(TempFloat, 1));}
			
			// Example with start 3.6 and the even tiles: tile 0 at 3.6 s, tile 2 at 3.2 s, and so
			// on to tile 18 at about 0 s, so the sweep runs from tile 18 back to tile 0.
			TempFloat = TempFloat + Temp;
			
			if(TempInt == 0) {
				StartCoroutine(IEnum_Boss17_Skill_5(TempFloat, 2));}
			else if(TempInt == 1) {
				StartCoroutine(IEnum_Boss17_Skill_5(TempFloat, 3));}
			
			TempFloat = TempFloat + Temp;
			
			if(TempInt == 0) {
				StartCoroutine(IEnum_Boss17_Skill_5(TempFloat, 4));}
			else if(TempInt == 1) {
				StartCoroutine(IEnum_Boss17_Skill_5(TempFloat, 5));}
			
			TempFloat = TempFloat + Temp;
			
			if(TempInt == 0) {
				StartCoroutine(IEnum_Boss17_Skill_5(TempFloat, 6));}
			else if(TempInt == 1) {
				StartCoroutine(IEnum_Boss17_Skill_5(TempFloat, 7));}
			
			TempFloat = TempFloat + Temp;
			
			if(TempInt == 0) {
				StartCoroutine(IEnum_Boss17_Skill_5(TempFloat, 8));}
			else if(TempInt == 1) {
				StartCoroutine(IEnum_Boss17_Skill_5(TempFloat, 9));}
			
			TempFloat = TempFloat + Temp;
			
			if(TempInt == 0) {
				StartCoroutine(IEnum_Boss17_Skill_5(TempFloat, 10));}
			else if(TempInt == 1) {
				StartCoroutine(IEnum_Boss17_Skill_5(TempFloat, 11));}
			
			TempFloat = TempFloat + Temp;
			
			if(TempInt == 0) {
				StartCoroutine(IEnum_Boss17_Skill_5(TempFloat, 12));}
			else if(TempInt == 1) {
				StartCoroutine(IEnum_Boss17_Skill_5(TempFloat, 13));}
			
			TempFloat = TempFloat + Temp;
			
			if(TempInt == 0) {
				StartCoroutine(IEnum_Boss17_Skill_5(TempFloat, 14));}
			else if(TempInt == 1) {
				StartCoroutine(IEnum_Boss17_Skill_5(TempFloat, 15));}
			
			TempFloat = TempFloat + Temp;
			
			if(TempInt == 0) {
				StartCoroutine(IEnum_Boss17_Skill_5(TempFloat, 16));}
			else if(TempInt == 1) {
				StartCoroutine(IEnum_Boss17_Skill_5(TempFloat, 17));}
			
			TempFloat = TempFloat + Temp;
			
			if(TempInt == 0) {
				StartCoroutine(IEnum_Boss17_Skill_5(TempFloat, 18));}

		}
	}

	/// <summary>
	/// Spawns Skill_Prefab_Copy, not a Skill_Prefab entry, with no rotation. Each call also
	/// overwrites the shared Skill_Instantiate.
	/// </summary>
	IEnumerator IEnum_Boss17_Skill_5(float TempFloat, int TempInt) {
		
		yield return new WaitForSeconds (TempFloat);
		
		Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[TempInt].transform.position, Quaternion.identity) as GameObject;
		
	}

	//=========================================

	void Boss18_Skill_1() {

		if(Skill_Rate_Time < Time.timeSinceLevelLoad) {

			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

			float TempFloat = 0.0f;

			// Seven shots. The delay is raised before each start, so they fire at 0.05, 0.10, ...
			// 0.35 s instead of the first one at 0.
			for(int i=0; i<7; i++) {

				TempFloat = TempFloat + 0.05f;

				StartCoroutine(IEnum_Boss18_Skill_1(TempFloat));

			}
		}
	}

	IEnumerator IEnum_Boss18_Skill_1(float Temp_Float) {

		yield return new WaitForSeconds (Temp_Float);

		// Float Random.Range includes both ends, so each shot deviates by up to 5 degrees either
		// way. Skill_EngleVal is read when the shot fires, not when the burst began.
		float Boss5_Skill_3_Random = Random.Range (-5f, 5f);
		// Skill_Dir_Qua is shared, but it is set and used with no yield in between, so the
		// overlapping coroutines cannot mix their angles.
		Skill_Dir_Qua.eulerAngles = new Vector3(0f, 0f, Skill_EngleVal + Boss5_Skill_3_Random);
		
		Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation*Weapon_Position, Transform_This_Obj.rotation*Skill_Dir_Qua) as GameObject;

	}


	//================================================


	void Boss18_Skill_2() {
		
		if(Skill_Rate_Time < Time.timeSinceLevelLoad) {

			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;


			Skill_Dir_Qua.eulerAngles = new Vector3(0f, 0f, Skill_EngleVal);
			
			Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation*Weapon_Position, Transform_This_Obj.rotation*Skill_Dir_Qua) as GameObject;
			
			
			// Gives 0-2, with 3 excluded, which selects tile 3, 6 or 9 as the target.
			int TempInt = Random.Range(0,3);
			
			if(TempInt == 0) {
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[3].transform;}
			else if(TempInt == 1) {
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[6].transform;}
			else if(TempInt == 2) {
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[9].transform;}
			else if(TempInt == 3) {
				Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[12].transform;}

		}
	}


	//================================================


	void Boss18_Skill_3() {
		
		if(Skill_Rate_Time < Time.timeSinceLevelLoad) {

			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;


			// Draws four distinct indices in 0-13 with the same redraw-until-unique scheme used
			// for three tiles in Boss16_Skill_5.
			int[] TempInt = new int[4];
			
			TempInt[0] = Random.Range(0,14);
			
			TempInt[1] = TempInt[0];
			while(TempInt[0] == TempInt[1]) {
				TempInt[1] = Random.Range(0, 14);
			}
			
			TempInt[2] = TempInt[0];
			while((TempInt[0] == TempInt[2]) || (TempInt[1] == TempInt[2])) {
				TempInt[2] = Random.Range(0, 14);
			}
			
			TempInt[3] = TempInt[0];
			while((TempInt[0] == TempInt[3]) || (TempInt[1] == TempInt[3]) || (TempInt[2] == TempInt[3])) {
				TempInt[3] = Random.Range(0, 14);
			}
			
			
			for(int i=0; i<4; i++) {
				
				Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[TempInt[i]].transform.position, Quaternion.identity) as GameObject;
				
			}
			
		}
	}


	//================================================


	void Boss18_Skill_4() {
		
		if(Skill_Rate_Time < Time.timeSinceLevelLoad) {

			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;


			// A single draw shifts X and Y by the same amount, so the spawn point moves along a
			// diagonal between (-5.5,2.7) and (-4.4,3.8).
			float TempRandom = Random.Range (-0.5f, 0.6f);

			Weapon_Position = new Vector3(-5.0f+TempRandom, 3.2f+TempRandom, -0.3f);


			// Whole degrees from 15 to 75.
			Skill_Dir_Qua.eulerAngles = new Vector3(0f, 0f, Random.Range(15, 76));
			
			// Weapon_Position is used here as an absolute world position, not an offset, and the
			// new value stays in the shared field.
			Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Weapon_Position, Skill_Dir_Qua) as GameObject;
			
			// Integer overload, so the speed is 5, 6 or 7.
			Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Speed = Random.Range(5, 8);
			
		}
	}


	//================================================


	void Boss18_Skill_5() {
		
		if(Skill_Rate_Time < Time.timeSinceLevelLoad) {

			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;


			// Weapon_Position is again used as an absolute position, so this spawn point is
			// whatever a previous routine or setting left in the field.
			Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Weapon_Position, Quaternion.identity) as GameObject;
			
			GameObject Skill_Instantiate_Serve = null;
			
			// A Skill_Prefab[5] object is spawned at once on the same spot, with the main object
			// as its Target_Trans. The coroutine adds a second one after 0.7 s.
			Skill_Instantiate_Serve = Instantiate (Skill_Prefab[5], Skill_Instantiate.transform.position , Quaternion.identity) as GameObject;
			
			Skill_Instantiate_Serve.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Skill_Instantiate.transform;
			
			StartCoroutine(IEnum_Boss18_Skill_5(Skill_Instantiate));
			
		}
	}
	
	
	IEnumerator IEnum_Boss18_Skill_5(GameObject Temp_Obj) {
		
		yield return new WaitForSeconds (0.7f);
		
		GameObject Skill_Instantiate_Serve = null;
		
		// The spawn point comes from Temp_Obj, which was captured at start. Target_Trans reads the
		// shared Skill_Instantiate as it stands after the wait.
		Skill_Instantiate_Serve = Instantiate (Skill_Prefab[5], Temp_Obj.transform.position , Quaternion.identity) as GameObject;
		
		Skill_Instantiate_Serve.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Skill_Instantiate.transform;
		
	}
	


	//================================================


	void Boss19_1_Skill_1() {
		
		if(Skill_Rate_Time < Time.timeSinceLevelLoad) {

			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;


			// Chooses one of four fixed Map_Tile_Num indices. Map_Tile_Num needs at least 129
			// entries for index 128.
			int TempInt = Random.Range(0,4);
			
			if(TempInt == 0) {
				StartCoroutine(IEnum_Boss19_1_Skill_1(33));}
			else if(TempInt == 1) {
				StartCoroutine(IEnum_Boss19_1_Skill_1(60));}
			else if(TempInt == 2) {
				StartCoroutine(IEnum_Boss19_1_Skill_1(128));}
			else if(TempInt == 3) {
				StartCoroutine(IEnum_Boss19_1_Skill_1(31));}

		}
	}

	IEnumerator IEnum_Boss19_1_Skill_1(int Temp_int) {

		GameObject Temp_Instantiate = null;
		
		// Map_Tile_Num entries are used directly as positions. The Skill_Prefab[0] object appears
		// first, and Skill_Prefab[1] follows on the same spot 1.5 s later.
		Temp_Instantiate = Instantiate (Skill_Prefab[0], Map_Tile.Map_Tile_Num[Temp_int], Quaternion.identity) as GameObject;
			
		yield return new WaitForSeconds (1.5f);
			
		Temp_Instantiate = Instantiate (Skill_Prefab[1], Map_Tile.Map_Tile_Num[Temp_int], Quaternion.identity) as GameObject;
			
		// The second prefab must hold a child named Boss_Colider with Entire_AutoLook, or this
		// line throws. Its look target is the player collider.
		Temp_Instantiate.transform.FindChild("Boss_Colider").GetComponent<Entire_AutoLook>().Target_Pos = Transform_Player_Colider;
		
	}
	
	//================================================


	void Boss19_Skill_1() {
		
		if(Skill_Rate_Time < Time.timeSinceLevelLoad) {

			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;


			Skill_Dir_Qua.eulerAngles = new Vector3(0f, 0f, Skill_EngleVal);
			
			Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation*Weapon_Position, Transform_This_Obj.rotation*Skill_Dir_Qua) as GameObject;
			
			// Tile 0-7 becomes the target. Boss19_Skill_2 below runs the same steps.
			int TempInt = Random.Range(0,8);
			
			Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[TempInt].transform;

		}
	}

	//================================================


	void Boss19_Skill_2() {
		
		if(Skill_Rate_Time < Time.timeSinceLevelLoad) {

			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;


			Skill_Dir_Qua.eulerAngles = new Vector3(0f, 0f, Skill_EngleVal);
			
			Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation*Weapon_Position, Transform_This_Obj.rotation*Skill_Dir_Qua) as GameObject;
			
			
			int TempInt = Random.Range(0,8);
			
			Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[TempInt].transform;
		}
	}


	//================================================


	void Boss20_Skill_1() {
		
		if(Skill_Rate_Time < Time.timeSinceLevelLoad) {

			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;


			// Float range, so the shot spreads up to 15 degrees to either side of Skill_EngleVal.
			float TempFloat = Random.Range(-15.0f, 15.0f);
			
			Skill_Dir_Qua.eulerAngles = new Vector3(0f, 0f, Skill_EngleVal + TempFloat);
			
			Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation*Weapon_Position, Transform_This_Obj.rotation*Skill_Dir_Qua) as GameObject;

		}
	}

	//================================================


	void Boss20_Skill_2() {
		
		if(Skill_Rate_Time < Time.timeSinceLevelLoad) {

			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;


			// Sets an offset 1.5 units above the player collider, and the value stays in the
			// shared Weapon_Position afterwards.
			Weapon_Position = new Vector3(0, 1.5f, 0);
			
			Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Transform_Player_Colider.position+Weapon_Position, Quaternion.identity) as GameObject;
			
		}
	}


	//================================================


	void Boss20_Skill_3() {
		
		if(Skill_Rate_Time < Time.timeSinceLevelLoad) {

			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;


			// Whole degrees 0-360, with 361 excluded. Because 0 and 360 point the same way, that
			// heading is twice as likely as any other.
			Skill_Dir_Qua.eulerAngles = new Vector3(0f, 0f, Random.Range(0, 361));
			
			Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation*Weapon_Position, Transform_This_Obj.rotation*Skill_Dir_Qua) as GameObject;
			
			Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Speed = Random.Range(2.0f, 3.0f);
			// Integer overload, so the value is 10-39.
			Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Rotation_Value = Random.Range(10, 40);
			
			GameObject Skill_Instantiate_Serve = null;
			
			// A Skill_Prefab[3] object starts at the same point and heading and gets the first
			// object as Target_Trans. It has its own random speed and Skill_Guided_Value.
			Skill_Instantiate_Serve = Instantiate (Skill_Prefab[3], Transform_This_Obj.position + Transform_Boss_Colider.localRotation*Weapon_Position, Transform_This_Obj.rotation*Skill_Dir_Qua) as GameObject;
			
			Skill_Instantiate_Serve.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Skill_Instantiate.transform;
			Skill_Instantiate_Serve.GetComponent<Boss_SkillPrefab_Script>().Skill_Speed = Random.Range(2.0f, 4.0f);
			Skill_Instantiate_Serve.GetComponent<Boss_SkillPrefab_Script>().Skill_Guided_Value = Random.Range(0.5f, 2.0f);
		}
	}


	//================================================


	void Boss20_Skill_4() {
		
		if(Skill_Rate_Time < Time.timeSinceLevelLoad) {

			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;


			Skill_Dir_Qua.eulerAngles = new Vector3(0f, 0f,Skill_EngleVal);
			
			// Four slots one unit apart, at X -1.5, -0.5, 0.5 and 1.5 with Y -0.5, each turned
			// with the collider. Every slot gets a Skill_Prefab[5] object and a Skill_Prefab_Copy
			// object with the same position and heading.
			Weapon_Position = new Vector3(-1.5f, -0.5f, 0);
			
			Instantiate (Skill_Prefab[5], Transform_This_Obj.position + Transform_Boss_Colider.localRotation*Weapon_Position, Transform_This_Obj.rotation*Skill_Dir_Qua);
			
			Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation*Weapon_Position, Transform_This_Obj.rotation*Skill_Dir_Qua) as GameObject;
			
			Weapon_Position = new Vector3(-0.5f, -0.5f, 0);
			
			Instantiate (Skill_Prefab[5], Transform_This_Obj.position + Transform_Boss_Colider.localRotation*Weapon_Position, Transform_This_Obj.rotation*Skill_Dir_Qua);
			
			Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation*Weapon_Position, Transform_This_Obj.rotation*Skill_Dir_Qua) as GameObject;
			
			Weapon_Position = new Vector3(0.5f, -0.5f, 0);
			
			Instantiate (Skill_Prefab[5], Transform_This_Obj.position + Transform_Boss_Colider.localRotation*Weapon_Position, Transform_This_Obj.rotation*Skill_Dir_Qua);
			
			Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation*Weapon_Position, Transform_This_Obj.rotation*Skill_Dir_Qua) as GameObject;
			
			Weapon_Position = new Vector3(1.5f, -0.5f, 0);
			
			Instantiate (Skill_Prefab[5], Transform_This_Obj.position + Transform_Boss_Colider.localRotation*Weapon_Position, Transform_This_Obj.rotation*Skill_Dir_Qua);
			
			// Afterwards, Skill_Instantiate holds only the last slot's object, and Weapon_Position
			// stays at (1.5,-0.5,0).
			Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation*Weapon_Position, Transform_This_Obj.rotation*Skill_Dir_Qua) as GameObject;
			
		}
	}


	//================================================


	void Boss20_Skill_5() {
		
		if(Skill_Rate_Time < Time.timeSinceLevelLoad) {

			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;


			// Only the cooldown is handled here. The spawning itself runs inside the
			// IEnum_Boss20_Skill_5 coroutine.
			StartCoroutine(IEnum_Boss20_Skill_5());
			
		}
	}


}
