/*
 * Spawns boss attack objects for a set of skill routines. Each routine is gated by the shared
 * Skill_Rate_Time: a call fires only once Time.timeSinceLevelLoad has passed it, and then pushes
 * the next allowed time forward by Skill_Rate_Val. Spawns come from Skill_Prefab_Copy or from
 * fixed slots of Skill_Prefab, placed at a rotated weapon offset from the object, on entries of
 * Map_Tile.Move_Tile_Num, or near the player collider. Coroutines add delayed follow-up spawns.
 * Skill_Instantiate, Skill_Dir_Qua, Skill_EngleVal and Weapon_Position are fields shared by all
 * routines, so what one routine writes is what the next one reads.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class Boss_SkillTable_Script : MonoBehaviour {
    /// <summary>
    /// Fires a pair from the same point and heading. The first is a Skill_Prefab_Copy with an
    /// integer tilt of -50..49 (integer Random.Range excludes the upper bound), speed 2..4 and
    /// rotation value -10..9. The second is a Skill_Prefab[4] whose Target_Trans is the first one's
    /// transform, with its own speed and a guided value of 1..2. Both prefabs need
    /// Boss_SkillPrefab_Script.
    /// </summary>
    void Boss26_Skill_4() {
        // The next time is set before spawning, so calls during the cooldown do nothing. With
        // Skill_Rate_Val 0.5 and a shot at 10.0 s, calls before 10.5 s are ignored.
        if(Skill_Rate_Time < Time.timeSinceLevelLoad) {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            Skill_Dir_Qua.eulerAngles = new Vector3(0.0f, 0.0f, Random.Range(-50, 50));
            // The weapon offset is rotated by the collider's local rotation before being added to
            // the object's position. The tilt is applied on top of the object's own rotation, so
            // the spread is relative to its facing.
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Speed          = Random.Range(2.0f, 4.0f);
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Rotation_Value = Random.Range(-10, 10);
            GameObject Skill_Instantiate_2 = null;
            Skill_Instantiate_2 = Instantiate(Skill_Prefab[4], Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            Skill_Instantiate_2.GetComponent<Boss_SkillPrefab_Script>().Target_Trans       = Skill_Instantiate.transform;
            Skill_Instantiate_2.GetComponent<Boss_SkillPrefab_Script>().Skill_Speed        = Random.Range(2.0f, 4.0f);
            Skill_Instantiate_2.GetComponent<Boss_SkillPrefab_Script>().Skill_Guided_Value = Random.Range(1.0f, 2.0f);
        }
    }
    /// <summary>
    /// Spawns at the weapon point and starts a coroutine that places a second object near the
    /// player 0.667 seconds later.
    /// </summary>
    void Boss26_Skill_5() {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad) {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

			Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation) as GameObject;
			StartCoroutine(Ienum_Boss26_Skill_5());
        }
    }
    IEnumerator Ienum_Boss26_Skill_5() {
	    yield return new WaitForSeconds(0.667f);

		// The player position is read when the coroutine resumes, not when the skill fired. Each
		// axis gets an offset in [-1.0, 1.1], and float Random.Range includes both ends. This also
		// overwrites Skill_Instantiate.
		Skill_Instantiate = Instantiate(Skill_Prefab[6], Transform_Player_Colider.transform.position + new Vector3(Random.Range(-1.0f, 1.1f), Random.Range(-1.0f, 1.1f), 0.0f), Quaternion.identity) as GameObject;
    }

    void Boss27_Skill_2() {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad) {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            // Tile index 0..15, so Move_Tile_Num needs at least 16 entries. Weapon_Position is
            // added unrotated here, as a plain offset from the tile.
            int Temp_Int = Random.Range(0, 16);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[Temp_Int].transform.position + Weapon_Position, Quaternion.identity) as GameObject;
        }
    }
    /// <summary>
    /// Places four Laser_Line objects on tiles 2, 6, 10 and 14. The first two target child 2 of the
    /// transform reached through the parent's first child's first child, and the last two target
    /// child 1. Each spawn and its target go to their own coroutine before Skill_Instantiate is
    /// reused, so each coroutine keeps its own pair.
    /// </summary>
    void Boss27_Skill_3() {
		if(Skill_Rate_Time < Time.timeSinceLevelLoad) {
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			
			Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[2].transform.position + Weapon_Position, Quaternion.identity) as GameObject;
			Skill_Instantiate.GetComponent<Laser_Line>().Target_Tran = Transform_This_Obj.parent.transform.GetChild(0).transform.GetChild(0).transform.GetChild(2).transform;
			Transform Target_Tran            = Skill_Instantiate.GetComponent<Laser_Line>().Target_Tran;
			StartCoroutine(IEnum_Boss27_Skill_3(Skill_Instantiate, Target_Tran));
			Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Map_Tile.Move_Tile_Num [6].transform.position + Weapon_Position, Quaternion.identity) as GameObject;
			Skill_Instantiate.GetComponent<Laser_Line> ().Target_Tran = Transform_This_Obj.parent.transform.GetChild (0).transform.GetChild (0).transform.GetChild (2).transform;
			Target_Tran = Skill_Instantiate.GetComponent<Laser_Line> ().Target_Tran;
			StartCoroutine (IEnum_Boss27_Skill_3 (Skill_Instantiate, Target_Tran));
			Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Map_Tile.Move_Tile_Num [10].transform.position + Weapon_Position, Quaternion.identity) as GameObject;
			Skill_Instantiate.GetComponent<Laser_Line> ().Target_Tran = Transform_This_Obj.parent.transform.GetChild (0).transform.GetChild (0).transform.GetChild (1).transform;
			Target_Tran = Skill_Instantiate.GetComponent<Laser_Line> ().Target_Tran;
			StartCoroutine (IEnum_Boss27_Skill_3 (Skill_Instantiate, Target_Tran));
			Skill_Instantiate = Instantiate (Skill_Prefab_Copy, Map_Tile.Move_Tile_Num [14].transform.position + Weapon_Position, Quaternion.identity) as GameObject;
			Skill_Instantiate.GetComponent<Laser_Line> ().Target_Tran = Transform_This_Obj.parent.transform.GetChild (0).transform.GetChild (0).transform.GetChild (1).transform;
			Target_Tran = Skill_Instantiate.GetComponent<Laser_Line> ().Target_Tran;
			StartCoroutine (IEnum_Boss27_Skill_3 (Skill_Instantiate, Target_Tran));
		}
    }
    /// <summary>
    /// Callers pass the spawned line object first and its target transform second, so Target_Obj is
    /// the line object and This_Trans is the target. Shots follow at 1.5, 3.0 and 4.5 seconds, and
    /// each shot re-reads both positions at that moment.
    /// </summary>
    IEnumerator IEnum_Boss27_Skill_3(GameObject Target_Obj, Transform This_Trans) {
        yield return new WaitForSeconds(1.5f);
		Boss27_Skill_3_1(Target_Obj, This_Trans);
        yield return new WaitForSeconds(1.5f);
		Boss27_Skill_3_1(Target_Obj, This_Trans);
        yield return new WaitForSeconds(1.5f);
		Boss27_Skill_3_1(Target_Obj, This_Trans);
    }
	void Boss27_Skill_3_1(GameObject Target_Obj, Transform This_Trans) {
		// Direction from the target to the line object. Vector3.Angle against straight down yields
		// only 0..180, with no side.
		Vector3 Temp_Vec3 = (Target_Obj.transform.position - This_Trans.gameObject.transform.position).normalized;
		float Temp_Float = Vector3.Angle(new Vector3(0.0f, -1.0f, 0.0f), Temp_Vec3);
		// 벡터 -> 쿼터니언으로 변화 시키다가 오일러 값으로 바꾸면 -90 ~ 90의 값이 0 ~ 180으로 나타나서 크기로 분류 하는 과정
		if(Target_Obj.transform.position.x < This_Trans.gameObject.transform.position.x) {
			// After this, a z rotation by the angle turns local down onto the direction. For
			// example, direction (-1, 0) gives 90; the object lies to the left, so the angle
			// becomes 270, and down rotated that far points left. Direction (0.707, -0.707) keeps
			// 45.
			Temp_Float = 360 - Temp_Float;
		}
		Quaternion Temp_Qua = Quaternion.identity;
		Temp_Qua.eulerAngles = new Vector3(0.0f, 0.0f, Temp_Float);
		
		// Skill_Prefab[3] spawns at the target transform, not at the line object, with its local
		// down axis pointing at the line object.
		Skill_Instantiate = Instantiate(Skill_Prefab[3], This_Trans.transform.position, Temp_Qua) as GameObject;
	}
    void Boss27_Skill_4() {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad) {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            // Each cast starts its own coroutine with a random 0..1 second delay. Casts overlap if
            // that delay plus the 1 second wait exceeds Skill_Rate_Val.
            StartCoroutine(Ienum_Boss27_Skill_4(Random.Range(0.0f, 1.0f)));
        }
    }
    IEnumerator Ienum_Boss27_Skill_4(float Temp_Float) {
        yield return new WaitForSeconds(Temp_Float);
        // The point is drawn in world space around the origin, with x in [-6, 6] and y in [-3.5,
        // 3.5], regardless of where the boss is.
        Vector3 Temp_Position = new Vector3(Random.Range(-6.0f, 6.0f), Random.Range(-3.5f, 3.5f), 0.0f);
        Instantiate(Skill_Prefab_Copy, Vector3.zero + Temp_Position, Quaternion.identity);

        // The first spawn is not stored. One second later, Skill_Prefab[5] appears at the same
        // point with an integer speed of 40..79.
        yield return new WaitForSeconds(1.0f);
        Skill_Instantiate = Instantiate(Skill_Prefab[5], Vector3.zero + Temp_Position, Quaternion.identity) as GameObject;
        Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Speed     = Random.Range(40, 80);
    }

	void Boss27_Skill_5() {
		if(Skill_Rate_Time < Time.timeSinceLevelLoad) {
			Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
			
			// Random.Range(0, 2) is an integer 0 or 1 stored as a float. Choice 0 starts at delay
			// 0 and adds 0.4 per tile; choice 1 starts at 3.2 and subtracts 0.4.
			float Temp_Float = Random.Range(0, 2);
			float Temp_Float_2 = 0;
			if(Temp_Float == 0) {
				Temp_Float = 0.0f;
				Temp_Float_2 = 0.4f;
			} else if(Temp_Float == 1) {
				Temp_Float = 3.2f;
				Temp_Float_2 = -0.4f;
			}
			// Picks even tiles (0, 2, .., 14) or odd tiles (1, 3, .., 15): the k-th coroutine gets
			// tile 2k plus this value.
			int Temp_Int = Random.Range(0, 2);
			if(Temp_Int == 0) {
				StartCoroutine(IEnum_Boss27_Skill_5(Temp_Float, 0));
			} else if(Temp_Int == 1) {
				StartCoroutine(IEnum_Boss27_Skill_5(Temp_Float, 1));
			}

			// Example: choice 1 with odd tiles fires tile 1 at 3.2 s, tile 3 at 2.8 s, and so on
			// down to tile 15 at 0.4 s, so the sweep runs from high index to low. Choice 0 runs
			// from low to high and starts at once. Both sweeps span 2.8 s.
			Temp_Float += Temp_Float_2;
			if(Temp_Int == 0) {
				StartCoroutine(IEnum_Boss27_Skill_5(Temp_Float, 2));
			} else if(Temp_Int == 1) {
				StartCoroutine(IEnum_Boss27_Skill_5(Temp_Float, 3));
			}

			Temp_Float += Temp_Float_2;
			if(Temp_Int == 0) {
				StartCoroutine(IEnum_Boss27_Skill_5(Temp_Float, 4));
			} else if(Temp_Int == 1) {
				StartCoroutine(IEnum_Boss27_Skill_5(Temp_Float, 5));
			}

			Temp_Float += Temp_Float_2;
			if(Temp_Int == 0) {
				StartCoroutine(IEnum_Boss27_Skill_5(Temp_Float, 6));
			} else if(Temp_Int == 1) {
				StartCoroutine(IEnum_Boss27_Skill_5(Temp_Float, 7));
			}

			Temp_Float += Temp_Float_2;
			if(Temp_Int == 0) {
				StartCoroutine(IEnum_Boss27_Skill_5(Temp_Float, 8));
			} else if(Temp_Int == 1) {
				StartCoroutine(IEnum_Boss27_Skill_5(Temp_Float, 9));
			}

			Temp_Float += Temp_Float_2;
			if(Temp_Int == 0) {
				StartCoroutine(IEnum_Boss27_Skill_5(Temp_Float, 10));
			} else if(Temp_Int == 1) {
				StartCoroutine(IEnum_Boss27_Skill_5(Temp_Float, 11));
			}

			Temp_Float += Temp_Float_2;
			if(Temp_Int == 0) {
				StartCoroutine(IEnum_Boss27_Skill_5(Temp_Float, 12));
			} else if(Temp_Int == 1) {
				StartCoroutine(IEnum_Boss27_Skill_5(Temp_Float, 13));
			}

			Temp_Float += Temp_Float_2;
			if(Temp_Int == 0) {
				StartCoroutine(IEnum_Boss27_Skill_5(Temp_Float, 14));
			} else if(Temp_Int == 1) {
				StartCoroutine(IEnum_Boss27_Skill_5(Temp_Float, 15));
			}
		}
	}
	IEnumerator IEnum_Boss27_Skill_5(float Temp_Float, int Temp_int) {
		yield return new WaitForSeconds(Temp_Float);
		// Spawns at the tile's exact position, without adding Weapon_Position as the other tile
		// skills do.
		Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[Temp_int].transform.position, Quaternion.identity) as GameObject;
	}




    /// <summary>
    /// Three objects from the weapon point, each with its own heading of 0..359 and an Animator
    /// speed of 0.7..1.2, so the prefab needs an Animator. Skill_EngleVal keeps the last heading
    /// afterward.
    /// </summary>
    void Boss28_Skill_2() {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad) {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            for(int i = 0; i < 3; i++) {
                Skill_EngleVal = Random.Range(0, 360);
                Skill_Dir_Qua.eulerAngles      = new Vector3(0.0f, 0.0f, Skill_EngleVal);
                Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
                Skill_Instantiate.GetComponent<Animator>().speed = Random.Range(0.7f, 1.2f);
            }
        }
    }

    void Boss28_Skill_3() {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad) {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            Skill_EngleVal = Random.Range(0, 360);
            Skill_Dir_Qua.eulerAngles      = new Vector3(0.0f, 0.0f, Skill_EngleVal);
            // Tile 0..11 with a random heading; Weapon_Position is added unrotated.
            int Temp_Int                   = Random.Range(0, 12);
            Skill_Instantiate              = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[Temp_Int].transform.position + Weapon_Position,  Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
        }
    }
    void Boss28_Skill_4() {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad) {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            Skill_EngleVal = Random.Range(0, 360);
            Skill_Dir_Qua.eulerAngles      = new Vector3(0.0f, 0.0f, Skill_EngleVal);
            // Random.Range(3, 8) picks Skill_Prefab slot 3..7, so the array needs at least 8
            // entries. Speed is a float in [0, 15] and can be 0.
            Skill_Instantiate = Instantiate(Skill_Prefab[Random.Range(3, 8)], Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Speed     = Random.Range(0.0f, 15.0f);
        }
    }
    void Boss28_Skill_5() {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad) {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            // Draws no new angle. It reuses the current Skill_EngleVal, such as the last heading
            // from Boss28_Skill_2, and aims at tile 0..11 through Target_Trans.
            Skill_Dir_Qua.eulerAngles          = new Vector3(0.0f, 0.0f, Skill_EngleVal);
            Skill_Instantiate                  = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            int Temp_Int                       = Random.Range(0, 12);
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[Temp_Int].transform;
        }
    }
    void Boss28_Monster_Skill_1() {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad) {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            Skill_Dir_Qua.eulerAngles      = new Vector3(0.0f, 0.0f, Skill_EngleVal);
            // Spawns at the object's own position with identity rotation, so neither
            // Weapon_Position nor Skill_Dir_Qua affects it.
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position, Quaternion.identity) as GameObject;
        }
    }

    void Boss29_Skill_1() {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad) {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            
            // One jitter of -15..15 is shared by all three shots, so the fan keeps its 30 degree
            // spacing while turning as a whole. Jitter 7 gives -23, 7 and 37.
            int Temp_int    = Random.Range(-15, 16);
            Skill_Dir_Qua.eulerAngles = new Vector3(0.0f, 0.0f, -30 + Temp_int);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;

            Skill_Dir_Qua.eulerAngles = new Vector3(0.0f, 0.0f, 0 + Temp_int);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;

            Skill_Dir_Qua.eulerAngles = new Vector3(0.0f, 0.0f, 30 + Temp_int);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
        }
    }


    void Boss29_Skill_2() {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad) {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            int Temp_Int    = Random.Range(0, 12);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[Temp_Int].transform.position + Weapon_Position, Quaternion.identity) as GameObject;
        }
    }

    void Boss29_Skill_3() {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad) {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            // Requires Entire_Player_Move on the player collider's parent; Slow_Method(2.0f) is
            // called before any spawn.
            Player_Colider.transform.parent.GetComponent<Entire_Player_Move>().Slow_Method(2.0f);

            int[] Temp_Int    = new int[3];
            Temp_Int[0]     = Random.Range(0, 12);
            Temp_Int[1]     = Temp_Int[0];
            Temp_Int[2]     = Temp_Int[0];
            // Rejection loops make the three indices distinct: the second is redrawn until it
            // differs from the first, and the third until it differs from both. The range must
            // offer at least 3 values for the loops to end.
            while(Temp_Int[0] == Temp_Int[1]) {
                Temp_Int[1] = Random.Range(0, 12);
            }
            while(Temp_Int[0] == Temp_Int[2] || Temp_Int[1] == Temp_Int[2]) {
                Temp_Int[2] = Random.Range(0, 12);
            }
            for(int i = 0; i < 3; i++) {
                Skill_EngleVal = Random.Range(0, 360);
                Skill_Dir_Qua.eulerAngles      = new Vector3(0.0f, 0.0f, Skill_EngleVal);
                Skill_Instantiate              = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[Temp_Int[i]].transform.position + Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;

            }
        }
    }

    void Boss29_Monster_Skill_1() {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad) {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            
            Skill_Dir_Qua.eulerAngles      = new Vector3(0.0f, 0.0f, Skill_EngleVal);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position  + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            // The follow-up Skill_Prefab[1] is spawned after half a second. It uses the object's
            // transform and Skill_Dir_Qua as they are then, which may differ from this spawn's.
            StartCoroutine(IEnum_Boss29_Monster_Skill_1(0.5f));
        }
    }
    IEnumerator IEnum_Boss29_Monster_Skill_1(float Temp_Float) {
        yield return new WaitForSeconds(Temp_Float);
       Skill_Instantiate = Instantiate(Skill_Prefab[1], Transform_This_Obj.position  + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
    }
    
    void Boss30_Skill_1() {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad) {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            // Index 0..19, so Move_Tile_Num needs 20 entries here and in Boss30_Skill_3.
            int Temp_Int    = Random.Range(0, 20);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[Temp_Int].transform.position + Weapon_Position, Quaternion.identity) as GameObject;
        }
    }
    void Boss30_Skill_2() {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad) {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            Skill_Dir_Qua.eulerAngles = new Vector3(0.0f, 0.0f, Skill_EngleVal);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            // The prefab needs Boss_SkillEffect_Script on its root and Boss_SkillPrefab_Script on
            // its first child. The root is pointed at this object with Sustainment_Time 12.1, and
            // the child at the boss collider.
            Skill_Instantiate.GetComponent<Boss_SkillEffect_Script>().Target_Trans = Transform_This_Obj;
            Skill_Instantiate.GetComponent<Boss_SkillEffect_Script>().Sustainment_Time = 12.1f;
            Skill_Instantiate.transform.GetChild(0).transform.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Transform_Boss_Colider;
        }
    }
    void Boss30_Skill_3() {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad) {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            Skill_Dir_Qua.eulerAngles = new Vector3(0.0f, 0.0f, Skill_EngleVal);
            // Twelve objects share one point and heading, but each gets an independent tile 0..19
            // as its target, so tiles may repeat.
            for(int i = 0; i < 12; i++) {
                Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
                int Temp_Int = Random.Range(0, 20);
                Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[Temp_Int].transform;
            }
        }
    }
    void Boss30_Skill_4() {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad) {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            // Five shots fall in integer bands [-50, -31], [-30, -11], [-10, 9], [10, 29] and [30,
            // 49], all moved by one jitter of -15..15. With jitter -15 the spread covers -65..34.
            int Temp_int    = Random.Range(-15, 16);
            Skill_Dir_Qua.eulerAngles = new Vector3(0.0f, 0.0f, Random.Range(-50, -30) + Temp_int);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;

            Skill_Dir_Qua.eulerAngles = new Vector3(0.0f, 0.0f, Random.Range(-30, -10) + Temp_int);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;

            Skill_Dir_Qua.eulerAngles = new Vector3(0.0f, 0.0f, Random.Range(-10, 10) + Temp_int);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;

            Skill_Dir_Qua.eulerAngles = new Vector3(0.0f, 0.0f, Random.Range(10, 30) + Temp_int);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;

            Skill_Dir_Qua.eulerAngles = new Vector3(0.0f, 0.0f, Random.Range(30, 50) + Temp_int);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
        }
    }
    void Boss30_Skill_5() {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad) {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            // Overwrites the shared Weapon_Position with a border point: side 0 is x = -7.4, side
            // 1 is x = 7.4, side 2 is y = -4.6 and side 3 is y = 4.6. The free coordinate is
            // inclusive up to 4.7 or 7.5. Skills that add Weapon_Position to their spawn point
            // read this value until it is reassigned.
            int Temp_Int    = Random.Range(0, 4);
            if(Temp_Int == 0) {
                Weapon_Position  = new Vector3(-7.4f, Random.Range(-4.6f, 4.7f), 0.0f);
            } else if(Temp_Int == 1) {
                Weapon_Position  = new Vector3(7.4f, Random.Range(-4.6f, 4.7f), 0.0f);
            } else if(Temp_Int == 2) {
                Weapon_Position  = new Vector3(Random.Range(-7.4f, 7.5f), -4.6f, 0.0f);
            } else if(Temp_Int == 3) {
                Weapon_Position  = new Vector3(Random.Range(-7.4f, 7.5f),  4.6f, 0.0f);
            }

            // Aims at the world origin.
            Vector3 Temp_Vec3 = (Vector3.zero - Weapon_Position).normalized;
            float Temp_Float  = Vector3.Angle(new Vector3(0.0f, -1.0f, 0.0f), Temp_Vec3);
            // 벡터 -> 쿼터니언으로 변화 시키다가 오일러 값으로 바꾸면 -90 ~ 90의 값이 0 ~ 180으로 나타나서 크기로 분류 하는 과정
            if(Vector3.zero.x  < Weapon_Position.x) {
                // From (7.4, 0) the direction is (-1, 0) and the angle is 90; the point lies right
                // of the origin, so the angle becomes 270 and local down points left toward the
                // origin. From (-7.4, 0) the angle stays 90 and local down points right.
                Temp_Float = 360 - Temp_Float;
            }
            Quaternion Temp_Qua = Quaternion.identity;
            Temp_Qua.eulerAngles      = new Vector3(0.0f, 0.0f, Temp_Float);

            // Weapon_Position is used as an absolute world position here, not added to the
            // object's position.
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Weapon_Position, Temp_Qua) as GameObject;
        }
    }
    void Boss31_Skill_2() {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad) {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            
            // Single shot tilted by an integer -15..15 from the object's facing.
            Skill_Dir_Qua.eulerAngles = new Vector3(0.0f, 0.0f, Random.Range(-15, 16));
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
        }
    }
}
