/*
 * Picks and starts one attack for the current boss or one of its companion units.
 * SkillImplement_Method runs only while Skill_info is false. It branches on Enum_Boss, and for
 * some bosses also on Enum_Unit, then rolls Skill_Random with UnityEngine.Random. For the rolled
 * number it passes fixed numbers to Skill_Keyin_Method, stores one Skill_Prefab entry in
 * Skill_Prefab_Copy, raises a Boss_Skill_N bool on Boss_Ani and often calls Move_UnAble. After the
 * branch it starts IEnum_StayTime with Skill_Stay_Val and sets Skill_info to true, so later calls
 * do nothing until other code clears the flag.
 */
using UnityEngine;

public partial class Boss_SkillTable_Script : MonoBehaviour {
	/// <summary>
	/// Takes no parameters and returns nothing: its inputs are the fields Skill_info, Enum_Boss and
	/// Enum_Unit, and its effects go to fields, Boss_Ani, Skill_Keyin_Method and the coroutine
	/// started at the end. Skill_Random is overwritten on every pass that gets past the guard, so a
	/// value left from an earlier pass never steers the choice.
	/// </summary>
	private void SkillImplement_Method() {
		// One-shot guard. Once the end of this block sets Skill_info to true, every later call
		// skips everything here, the coroutine included, until Skill_info is set back to false
		// elsewhere. If Enum_Boss matches none of the branches below, nothing is configured, but
		// the block still reaches the coroutine and the flag.
		if (Skill_info == false) {
			//보스 1//
			if(Enum_Boss == _Boss.Boss_1) {
				//cans//
				Skill_Random = Random.Range (1, 4);
				
				// Unity's integer Random.Range excludes its upper bound, so Random.Range(1, 4)
				// yields 1, 2 or 3, each with a one-in-three chance. Exactly one of these three
				// branches runs.
				if (Skill_Random == 1) {
					// Skills 1 and 3 of this boss call Move_UnAble after raising their animator
					// bool, and skill 2 does not. Each skill's seven arguments are literals, so
					// tuning a skill means editing its call here.
					Skill_Keyin_Method(1f, 1f, 0f, 3f, 1.2f, new Vector3(-0.54f, -0.75f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[0];
					Boss_Ani.SetBool("Boss_Skill_1", true);
					Move_UnAble();
				}
				else if(Skill_Random == 2) {
					// All three skills of this boss share the same Vector3. This one alone passes
					// 7 as the last argument, while the other two pass 0.
					Skill_Keyin_Method(0.5f, 0.5f, 0f, 1f, 0.2f, new Vector3(-0.54f, -0.75f, 0f), 7);
					Skill_Prefab_Copy = Skill_Prefab[1];
					Boss_Ani.SetBool("Boss_Skill_2", true);
				}
				else if(Skill_Random == 3) {
					// Its second float, 0.3, is the only value that separates this call from skill
					// 1's, apart from the duration-free differences in the remaining literals:
					// first float 1 and last argument 0 are the same in both.
					Skill_Keyin_Method(1f, 0.3f, 0f, 1f, 0.2f, new Vector3(-0.54f, -0.75f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[2];
					Boss_Ani.SetBool("Boss_Skill_3", true);
					Move_UnAble();
				}
			}
			
			//보스 2//
			else if(Enum_Boss == _Boss.Boss_2) {
				// Boss_2 splits on Enum_Unit. The Boss unit rolls among three skills, and the
				// Monster unit always uses skill 1. Any other Enum_Unit value configures nothing
				// here, yet the code after the chain still starts the coroutine and sets
				// Skill_info.
				if(Enum_Unit == _Unit.Boss) {
					//장갑 해골//
					Skill_Random = Random.Range (1, 4);
					
					// These three checks are separate ifs rather than an else-if chain.
					// Skill_Random holds a single value from 1 to 3, though, so only one of them
					// can match, and the effect is the same as in the other bosses' chains.
					if (Skill_Random == 1) {
						// The last arguments of this unit's three skills are -10, 180 and 80. Each
						// skill also passes its own Vector3, unlike the first boss, whose three
						// skills share one.
						Skill_Keyin_Method(2.5f, 2.8f, 0f, 2f, 1.3f, new Vector3(0.5f, 0f, 0f), -10);
						Skill_Prefab_Copy = Skill_Prefab[0];
						Boss_Ani.SetBool("Boss_Skill_1", true);
						Move_UnAble();
					}
					// Skill 2 is the only one of the three that leaves Move_UnAble uncalled.
					if(Skill_Random == 2) {
						Skill_Keyin_Method(1.6f, 3.2f, 0f, 3f, 1.5f, new Vector3(0f, 0.2f, 0f), 180);
						Skill_Prefab_Copy = Skill_Prefab[1];
						Boss_Ani.SetBool("Boss_Skill_2", true);
					}
					if(Skill_Random == 3) {
						Skill_Keyin_Method(2.4f, 5f, 0f, 1f, 1f, new Vector3(0.33f, -0.18f, 0f), 80);
						Skill_Prefab_Copy = Skill_Prefab[2];
						Boss_Ani.SetBool("Boss_Skill_3", true);
						Move_UnAble();
					}
				}
				else if(Enum_Unit == _Unit.Monster) {
					//두부 해골//
					Skill_Random = 1;
					
					// Skill_Random is forced to 1 just above, so this test always passes. The
					// monster therefore always receives this one call, prefab slot 0 and the
					// Boss_Skill_1 bool.
					if (Skill_Random == 1) {
						Skill_Keyin_Method(1.48f, 1f, 0f, 5f, 1.2f, new Vector3(0.32f, -0.2f, 0f), -10);
						Skill_Prefab_Copy = Skill_Prefab[0];
						Boss_Ani.SetBool("Boss_Skill_1", true);
					}
				}
			}
			
			//보스 3//
			else if(Enum_Boss == _Boss.Boss_3) {
				//두부 해골 with 칼//
				Skill_Random = Random.Range (1, 4);
				
				// Three equally likely skills. Only skill 3 calls Move_UnAble. Skills 2 and 3
				// share the last argument -30 but differ in their first float and their Vector3.
				if (Skill_Random == 1) {
					// Skill 1 passes 7 as its last argument, the same value the first boss's skill
					// 2 uses, with its own Vector3.
					Skill_Keyin_Method(1.417f, 3.2f, 0f, 2f, 0.5f, new Vector3(-0.42f, -0.67f, 0f), 7);
					Skill_Prefab_Copy = Skill_Prefab[0];
					Boss_Ani.SetBool("Boss_Skill_1", true);
				}
				else if(Skill_Random == 2) {
					Skill_Keyin_Method(0.9f, 1f, 0f, 2f, 1.2f, new Vector3(-0.42f, -0.67f, 0f), -30);
					Skill_Prefab_Copy = Skill_Prefab[1];
					Boss_Ani.SetBool("Boss_Skill_2", true);
				}
				else if(Skill_Random == 3) {
					Skill_Keyin_Method(1.2f, 1f, 0f, 2f, 1.2f, new Vector3(-0.57f, -0.65f, 0f), -30);
					Skill_Prefab_Copy = Skill_Prefab[2];
					Boss_Ani.SetBool("Boss_Skill_3", true);
					Move_UnAble();
				}
			}
			
			//보스 4//
			else if(Enum_Boss == _Boss.Boss_4) {
				//해골 머리//
				Skill_Random = Random.Range (1, 4);
				
				// Skill 1 passes a zero Vector3 and 0 as its last argument. It is the only skill
				// of this boss that does not call Move_UnAble.
				if (Skill_Random == 1) {
					Skill_Keyin_Method(1f, 10f, 0f, 3f, 0.15f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[0];
					Boss_Ani.SetBool("Boss_Skill_1", true);
				}
				else if(Skill_Random == 2) {
					Skill_Keyin_Method(0.6f, 1f, 0f, 3f, 1.2f, new Vector3(-0.285f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[1];
					Boss_Ani.SetBool("Boss_Skill_2", true);
					Move_UnAble();
				}
				else if(Skill_Random == 3) {
					// Skill 3 takes Skill_Prefab[3] and skips index 2. The prefab array for this
					// boss therefore needs at least four entries, and slot 2 is never read by this
					// method. The last argument here is 180.
					Skill_Keyin_Method(1.2f, 3.2f, 0f, 2f, 0.35f, new Vector3(0f, 1f, 0f), 180);
					Skill_Prefab_Copy = Skill_Prefab[3];
					Boss_Ani.SetBool("Boss_Skill_3", true);
					Move_UnAble();
				}
			}
			
			//보스 5//
			else if(Enum_Boss == _Boss.Boss_5) {
				//프로펠러//
				Skill_Random = Random.Range (1, 4);
				
				// Skills 1 and 3 call Move_UnAble, and skill 2 does not. The three skills use
				// prefab slots 0 to 2 in order.
				if (Skill_Random == 1) {
					Skill_Keyin_Method(1.25f, 1f, 0f, 1f, 0.15f, new Vector3(-0.22f, -1.26f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[0];
					Boss_Ani.SetBool("Boss_Skill_1", true);
					Move_UnAble();
				}
				else if(Skill_Random == 2) {
					Skill_Keyin_Method(0.8f, 5f, 0f, 1.5f, 0.5f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[1];
					Boss_Ani.SetBool("Boss_Skill_2", true);
				}
				else if(Skill_Random == 3) {
					// Skill 3 is this boss's only call with a nonzero third float (0.5), and its
					// fifth float, 0.05, is the smallest of the three.
					Skill_Keyin_Method(1.1f, 3f, 0.5f, 3f, 0.05f, new Vector3(0f, -0.43f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[2];
					Boss_Ani.SetBool("Boss_Skill_3", true);
					Move_UnAble();
				}
			}
			
			//보스 6//
			else if(Enum_Boss == _Boss.Boss_6) {
				//해골 1계급//
				Skill_Random = Random.Range (1, 6);
				
				// Random.Range(1, 6) gives five equally likely skills, 20 percent each, and the
				// Boss_Skill_N bools run from 1 to 5 to match. Only skill 5 leaves Move_UnAble
				// uncalled.
				if (Skill_Random == 1) {
					Skill_Keyin_Method(1.08f, 1.9f, 0f, 2f, 1f, new Vector3(0f, -0.7f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[0];
					Boss_Ani.SetBool("Boss_Skill_1", true);
					Move_UnAble();
				}
				else if(Skill_Random == 2) {
					// Skill 2 does not assign Skill_Prefab_Copy. The field keeps the prefab from
					// whichever skill last set it, or its initial value if none has.
					Skill_Keyin_Method(0.5f, 8.5f, 0f, 2f, 10f, new Vector3(0f, 0f, 0f), 0);
					Boss_Ani.SetBool("Boss_Skill_2", true);
					Move_UnAble();
				}
				else if(Skill_Random == 3) {
					// Skills 3 to 5 use prefab slots 5, 6 and 7. Together with skill 1's slot 0,
					// the array must hold at least eight entries, and slots 1 to 4 are not read
					// for this boss.
					Skill_Keyin_Method(1.5f, 9f, 0f, 2f, 10f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[5];
					Boss_Ani.SetBool("Boss_Skill_3", true);
					Move_UnAble();
				}
				else if(Skill_Random == 4) {
					// The only skill of this boss whose first float is 0 and whose third float is
					// nonzero (2).
					Skill_Keyin_Method(0f, 8f, 2f, 1f, 9f, new Vector3(0f, -0.84f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[6];
					Boss_Ani.SetBool("Boss_Skill_4", true);
					Move_UnAble();
				}
				else if(Skill_Random == 5) {
					// Skill 5 is the one skill here that does not call Move_UnAble, and it raises
					// Boss_Skill_5, so the animator needs that parameter.
					Skill_Keyin_Method(0.8f, 4f, 0f, 2f, 4.2f, new Vector3(0f, -1.2f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[7];
					Boss_Ani.SetBool("Boss_Skill_5", true);
				}
			}
			
			//보스 7//
			else if(Enum_Boss == _Boss.Boss_7) {
				//해골 2계급//
				Skill_Random = Random.Range (1, 5);
				
				// Random.Range(1, 5) gives four skills at 25 percent each. Skills 3 and 4 call
				// Move_UnAble, and skills 1 and 2 do not.
				if (Skill_Random == 1) {
					Skill_Keyin_Method(1.25f, 1f, 0f, 2f, 1.2f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[0];
					Boss_Ani.SetBool("Boss_Skill_1", true);
				}
				else if(Skill_Random == 2) {
					// Skill 2 passes 180 as its last argument and the largest fourth float of this
					// boss (5).
					Skill_Keyin_Method(1f, 4f, 0f, 5f, 0.5f, new Vector3(0f, 0.6f, 0f), 180);
					Skill_Prefab_Copy = Skill_Prefab[1];
					Boss_Ani.SetBool("Boss_Skill_2", true);
				}
				else if(Skill_Random == 3) {
					Skill_Keyin_Method(2.2f, 1f, 0f, 2f, 1.2f, new Vector3(0f, -0.6f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[2];
					Boss_Ani.SetBool("Boss_Skill_3", true);
					Move_UnAble();
				}
				else if(Skill_Random == 4) {
					// Skill 4 uses prefab slot 3, so this boss reads slots 0 to 3 and needs at
					// least four entries.
					Skill_Keyin_Method(0.68f, 2.4f, 0f, 3f, 0.83f, new Vector3(0f, -0.9f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[3];
					Boss_Ani.SetBool("Boss_Skill_4", true);
					Move_UnAble();
				}
			}
			
			//보스 8//
			else if(Enum_Boss == _Boss.Boss_8) {
				//해골 3계급//
				Skill_Random = Random.Range (1, 5);
				
				// Four skills, as for Boss_7. Skill 1 does not assign Skill_Prefab_Copy, so after
				// it the field still holds the previously chosen prefab.
				if (Skill_Random == 1) {
					Skill_Keyin_Method(1.83f, 8f, 0f, 2f, 9f, new Vector3(0f, 0f, 0f), 0);
					Boss_Ani.SetBool("Boss_Skill_1", true);
					Move_UnAble();
				}
				else if(Skill_Random == 2) {
					Skill_Keyin_Method(0.83f, 4f, 0f, 2f, 1.5f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[1];
					Boss_Ani.SetBool("Boss_Skill_2", true);
					Move_UnAble();
				}
				else if(Skill_Random == 3) {
					// Skills 3 and 4 pass nonzero third floats (1 and 3.5), and neither calls
					// Move_UnAble.
					Skill_Keyin_Method(1.25f, 4.5f, 1f, 2f, 0.1f, new Vector3(-0.5f, 0.25f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[2];
					Boss_Ani.SetBool("Boss_Skill_3", true);
				}
				else if(Skill_Random == 4) {
					// Skill 4's Vector3 has a nonzero z (0.1) and no x or y.
					Skill_Keyin_Method(1.17f, 4.1f, 3.5f, 1f, 1.3f, new Vector3(0f, 0f, 0.1f), 0);
					Skill_Prefab_Copy = Skill_Prefab[3];
					Boss_Ani.SetBool("Boss_Skill_4", true);
				}
			}
			
			//보스 9//
			else if(Enum_Boss == _Boss.Boss_9) {
				//해골 전체적으로//
				Skill_Random = Random.Range (1, 8);
				
				// Random.Range(1, 8) gives seven skills, each about 14 percent. Skills 1 to 5
				// repeat Boss_6's five calls argument for argument, prefab slot for slot and bool
				// for bool. The two copies are separate code, so a change to one boss does not
				// carry over to the other.
				if (Skill_Random == 1) {
					Skill_Keyin_Method(1.08f, 1.9f, 0f, 2f, 1f, new Vector3(0f, -0.7f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[0];
					Boss_Ani.SetBool("Boss_Skill_1", true);
					Move_UnAble();
				}
				else if(Skill_Random == 2) {
					// Like Boss_6's skill 2, this branch leaves Skill_Prefab_Copy unchanged.
					Skill_Keyin_Method(0.5f, 8.5f, 0f, 2f, 10f, new Vector3(0f, 0f, 0f), 0);
					Boss_Ani.SetBool("Boss_Skill_2", true);
					Move_UnAble();
				}
				else if(Skill_Random == 3) {
					Skill_Keyin_Method(1.5f, 9f, 0f, 2f, 10f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[5];
					Boss_Ani.SetBool("Boss_Skill_3", true);
					Move_UnAble();
				}
				else if(Skill_Random == 4) {
					Skill_Keyin_Method(0f, 8f, 2f, 1f, 9f, new Vector3(0f, -0.84f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[6];
					Boss_Ani.SetBool("Boss_Skill_4", true);
					Move_UnAble();
				}
				else if(Skill_Random == 5) {
					Skill_Keyin_Method(0.8f, 4f, 0f, 2f, 4.2f, new Vector3(0f, -1.2f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[7];
					Boss_Ani.SetBool("Boss_Skill_5", true);
				}
				else if(Skill_Random == 6) {
					// Skills 6 and 7 read Skill_Prefab[9] and [10], so this boss needs at least
					// eleven prefab entries. A shorter collection gives an out-of-range index
					// error when either skill is rolled. Slot 8 is never read here.
					Skill_Keyin_Method(0.63f, 1f, 0f, 5f, 1.2f, new Vector3(0f, -1.5f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[9];
					Boss_Ani.SetBool("Boss_Skill_6", true);
					Move_UnAble();
				}
				else if(Skill_Random == 7) {
					// Skill 7's Vector3 has only a negative z (-0.3). It raises Boss_Skill_7, the
					// highest bool number this method sets.
					Skill_Keyin_Method(1.35f, 1f, 0f, 2f, 1.2f, new Vector3(0f, 0f, -0.3f), 0);
					Skill_Prefab_Copy = Skill_Prefab[10];
					Boss_Ani.SetBool("Boss_Skill_7", true);
					Move_UnAble();
				}
			}
			
			//보스 10//
			else if(Enum_Boss == _Boss.Boss_10) {
				//해골 소대장 with 원호//
				Skill_Random = Random.Range (1, 6);
				
				// Five equally likely skills using prefab slots 0 to 4 in order. Skills 1, 4 and 5
				// call Move_UnAble, and skills 2 and 3 do not.
				if (Skill_Random == 1) {
					Skill_Keyin_Method(1f, 0.5f, 0f, 1f, 1f, new Vector3(0f, -0.7f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[0];
					Boss_Ani.SetBool("Boss_Skill_1", true);
					Move_UnAble();
				}
				else if(Skill_Random == 2) {
					Skill_Keyin_Method(0.5f, 2f, 0f, 2f, 0.2f, new Vector3(0f, -0.8f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[1];
					Boss_Ani.SetBool("Boss_Skill_2", true);
				}
				else if(Skill_Random == 3) {
					// Skills 3 and 4 are the only ones here with a nonzero third float (1 and
					// 0.5). Skill 3 also passes 7 as its last argument.
					Skill_Keyin_Method(0.67f, 0.5f, 1f, 1f, 0.2f, new Vector3(-0.47f, -0.76f, 0f), 7);
					Skill_Prefab_Copy = Skill_Prefab[2];
					Boss_Ani.SetBool("Boss_Skill_3", true);
				}
				else if(Skill_Random == 4) {
					Skill_Keyin_Method(0.64f, 1.7f, 0.5f, 1.5f, 0.6f, new Vector3(-0.45f, -1.1f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[3];
					Boss_Ani.SetBool("Boss_Skill_4", true);
					Move_UnAble();
				}
				else if(Skill_Random == 5) {
					Skill_Keyin_Method(1.05f, 1f, 0f, 2f, 1.2f, new Vector3(0f, -1f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[4];
					Boss_Ani.SetBool("Boss_Skill_5", true);
					Move_UnAble();
				}
			}
			
			//보스 11//
			else if(Enum_Boss == _Boss.Boss_11) {
				//해골 저격수//
				Skill_Random = Random.Range (1, 5);
				
				// Random.Range(1, 5) gives four skills at 25 percent each. Skill 1 passes -30 as
				// its last argument and a Vector3 with x of -1.3.
				if (Skill_Random == 1) {
					Skill_Keyin_Method(1.08f, 1f, 0f, 3f, 1.2f, new Vector3(-1.3f, -0.1f, 0f), -30);
					Skill_Prefab_Copy = Skill_Prefab[0];
					Boss_Ani.SetBool("Boss_Skill_1", true);
				}
				else if(Skill_Random == 2) {
					// Skill 2's first float, 3.86, is the largest first float of this boss. It is
					// one of the two skills here that call Move_UnAble.
					Skill_Keyin_Method(3.86f, 1f, 0f, 2f, 1.2f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[1];
					Boss_Ani.SetBool("Boss_Skill_2", true);
					Move_UnAble();
				}
				else if(Skill_Random == 3) {
					Skill_Keyin_Method(1.25f, 3f, 0f, 1f, 3.2f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[2];
					Boss_Ani.SetBool("Boss_Skill_3", true);
					Move_UnAble();
				}
				else if(Skill_Random == 4) {
					Skill_Keyin_Method(1f, 5.2f, 0f, 2f, 1f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[3];
					Boss_Ani.SetBool("Boss_Skill_4", true);
				}
			}
			
			//보스 12//
			else if(Enum_Boss == _Boss.Boss_12) {
				// Boss_12 splits on Enum_Unit like Boss_2: the Boss unit rolls among five skills,
				// and the Monster unit is fixed to skill 1.
				if(Enum_Unit == _Unit.Boss) {
					//실버 해골//
					Skill_Random = Random.Range (1, 6);
					
					if (Skill_Random == 1) {
						Skill_Keyin_Method(1f, 3.2f, 0f, 1f, 3f, new Vector3(0f, 0f, 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[0];
						Boss_Ani.SetBool("Boss_Skill_1", true);
					}
					else if(Skill_Random == 2) {
						// Skill 2 reads Skill_Prefab[2] and skill 4 reads [5], so slots 1 and 4
						// are skipped. The boss unit needs at least seven entries because skill 5
						// reads slot 6.
						Skill_Keyin_Method(1f, 2.5f, 0f, 2f, 3f, new Vector3(0f, 0f, 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[2];
						Boss_Ani.SetBool("Boss_Skill_2", true);
						Move_UnAble();
					}
					else if(Skill_Random == 3) {
						Skill_Keyin_Method(1f, 6f, 0f, 2f, 6.2f, new Vector3(0f, 0f, 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[3];
						Boss_Ani.SetBool("Boss_Skill_3", true);
						Move_UnAble();
					}
					else if(Skill_Random == 4) {
						// Skill 4 passes the smallest first float (0.3) and fifth float (0.1) of
						// this unit together with the largest second float (8).
						Skill_Keyin_Method(0.3f, 8f, 0f, 2f, 0.1f, new Vector3(0f, 0f, 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[5];
						Boss_Ani.SetBool("Boss_Skill_4", true);
						Move_UnAble();
					}
					else if(Skill_Random == 5) {
						Skill_Keyin_Method(1f, 1f, 0f, 2f, 1.2f, new Vector3(-0.4f, 0f, 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[6];
						Boss_Ani.SetBool("Boss_Skill_5", true);
						Move_UnAble();
					}
				}
				else if(Enum_Unit == _Unit.Monster) {
					//노말 해골//
					Skill_Random = 1;
					
					// Forced roll of 1. The monster always gets prefab slot 0 and Boss_Skill_1, so
					// this unit's prefab array needs only one entry.
					if (Skill_Random == 1) {
						Skill_Keyin_Method(0.667f, 1f, 0f, 1f, 1.2f, new Vector3(0.15f, -0.25f, 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[0];
						Boss_Ani.SetBool("Boss_Skill_1", true);
					}
				}
			}
			
			//보스 13//
			else if(Enum_Boss == _Boss.Boss_13) {
				//래빗//
				Skill_Random = Random.Range (1, 6);
				
				// Five equally likely skills on prefab slots 0 to 4. Only skill 1 calls
				// Move_UnAble.
				if (Skill_Random == 1) {
					// Skill 1's fifth float, 0.03, is far smaller than its second float, 5.3. Its
					// Vector3 is the only nonzero one of this boss.
					Skill_Keyin_Method(0.7f, 5.3f, 0f, 2f, 0.03f, new Vector3(0f, 0.5f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[0];
					Boss_Ani.SetBool("Boss_Skill_1", true);
					Move_UnAble();
				}
				else if(Skill_Random == 2) {
					Skill_Keyin_Method(0.5f, 3.4f, 0f, 2f, 0.3f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[1];
					Boss_Ani.SetBool("Boss_Skill_2", true);
				}
				else if(Skill_Random == 3) {
					Skill_Keyin_Method(0.5f, 5f, 0f, 3f, 5.2f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[2];
					Boss_Ani.SetBool("Boss_Skill_3", true);
				}
				else if(Skill_Random == 4) {
					Skill_Keyin_Method(0.75f, 1f, 0f, 2f, 1.2f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[3];
					Boss_Ani.SetBool("Boss_Skill_4", true);
				}
				else if(Skill_Random == 5) {
					Skill_Keyin_Method(0.67f, 2.5f, 0f, 2f, 1f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[4];
					Boss_Ani.SetBool("Boss_Skill_5", true);
				}
			}
			
			//보스 14//
			else if(Enum_Boss == _Boss.Boss_14) {
				//FROST//
				Skill_Random = Random.Range (1, 6);
				
				// Five skills on prefab slots 0 to 4. Skills 2 to 4 call Move_UnAble, and skills 1
				// and 5 do not.
				if (Skill_Random == 1) {
					Skill_Keyin_Method(0.367f, 1f, 0f, 2f, 0.15f, new Vector3(0f, -0.25f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[0];
					Boss_Ani.SetBool("Boss_Skill_1", true);
				}
				else if(Skill_Random == 2) {
					Skill_Keyin_Method(1.07f, 1f, 0f, 1f, 1.2f, new Vector3(0f, -0.25f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[1];
					Boss_Ani.SetBool("Boss_Skill_2", true);
					Move_UnAble();
				}
				else if(Skill_Random == 3) {
					// Skill 3 pairs a very small first float (0.1) with the only nonzero third
					// float of this boss (1.5) and a fifth float of 8.2.
					Skill_Keyin_Method(0.1f, 8f, 1.5f, 1f, 8.2f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[2];
					Boss_Ani.SetBool("Boss_Skill_3", true);
					Move_UnAble();
				}
				else if(Skill_Random == 4) {
					Skill_Keyin_Method(1f, 3f, 0f, 3f, 0.5f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[3];
					Boss_Ani.SetBool("Boss_Skill_4", true);
					Move_UnAble();
				}
				else if(Skill_Random == 5) {
					Skill_Keyin_Method(0.5f, 2.2f, 0f, 2f, 0.5f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[4];
					Boss_Ani.SetBool("Boss_Skill_5", true);
				}
			}
			
			//보스 15//
			else if(Enum_Boss == _Boss.Boss_15) {
				//LOKOMO BG-21 RODENT//
				Skill_Random = Random.Range (1, 6);
				
				// Five skills on prefab slots 0 to 4. Only skill 3 does not call Move_UnAble.
				if (Skill_Random == 1) {
					Skill_Keyin_Method(1f, 2f, 0f, 2f, 0.05f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[0];
					Boss_Ani.SetBool("Boss_Skill_1", true);
					Move_UnAble();
				}
				else if(Skill_Random == 2) {
					Skill_Keyin_Method(1f, 2f, 0f, 3f, 2.1f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[1];
					Boss_Ani.SetBool("Boss_Skill_2", true);
					Move_UnAble();
				}
				else if(Skill_Random == 3) {
					Skill_Keyin_Method(1f, 5f, 0f, 2f, 0.2f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[2];
					Boss_Ani.SetBool("Boss_Skill_3", true);
				}
				else if(Skill_Random == 4) {
					// Skill 4 passes the largest fourth float of this boss (5) and the smallest
					// first float (0.42).
					Skill_Keyin_Method(0.42f, 1f, 0f, 5f, 0.68f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[3];
					Boss_Ani.SetBool("Boss_Skill_4", true);
					Move_UnAble();
				}
				else if(Skill_Random == 5) {
					Skill_Keyin_Method(0.63f, 5f, 0f, 2f, 0.3f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[4];
					Boss_Ani.SetBool("Boss_Skill_5", true);
					Move_UnAble();
				}
			}
			
			//보스 16//
			else if(Enum_Boss == _Boss.Boss_16) {
				//LOKOMO LSD-55 FLAFFY//
				Skill_Random = Random.Range (1, 6);
				
				// Five skills on slots 0 to 4. Only skill 3 leaves Move_UnAble uncalled. Skill 1's
				// Vector3 has only a z component (-0.1).
				if (Skill_Random == 1) {
					Skill_Keyin_Method(1f, 5f, 0f, 2f, 0.3f, new Vector3(0f, 0f, -0.1f), 0);
					Skill_Prefab_Copy = Skill_Prefab[0];
					Boss_Ani.SetBool("Boss_Skill_1", true);
					Move_UnAble();
				}
				else if(Skill_Random == 2) {
					Skill_Keyin_Method(0.583f, 1f, 0f, 1.5f, 1.1f, new Vector3(-0.85f, -0.85f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[1];
					Boss_Ani.SetBool("Boss_Skill_2", true);
					Move_UnAble();
				}
				else if(Skill_Random == 3) {
					Skill_Keyin_Method(0.8f, 7.5f, 0f, 3.5f, 0.8f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[2];
					Boss_Ani.SetBool("Boss_Skill_3", true);
				}
				else if(Skill_Random == 4) {
					// Skills 4 and 5 are the only ones here with a nonzero third float (1 each).
					Skill_Keyin_Method(1.87f, 1.5f, 1f, 2f, 1.5f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[3];
					Boss_Ani.SetBool("Boss_Skill_4", true);
					Move_UnAble();
				}
				else if(Skill_Random == 5) {
					Skill_Keyin_Method(1f, 2.1f, 1f, 3f, 1f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[4];
					Boss_Ani.SetBool("Boss_Skill_5", true);
					Move_UnAble();
				}
			}
			
			//보스 17//
			else if(Enum_Boss == _Boss.Boss_17) {
				//LOKOMO BR-II HAMMERER//
				Skill_Random = Random.Range (1, 6);
				
				// Every one of this boss's five skills calls Move_UnAble, and every Vector3 and
				// last argument is zero.
				if (Skill_Random == 1) {
					Skill_Keyin_Method(0.6f, 5f, 0f, 2f, 5.1f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[0];
					Boss_Ani.SetBool("Boss_Skill_1", true);
					Move_UnAble();
				}
				else if(Skill_Random == 2) {
					Skill_Keyin_Method(1f, 4f, 0f, 2f, 0.3f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[1];
					Boss_Ani.SetBool("Boss_Skill_2", true);
					Move_UnAble();
				}
				else if(Skill_Random == 3) {
					Skill_Keyin_Method(0.633f, 5f, 0f, 3f, 2f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[2];
					Boss_Ani.SetBool("Boss_Skill_3", true);
					Move_UnAble();
				}
				else if(Skill_Random == 4) {
					// Skill 4 is the only one here with a nonzero third float (1).
					Skill_Keyin_Method(0.87f, 2.2f, 1f, 1f, 1f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[3];
					Boss_Ani.SetBool("Boss_Skill_4", true);
					Move_UnAble();
				}
				else if(Skill_Random == 5) {
					Skill_Keyin_Method(1.5f, 4f, 0f, 2f, 5f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[4];
					Boss_Ani.SetBool("Boss_Skill_5", true);
					Move_UnAble();
				}
			}
			
			//보스 18//
			else if(Enum_Boss == _Boss.Boss_18) {
				//ARCUS P700//
				Skill_Random = Random.Range (1, 6);
				
				// None of this boss's five skills calls Move_UnAble. Prefab slots 0 to 4 are used
				// in order.
				if (Skill_Random == 1) {
					Skill_Keyin_Method(1f, 5f, 1f, 1f, 1.5f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[0];
					Boss_Ani.SetBool("Boss_Skill_1", true);
				}
				else if(Skill_Random == 2) {
					Skill_Keyin_Method(2.833f, 2f, 0f, 1f, 2.1f, new Vector3(0f, -0.5f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[1];
					Boss_Ani.SetBool("Boss_Skill_2", true);
				}
				else if(Skill_Random == 3) {
					Skill_Keyin_Method(1.2f, 5f, 0f, 0.5f, 5.1f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[2];
					Boss_Ani.SetBool("Boss_Skill_3", true);
				}
				else if(Skill_Random == 4) {
					Skill_Keyin_Method(0.42f, 8f, 0f, 2f, 0.12f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[3];
					Boss_Ani.SetBool("Boss_Skill_4", true);
				}
				else if(Skill_Random == 5) {
					// Skill 5 passes the largest numbers in this table (20 and 20.1) and a Vector3
					// of (5, 4.8, 0), which is much larger than the offsets used elsewhere.
					Skill_Keyin_Method(0.63f, 20f, 0f, 2f, 20.1f, new Vector3(5f, 4.8f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[4];
					Boss_Ani.SetBool("Boss_Skill_5", true);
				}
			}
			
			//보스 19//
			else if(Enum_Boss == _Boss.Boss_19) {
				// Boss_19 has three unit kinds: Boss, Monster and Etc_Ene. Any other Enum_Unit
				// value configures nothing before the coroutine starts.
				if(Enum_Unit == _Unit.Boss) {
					//GRIM WING R34//
					Skill_Random = Random.Range (1, 6);
					
					// All five skills of the boss unit call Move_UnAble, on prefab slots 0 to 4.
					if (Skill_Random == 1) {
						Skill_Keyin_Method(1f, 4.1f, 0f, 2f, 1.5f, new Vector3(0f, -0.8f, 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[0];
						Boss_Ani.SetBool("Boss_Skill_1", true);
						Move_UnAble();
					}
					else if(Skill_Random == 2) {
						// Skills 2, 4 and 5 pass nonzero third floats (2, 1.5 and 2). Skill 4's
						// Vector3 has only a z component.
						Skill_Keyin_Method(2.267f, 3f, 2f, 2f, 1.4f, new Vector3(-0.37f, -0.16f, 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[1];
						Boss_Ani.SetBool("Boss_Skill_2", true);
						Move_UnAble();
					}
					else if(Skill_Random == 3) {
						Skill_Keyin_Method(1.75f, 3f, 0f, 2f, 3.1f, new Vector3(-0.5f, 0f, 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[2];
						Boss_Ani.SetBool("Boss_Skill_3", true);
						Move_UnAble();
					}
					else if(Skill_Random == 4) {
						Skill_Keyin_Method(1.5f, 2.1f, 1.5f, 1f, 1f, new Vector3(0f, 0f, -0.1f), 0);
						Skill_Prefab_Copy = Skill_Prefab[3];
						Boss_Ani.SetBool("Boss_Skill_4", true);
						Move_UnAble();
					}
					else if(Skill_Random == 5) {
						Skill_Keyin_Method(1.05f, 7f, 2f, 1f, 0.21f, new Vector3(0f, -0.8f, 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[4];
						Boss_Ani.SetBool("Boss_Skill_5", true);
						Move_UnAble();
					}
				}
				else if(Enum_Unit == _Unit.Monster) {
					//아르쿠스 저격형//
					Skill_Random = 1;
					
					// The Monster branch only calls Skill_Keyin_Method. Neither Skill_Prefab_Copy
					// nor Boss_Ani is touched, so the previous prefab stays and no animator bool
					// is raised.
					if (Skill_Random == 1) {
						Skill_Keyin_Method(2f, 1f, 0f, 3.5f, 1.1f, new Vector3(0f, 0f, 0f), 0);
					}
				}
				else if(Enum_Unit == _Unit.Etc_Ene) {
					//GRIM SCYTHE Y88//
					Skill_Random = 1;
					
					// The Etc_Ene branch is also fixed to one skill, but unlike the Monster branch
					// it sets prefab slot 0 and Boss_Skill_1.
					if (Skill_Random == 1) {
						Skill_Keyin_Method(0.5f, 1f, 0f, 3f, 1.1f, new Vector3(0f, -0.5f, 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[0];
						Boss_Ani.SetBool("Boss_Skill_1", true);
					}
				}
			}
			
			//보스 20//
			else if(Enum_Boss == _Boss.Boss_20) {
				//KAISER UHV-09//
				Skill_Random = Random.Range (1, 6);
				
				// Five skills. Only skills 3 and 4 call Move_UnAble. Skill 1 passes only small
				// values (0.1 to 0.3).
				if (Skill_Random == 1) {
					Skill_Keyin_Method(0.2f, 0.3f, 0.1f, 0.2f, 0.1f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[0];
					Boss_Ani.SetBool("Boss_Skill_1", true);
				}
				else if(Skill_Random == 2) {
					Skill_Keyin_Method(0.75f, 2.1f, 1f, 0.5f, 1f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[1];
					Boss_Ani.SetBool("Boss_Skill_2", true);
				}
				else if(Skill_Random == 3) {
					Skill_Keyin_Method(1.7f, 5f, 0f, 2f, 0.15f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[2];
					Boss_Ani.SetBool("Boss_Skill_3", true);
					Move_UnAble();
				}
				else if(Skill_Random == 4) {
					// Skill 4 reads slot 4 and skill 5 reads slot 6, skipping slots 3 and 5. The
					// array therefore needs at least seven entries.
					Skill_Keyin_Method(1.5f, 2f, 0f, 2f, 2.17f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[4];
					Boss_Ani.SetBool("Boss_Skill_4", true);
					Move_UnAble();
				}
				else if(Skill_Random == 5) {
					// Skill 5 passes 45 as its last argument and the largest second and fifth
					// floats of this boss (10 and 10.1).
					Skill_Keyin_Method(1f, 10f, 2f, 0.5f, 10.1f, new Vector3(0f, -0.5f, 0f), 45);
					Skill_Prefab_Copy = Skill_Prefab[6];
					Boss_Ani.SetBool("Boss_Skill_5", true);
				}
			}
			
			//보스 21//
			else if(Enum_Boss == _Boss.Boss_21) {
				// Boss_21 splits into a Boss unit with five rolled skills and a Monster unit fixed
				// to one.
				if(Enum_Unit == _Unit.Boss) {
					//KAISER SPACE ROOTER//
					Skill_Random = Random.Range (1, 6);
					
					// All five boss-unit skills call Move_UnAble. Skills 1 and 2 are the ones with
					// a nonzero third float.
					if (Skill_Random == 1) {
						Skill_Keyin_Method(1.167f, 5.9f, 1f, 1f, 1f, new Vector3(0f, 0f, 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[0];
						Boss_Ani.SetBool("Boss_Skill_1", true);
						Move_UnAble();
					}
					else if(Skill_Random == 2) {
						Skill_Keyin_Method(1f, 11f, 1f, 1f, 11.1f, new Vector3(0f, 0f, 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[1];
						Boss_Ani.SetBool("Boss_Skill_2", true);
						Move_UnAble();
					}
					else if(Skill_Random == 3) {
						// Skill 3 reads Skill_Prefab[3], skipping slot 2. Skills 4 and 5 then read
						// slots 4 and 5, so at least six entries are needed.
						Skill_Keyin_Method(1.2f, 6f, 0f, 2f, 6.1f, new Vector3(-1f, 0.5f, 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[3];
						Boss_Ani.SetBool("Boss_Skill_3", true);
						Move_UnAble();
					}
					else if(Skill_Random == 4) {
						Skill_Keyin_Method(1f, 5f, 0f, 2f, 0.6f, new Vector3(0f, 0f, 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[4];
						Boss_Ani.SetBool("Boss_Skill_4", true);
						Move_UnAble();
					}
					else if(Skill_Random == 5) {
						Skill_Keyin_Method(1.167f, 5f, 0f, 2f, 2f, new Vector3(0f, -0.5f, 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[5];
						Boss_Ani.SetBool("Boss_Skill_5", true);
						Move_UnAble();
					}
				}
				else if(Enum_Unit == _Unit.Monster) {
					//KAISER SPACE INVADER//
					Skill_Random = 1;
					
					// The monster's call passes 0 as its second float and raises no animator bool,
					// but it does set prefab slot 0.
					if (Skill_Random == 1) {
						Skill_Keyin_Method(0.5f, 0f, 0f, 6f, 1f, new Vector3(0f, 0f, 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[0];
					}
				}
			}
			
			//보스 22//
			else if(Enum_Boss == _Boss.Boss_22) {
				//ABELIA OBT-29//
				Skill_Random = Random.Range (1, 6);
				
				// Five skills on slots 0 to 4. Only skills 1 and 4 call Move_UnAble. Skill 1's
				// Vector3 has only a z of 0.1.
				if (Skill_Random == 1) {
					Skill_Keyin_Method(1.25f, 3.1f, 1f, 2f, 1f, new Vector3(0f, 0f, 0.1f), 0);
					Skill_Prefab_Copy = Skill_Prefab[0];
					Boss_Ani.SetBool("Boss_Skill_1", true);
					Move_UnAble();
				}
				else if(Skill_Random == 2) {
					Skill_Keyin_Method(1.5f, 1f, 0f, 1f, 1.1f, new Vector3(0f, -0.3f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[1];
					Boss_Ani.SetBool("Boss_Skill_2", true);
				}
				else if(Skill_Random == 3) {
					Skill_Keyin_Method(1.2f, 10f, 0f, 2f, 0.15f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[2];
					Boss_Ani.SetBool("Boss_Skill_3", true);
				}
				else if(Skill_Random == 4) {
					Skill_Keyin_Method(1.2f, 2f, 0f, 2f, 2.1f, new Vector3(0f, -1.3f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[3];
					Boss_Ani.SetBool("Boss_Skill_4", true);
					Move_UnAble();
				}
				else if(Skill_Random == 5) {
					// Skill 5 passes 45 as its last argument, as Boss_20's skill 5 does.
					Skill_Keyin_Method(1f, 5f, 0f, 3f, 5.1f, new Vector3(0f, 0f, 0f), 45);
					Skill_Prefab_Copy = Skill_Prefab[4];
					Boss_Ani.SetBool("Boss_Skill_5", true);
				}
			}
			
			//보스 23//
			else if(Enum_Boss == _Boss.Boss_23) {
				//BARDAGON EWV-03//
				Skill_Random = Random.Range (1, 6);
				
				// Skills 1 to 3 call Move_UnAble, and skills 4 and 5 do not.
				if (Skill_Random == 1) {
					Skill_Keyin_Method(1f, 3f, 0f, 3f, 0.3f, new Vector3(-0.14f, -1f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[0];
					Boss_Ani.SetBool("Boss_Skill_1", true);
					Move_UnAble();
				}
				else if(Skill_Random == 2) {
					Skill_Keyin_Method(1f, 5f, 0f, 2f, 5.1f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[1];
					Boss_Ani.SetBool("Boss_Skill_2", true);
					Move_UnAble();
				}
				else if(Skill_Random == 3) {
					Skill_Keyin_Method(1.2f, 5f, 0f, 2f, 0.3f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[2];
					Boss_Ani.SetBool("Boss_Skill_3", true);
					Move_UnAble();
				}
				else if(Skill_Random == 4) {
					// Skill 4 reads slot 4 and skill 5 reads slot 5, so slot 3 is skipped and at
					// least six entries are needed.
					Skill_Keyin_Method(0.75f, 5f, 0f, 2f, 0.3f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[4];
					Boss_Ani.SetBool("Boss_Skill_4", true);
				}
				else if(Skill_Random == 5) {
					Skill_Keyin_Method(1f, 1f, 0f, 2f, 1.1f, new Vector3(0f, -2.5f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[5];
					Boss_Ani.SetBool("Boss_Skill_5", true);
				}
			}
			
			//보스 24//
			else if(Enum_Boss == _Boss.Boss_24) {
				//BEHA////
				Skill_Random = Random.Range (1, 6);
				
				// Five skills on slots 0 to 4. Only skill 2 leaves Move_UnAble uncalled.
				if (Skill_Random == 1) {
					Skill_Keyin_Method(0.75f, 3.1f, 0f, 3f, 0.5f, new Vector3(0f, -0.5f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[0];
					Boss_Ani.SetBool("Boss_Skill_1", true);
					Move_UnAble();
				}
				else if(Skill_Random == 2) {
					Skill_Keyin_Method(1.16f, 2.1f, 0f, 2f, 1f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[1];
					Boss_Ani.SetBool("Boss_Skill_2", true);
				}
				else if(Skill_Random == 3) {
					Skill_Keyin_Method(1f, 5.1f, 0f, 2f, 4f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[2];
					Boss_Ani.SetBool("Boss_Skill_3", true);
					Move_UnAble();
				}
				else if(Skill_Random == 4) {
					Skill_Keyin_Method(0.8f, 4f, 0f, 2f, 0.1f, new Vector3(0f, -0.5f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[3];
					Boss_Ani.SetBool("Boss_Skill_4", true);
					Move_UnAble();
				}
				else if(Skill_Random == 5) {
					Skill_Keyin_Method(1.167f, 3f, 0f, 3f, 3.1f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[4];
					Boss_Ani.SetBool("Boss_Skill_5", true);
					Move_UnAble();
				}
			}
			
			//보스 25//
			else if(Enum_Boss == _Boss.Boss_25) {
				//NORTH-DO R5//
				Skill_Random = Random.Range (1, 6);
				
				// All five skills call Move_UnAble, on prefab slots 0 to 4. Skills 1 and 2 pass a
				// nonzero third float (1).
				if (Skill_Random == 1) {
					Skill_Keyin_Method(1.45f, 3f, 1f, 2f, 0.75f, new Vector3(0f, -0.5f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[0];
					Boss_Ani.SetBool("Boss_Skill_1", true);
					Move_UnAble();
				}
				else if(Skill_Random == 2) {
					Skill_Keyin_Method(1.44f, 4.1f, 1f, 1f, 1f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[1];
					Boss_Ani.SetBool("Boss_Skill_2", true);
					Move_UnAble();
				}
				else if(Skill_Random == 3) {
					Skill_Keyin_Method(1.75f, 3f, 0f, 2f, 3.2f, new Vector3(0f, -0.5f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[2];
					Boss_Ani.SetBool("Boss_Skill_3", true);
					Move_UnAble();
				}
				else if(Skill_Random == 4) {
					// Skill 4 passes the largest fourth float of this boss (4) and the only
					// Vector3 here with a positive x (0.35).
					Skill_Keyin_Method(1.35f, 4.2f, 0f, 4f, 2f, new Vector3(0.35f, -0.1f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[3];
					Boss_Ani.SetBool("Boss_Skill_4", true);
					Move_UnAble();
				}
				else if(Skill_Random == 5) {
					Skill_Keyin_Method(0.45f, 3f, 0f, 3f, 3.1f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[4];
					Boss_Ani.SetBool("Boss_Skill_5", true);
					Move_UnAble();
				}
			}
			
			//보스 26//
			else if(Enum_Boss == _Boss.Boss_26) {
				//EBR-XV1 ANUBIS//
				Skill_Random = Random.Range (1, 6);
				
				// All five skills call Move_UnAble. Skill 5 reads slot 5, skipping slot 4.
				if (Skill_Random == 1) {
					Skill_Keyin_Method(0.75f, 5.1f, 0f, 3f, 0.2f, new Vector3(0f, -0.5f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[0];
					Boss_Ani.SetBool("Boss_Skill_1", true);
					Move_UnAble();
				}
				else if(Skill_Random == 2) {
					Skill_Keyin_Method(1.16f, 4f, 0f, 5f, 2.1f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[1];
					Boss_Ani.SetBool("Boss_Skill_2", true);
					Move_UnAble();
				}
				else if(Skill_Random == 3) {
					Skill_Keyin_Method(0.8f, 4f, 0f, 2f, 1.7f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[2];
					Boss_Ani.SetBool("Boss_Skill_3", true);
					Move_UnAble();
				}
				else if(Skill_Random == 4) {
					Skill_Keyin_Method(0.8f, 4f, 0f, 2f, 0.1f, new Vector3(0f, -0.5f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[3];
					Boss_Ani.SetBool("Boss_Skill_4", true);
					Move_UnAble();
				}
				else if(Skill_Random == 5) {
					// Skill 5's Vector3 combines x of -0.3 with y of 1.2, the only positive y for
					// this boss.
					Skill_Keyin_Method(1.167f, 5.2f, 0f, 3f, 1f, new Vector3(-0.3f, 1.2f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[5];
					Boss_Ani.SetBool("Boss_Skill_5", true);
					Move_UnAble();
				}
			}
			
			//보스 27//
			else if(Enum_Boss == _Boss.Boss_27) {
				//EBR-XV2 HERMES//
				Skill_Random = Random.Range (1, 6);
				
				// Only skill 2 does not call Move_UnAble. Skills read slots 0, 1, 2, 4 and 6, so
				// at least seven entries are needed and slots 3 and 5 are not read.
				if (Skill_Random == 1) {
					Skill_Keyin_Method(0.56f, 2.1f, 0f, 3f, 1f, new Vector3(0f, 0.5f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[0];
					Boss_Ani.SetBool("Boss_Skill_1", true);
					Move_UnAble();
				}
				else if(Skill_Random == 2) {
					Skill_Keyin_Method(1f, 5f, 0f, 2f, 0.3f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[1];
					Boss_Ani.SetBool("Boss_Skill_2", true);
				}
				else if(Skill_Random == 3) {
					Skill_Keyin_Method(1f, 6f, 0f, 2f, 6.2f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[2];
					Boss_Ani.SetBool("Boss_Skill_3", true);
					Move_UnAble();
				}
				else if(Skill_Random == 4) {
					// Skill 4's third float, 10, is the largest third float of this boss, while
					// its fifth float is 0.1.
					Skill_Keyin_Method(1.2f, 5f, 10f, 2f, 0.1f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[4];
					Boss_Ani.SetBool("Boss_Skill_4", true);
					Move_UnAble();
				}
				else if(Skill_Random == 5) {
					Skill_Keyin_Method(1.2f, 3f, 0f, 3f, 3.1f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[6];
					Boss_Ani.SetBool("Boss_Skill_5", true);
					Move_UnAble();
				}
			}
			
			//보스 28//
			else if(Enum_Boss == _Boss.Boss_28) {
				// Boss_28 splits into a Boss unit with five rolled skills and a Monster unit fixed
				// to one.
				if(Enum_Unit == _Unit.Boss) {
					//EBR 01 SPROCKET//
					Skill_Random = Random.Range (1, 6);
					
					// Skills 1, 2, 3 and 5 call Move_UnAble, and skill 4 does not. Every skill
					// here passes a nonzero third float except skill 3.
					if (Skill_Random == 1) {
						Skill_Keyin_Method(0.5f, 0.8f, 1f, 2f, 0.167f, new Vector3(-0.278f, -1.31f, 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[0];
						Boss_Ani.SetBool("Boss_Skill_1", true);
						Move_UnAble();
					}
					else if(Skill_Random == 2) {
						Skill_Keyin_Method(0.72f, 1.5f, 2f, 2f, 1f, new Vector3(0f, 0f, 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[1];
						Boss_Ani.SetBool("Boss_Skill_2", true);
						Move_UnAble();
					}
					else if(Skill_Random == 3) {
						Skill_Keyin_Method(0.667f, 5f, 0f, 2f, 0.7f, new Vector3(0f, 0f, 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[2];
						Boss_Ani.SetBool("Boss_Skill_3", true);
						Move_UnAble();
					}
					else if(Skill_Random == 4) {
						Skill_Keyin_Method(1.367f, 5f, 1f, 2f, 0.1f, new Vector3(0f, 0f, 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[3];
						Boss_Ani.SetBool("Boss_Skill_4", true);
					}
					else if(Skill_Random == 5) {
						Skill_Keyin_Method(1f, 3.2f, 1f, 2f, 1.5f, new Vector3(0.14f, -0.97f, 0f), 0);
						// Skill 5 reads Skill_Prefab[8], so the boss unit needs at least nine
						// entries. Slots 4 to 7 are not read.
						Skill_Prefab_Copy = Skill_Prefab[8];
						Boss_Ani.SetBool("Boss_Skill_5", true);
						Move_UnAble();
					}
				}
				else if(Enum_Unit == _Unit.Monster) {
					//EBR-7 WRENCH//
					Skill_Random = 1;
					
					if (Skill_Random == 1) {
						// The integer overload of Random.Range returns a whole number from 5 to
						// 14, and it becomes the first argument. All other numbers in the call are
						// zero.
						Skill_Keyin_Method(Random.Range(5, 15), 0f, 0f, 0f, 0f, new Vector3(0f, 0f, 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[0];
						Boss_Ani.SetBool("Boss_Skill_1", true);
					}
				}
			}
			
			//보스 29//
			else if(Enum_Boss == _Boss.Boss_29) {
				// Boss_29 splits like Boss_28. The monster's call matches Boss_28's monster except
				// that no animator bool is raised.
				if(Enum_Unit == _Unit.Boss) {
					//TOXIC BIO-06//
					Skill_Random = Random.Range (1, 6);
					
					// All five boss-unit skills call Move_UnAble, on prefab slots 0 to 4.
					if (Skill_Random == 1) {
						Skill_Keyin_Method(0.533f, 2.2f, 1f, 2f, 1f, new Vector3(0f, -0.125f, 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[0];
						Boss_Ani.SetBool("Boss_Skill_1", true);
						Move_UnAble();
					}
					else if(Skill_Random == 2) {
						Skill_Keyin_Method(0.917f, 3f, 0f, 2f, 0.1f, new Vector3(0f, 0.3f, 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[1];
						Boss_Ani.SetBool("Boss_Skill_2", true);
						Move_UnAble();
					}
					else if(Skill_Random == 3) {
						// Skill 3 passes 0 as its second float while its third float is 5, the
						// largest of this unit.
						Skill_Keyin_Method(0.5f, 0f, 5f, 3f, 1f, new Vector3(0f, 0f, 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[2];
						Boss_Ani.SetBool("Boss_Skill_3", true);
						Move_UnAble();
					}
					else if(Skill_Random == 4) {
						Skill_Keyin_Method(0.8f, 4f, 1f, 2f, 0.09f, new Vector3(0f, -0.8f, 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[3];
						Boss_Ani.SetBool("Boss_Skill_4", true);
						Move_UnAble();
					}
					else if(Skill_Random == 5) {
						Skill_Keyin_Method(0.8f, 3f, 0f, 3f, 3.1f, new Vector3(0f, -0.8f, 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[4];
						Boss_Ani.SetBool("Boss_Skill_5", true);
						Move_UnAble();
					}
				}
				else if(Enum_Unit == _Unit.Monster) {
					//EBR-7 WRENCH//
					Skill_Random = 1;
					
					if (Skill_Random == 1) {
						// A whole number from 5 to 14 is rolled as the first argument, with all
						// other numbers zero. Prefab slot 0 is set, but Boss_Ani is not touched.
						Skill_Keyin_Method(Random.Range(5, 15), 0f, 0f, 0f, 0f, new Vector3(0f, 0f, 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[0];
					}
				}
			}
			
			//보스 30//
			else if(Enum_Boss == _Boss.Boss_30) {
				//TOXIC BIO-58//
				Skill_Random = Random.Range (1, 6);
				
				// Five skills on slots 0 to 4. Only skill 2 leaves Move_UnAble uncalled. Skill 2's
				// third float is 5.
				if (Skill_Random == 1) {
					Skill_Keyin_Method(0.833f, 2.2f, 0f, 3f, 1f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[0];
					Boss_Ani.SetBool("Boss_Skill_1", true);
					Move_UnAble();
				}
				else if(Skill_Random == 2) {
					Skill_Keyin_Method(0.5f, 2f, 5f, 2f, 2.1f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[1];
					Boss_Ani.SetBool("Boss_Skill_2", true);
				}
				else if(Skill_Random == 3) {
					Skill_Keyin_Method(0.75f, 2f, 0f, 2f, 2.2f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[2];
					Boss_Ani.SetBool("Boss_Skill_3", true);
					Move_UnAble();
				}
				else if(Skill_Random == 4) {
					// Skill 4 is the only call of this boss with 0 as its fourth float.
					Skill_Keyin_Method(0.667f, 1.2f, 1f, 0f, 1f, new Vector3(0f, -0.5f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[3];
					Boss_Ani.SetBool("Boss_Skill_4", true);
					Move_UnAble();
				}
				else if(Skill_Random == 5) {
					Skill_Keyin_Method(1f, 10f, 0f, 3f, 0.1f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[4];
					Boss_Ani.SetBool("Boss_Skill_5", true);
					Move_UnAble();
				}
			}
			
			//보스 31//
			else if(Enum_Boss == _Boss.Boss_31) {
				// Boss_31 splits into a Boss unit with five rolled skills and a Monster unit that
				// rolls between two.
				if(Enum_Unit == _Unit.Boss) {
					//HAZARD BIO-RT//
					Skill_Random = Random.Range (1, 6);
					
					if (Skill_Random == 1) {
						// The y of the Vector3 uses the float overload of Random.Range, which
						// returns a value from -2.8 to -0.5 with both ends included, so the
						// Vector3 differs each time skill 1 is chosen. The second and fifth floats
						// are 0.
						Skill_Keyin_Method(1.467f, 0f, 0.8f, 2f, 0f, new Vector3(0f, Random.Range(-2.8f, -0.5f), 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[0];
						Boss_Ani.SetBool("Boss_Skill_1", true);
						Move_UnAble();
					}
					else if(Skill_Random == 2) {
						Skill_Keyin_Method(1.17f, 0.7f, 1f, 2f, 0.2f, new Vector3(-0.2f, -0.5f, 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[1];
						Boss_Ani.SetBool("Boss_Skill_2", true);
						Move_UnAble();
					}
					else if(Skill_Random == 3) {
						Skill_Keyin_Method(0.75f, 2.1f, 0f, 2f, 0.2f, new Vector3(0f, 0f, 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[2];
						Boss_Ani.SetBool("Boss_Skill_3", true);
						Move_UnAble();
					}
					else if(Skill_Random == 4) {
						// Skill 4 reads slot 4, skipping 3, and skill 5 reads slot 5. Both pass 0
						// as the second and fifth floats, like skill 1.
						Skill_Keyin_Method(1.333f, 0f, 3f, 1f, 0f, new Vector3(0f, 0.3f, 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[4];
						Boss_Ani.SetBool("Boss_Skill_4", true);
						Move_UnAble();
					}
					else if(Skill_Random == 5) {
						Skill_Keyin_Method(1f, 0f, 2f, 2f, 0f, new Vector3(0f, 0f, 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[5];
						Boss_Ani.SetBool("Boss_Skill_5", true);
						Move_UnAble();
					}
				}
				else if(Enum_Unit == _Unit.Monster) {
					//HAZARD BIO-SURVIVORS//
					Skill_Random = Random.Range (1, 3);
					
					// Random.Range(1, 3) gives 1 or 2 with a 50 percent chance each. Neither
					// branch sets Skill_Prefab_Copy; they differ only in the bool raised. Each
					// rolls its first argument from 10 to 29 with the integer overload.
					if (Skill_Random == 1) {
						Skill_Keyin_Method(Random.Range(10, 30), 0f, 0f, 0f, 0f, new Vector3(0f, 0f, 0f), 0);
						Boss_Ani.SetBool("Boss_Skill_1", true);
					}
					else if(Skill_Random == 2) {
						Skill_Keyin_Method(Random.Range(10, 30), 0f, 0f, 0f, 0f, new Vector3(0f, 0f, 0f), 0);
						Boss_Ani.SetBool("Boss_Skill_2", true);
					}
				}
			}
			
			//부스 32//
			else if(Enum_Boss == _Boss.Boss_32) {
				//GIGANTO ​​1H4//
				Skill_Random = Random.Range (1, 6);
				
				// This branch is reached by Enum_Boss == _Boss.Boss_32. Skills 1, 3 and 5 pass 0
				// as the second and fifth floats. Only skill 2 does not call Move_UnAble.
				if (Skill_Random == 1) {
					Skill_Keyin_Method(1f, 0f, 1f, 2f, 0f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[0];
					Boss_Ani.SetBool("Boss_Skill_1", true);
					Move_UnAble();
				}
				else if(Skill_Random == 2) {
					Skill_Keyin_Method(0.5f, 6.2f, 1f, 2f, 1f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[1];
					Boss_Ani.SetBool("Boss_Skill_2", true);
				}
				else if(Skill_Random == 3) {
					Skill_Keyin_Method(0.683f, 0f, 2f, 2f, 0f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[2];
					Boss_Ani.SetBool("Boss_Skill_3", true);
					Move_UnAble();
				}
				else if(Skill_Random == 4) {
					// Skill 4's Vector3 (-0.73, 0.62, 0) is the only nonzero one of this boss.
					Skill_Keyin_Method(0.8f, 2.1f, 1f, 2f, 2f, new Vector3(-0.73f, 0.62f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[3];
					Boss_Ani.SetBool("Boss_Skill_4", true);
					Move_UnAble();
				}
				else if(Skill_Random == 5) {
					Skill_Keyin_Method(0.5f, 0f, 0f, 3f, 0f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[4];
					Boss_Ani.SetBool("Boss_Skill_5", true);
					Move_UnAble();
				}
			}
			
			//보스 33//
			else if(Enum_Boss == _Boss.Boss_33) {
				//GIGANTO ​​2H9//
				Skill_Random = Random.Range (1, 6);
				
				// Five skills on slots 0 to 4. Only skill 2 leaves Move_UnAble uncalled. Skills 1
				// and 2 share a Vector3 of (0, -1, 0).
				if (Skill_Random == 1) {
					Skill_Keyin_Method(0.5f, 0.7f, 1f, 3f, 0.3f, new Vector3(0f, -1f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[0];
					Boss_Ani.SetBool("Boss_Skill_1", true);
					Move_UnAble();
				}
				else if(Skill_Random == 2) {
					Skill_Keyin_Method(0.667f, 6.2f, 1f, 2f, 1.2f, new Vector3(0f, -1f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[1];
					Boss_Ani.SetBool("Boss_Skill_2", true);
				}
				else if(Skill_Random == 3) {
					Skill_Keyin_Method(2.2f, 6.2f, 0f, 2f, 3f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[2];
					Boss_Ani.SetBool("Boss_Skill_3", true);
					Move_UnAble();
				}
				else if(Skill_Random == 4) {
					// Skills 4 and 5 pass 0 as their second and fifth floats and nonzero fourth
					// floats (5 and 3).
					Skill_Keyin_Method(0.667f, 0f, 1f, 5f, 0f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[3];
					Boss_Ani.SetBool("Boss_Skill_4", true);
					Move_UnAble();
				}
				else if(Skill_Random == 5) {
					Skill_Keyin_Method(0.28f, 0f, 1f, 3f, 0f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[4];
					Boss_Ani.SetBool("Boss_Skill_5", true);
					Move_UnAble();
				}
			}
			
			//보스 34//
			else if(Enum_Boss == _Boss.Boss_34) {
				// Boss_34 splits into a Boss unit with five rolled skills and a Monster unit with
				// a single skill.
				if(Enum_Unit == _Unit.Boss) {
					//TYRANT 1H19//
					Skill_Random = Random.Range (1, 6);
					
					// Only skill 5 of the boss unit calls Move_UnAble. Skill 2 reads slot 2,
					// skipping slot 1, and later skills read up to slot 5.
					if (Skill_Random == 1) {
						Skill_Keyin_Method(2.1f, 6f, 0f, 2f, 0.15f, new Vector3(0f, 0f, 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[0];
						Boss_Ani.SetBool("Boss_Skill_1", true);
					}
					else if(Skill_Random == 2) {
						Skill_Keyin_Method(1f, 0f, 2f, 4f, 0f, new Vector3(0f, 0f, 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[2];
						Boss_Ani.SetBool("Boss_Skill_2", true);
					}
					else if(Skill_Random == 3) {
						Skill_Keyin_Method(0.667f, 4f, 0f, 2f, 0.3f, new Vector3(0f, 0f, 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[3];
						Boss_Ani.SetBool("Boss_Skill_3", true);
					}
					else if(Skill_Random == 4) {
						// Skill 4 passes 0 as its first, second and fifth floats, 10 as its third
						// float, and a Vector3 with y of 0.3.
						Skill_Keyin_Method(0f, 0f, 10f, 1f, 0f, new Vector3(0f, 0.3f, 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[4];
						Boss_Ani.SetBool("Boss_Skill_4", true);
					}
					else if(Skill_Random == 5) {
						Skill_Keyin_Method(1f, 5f, 0f, 2f, 0.2f, new Vector3(0f, -0.5f, 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[5];
						Boss_Ani.SetBool("Boss_Skill_5", true);
						Move_UnAble();
					}
				}
				else if(Enum_Unit == _Unit.Monster) {
					//TYRANT 1H19 SUMMON
					Skill_Random = Random.Range (1, 2);
					
					// Random.Range(1, 2) can only return 1 because the upper bound is excluded, so
					// this roll always lands on skill 1.
					if (Skill_Random == 1) {
						// The fourth argument uses the float overload, which returns any value
						// from 10 to 30 inclusive, for example 17.3. The other zero floats stay
						// fixed.
						Skill_Keyin_Method(2.867f, 0f, 0f, Random.Range(10f, 30f), 0f, new Vector3(0f, 0f, 0f), 0);
						Skill_Prefab_Copy = Skill_Prefab[0];
						Boss_Ani.SetBool("Boss_Skill_1", true);
					}
				}
			}
			
			//보스 35//
			else if(Enum_Boss == _Boss.Boss_35) {
				//SINISTER 3X8//
				Skill_Random = Random.Range (1, 6);
				
				// Five skills on slots 0 to 4. Only skill 5 does not call Move_UnAble.
				if (Skill_Random == 1) {
					Skill_Keyin_Method(1f, 7f, 0f, 2f, 0.07f, new Vector3(0f, 0.9f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[0];
					Boss_Ani.SetBool("Boss_Skill_1", true);
					Move_UnAble();
				}
				else if(Skill_Random == 2) {
					Skill_Keyin_Method(1f, 3.2f, 1f, 2f, 3f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[1];
					Boss_Ani.SetBool("Boss_Skill_2", true);
					Move_UnAble();
				}
				else if(Skill_Random == 3) {
					Skill_Keyin_Method(0.7f, 4f, 0f, 2f, 0.35f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[2];
					Boss_Ani.SetBool("Boss_Skill_3", true);
					Move_UnAble();
				}
				else if(Skill_Random == 4) {
					// Skills 4 and 5 pass 0 as their second and fifth floats with nonzero third
					// floats (4 and 2).
					Skill_Keyin_Method(1f, 0f, 4f, 1f, 0f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[3];
					Boss_Ani.SetBool("Boss_Skill_4", true);
					Move_UnAble();
				}
				else if(Skill_Random == 5) {
					Skill_Keyin_Method(1.75f, 0f, 2f, 2f, 0f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[4];
					Boss_Ani.SetBool("Boss_Skill_5", true);
				}
			}
			
			//보스 36//
			else if(Enum_Boss == _Boss.Boss_36) {
				//KHAMSIN CX5//
				Skill_Random = Random.Range (1, 6);
				
				// All five skills call Move_UnAble. Prefab slots start at 1, so slot 0 is never
				// read, and at least six entries are needed.
				if (Skill_Random == 1) {
					// The fifth float is drawn from 0.01 to 0.03 inclusive by the float overload.
					// The other values in this call are fixed.
					Skill_Keyin_Method(0.45f, 0.2f, 1f, 2f, Random.Range(0.01f, 0.03f), new Vector3(-0.34f, -1.17f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[1];
					Boss_Ani.SetBool("Boss_Skill_1", true);
					Move_UnAble();
				}
				else if(Skill_Random == 2) {
					Skill_Keyin_Method(0.5f, 5f, 0f, 2f, 0.25f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[2];
					Boss_Ani.SetBool("Boss_Skill_2", true);
					Move_UnAble();
				}
				else if(Skill_Random == 3) {
					Skill_Keyin_Method(0.5f, 5f, 0f, 2f, 0.15f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[3];
					Boss_Ani.SetBool("Boss_Skill_3", true);
					Move_UnAble();
				}
				else if(Skill_Random == 4) {
					Skill_Keyin_Method(1f, 0f, 10f, 2f, 0f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[4];
					Boss_Ani.SetBool("Boss_Skill_4", true);
					Move_UnAble();
				}
				else if(Skill_Random == 5) {
					Skill_Keyin_Method(0.83f, 0.35f, 1f, 4f, 0.1f, new Vector3(-0.35f, -0.9f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[5];
					Boss_Ani.SetBool("Boss_Skill_5", true);
					Move_UnAble();
				}
			}
			
			//보스 37//
			else if(Enum_Boss == _Boss.Boss_37) {
				//PASSIONE EST5//
				Skill_Random = Random.Range (1, 6);
				
				// Only skill 2 leaves Move_UnAble uncalled. Skills read slots 0, 1, 3, 4 and 5, so
				// slot 2 is skipped.
				if (Skill_Random == 1) {
					Skill_Keyin_Method(0.5f, 5f, 0f, 2f, 1.167f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[0];
					Boss_Ani.SetBool("Boss_Skill_1", true);
					Move_UnAble();
				}
				else if(Skill_Random == 2) {
					Skill_Keyin_Method(0.5f, 5.2f, 1f, 2f, 0.5f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[1];
					Boss_Ani.SetBool("Boss_Skill_2", true);
				}
				else if(Skill_Random == 3) {
					Skill_Keyin_Method(0.83f, 5.2f, 1f, 2f, 0.5f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[3];
					Boss_Ani.SetBool("Boss_Skill_3", true);
					Move_UnAble();
				}
				else if(Skill_Random == 4) {
					Skill_Keyin_Method(0.83f, 0f, 1f, 2f, 0f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[4];
					Boss_Ani.SetBool("Boss_Skill_4", true);
					Move_UnAble();
				}
				else if(Skill_Random == 5) {
					// Skill 5 passes 180 as its last argument and a fifth float of 0.03.
					Skill_Keyin_Method(0.83f, 5f, 0f, 2f, 0.03f, new Vector3(0f, 0f, 0f), 180);
					Skill_Prefab_Copy = Skill_Prefab[5];
					Boss_Ani.SetBool("Boss_Skill_5", true);
					Move_UnAble();
				}
			}
			
			//보스 38//
			else if(Enum_Boss == _Boss.Boss_38) {
				//인페르니타 EX VX10//
				Skill_Random = Random.Range (1, 6);
				
				// Skill 1 passes zeros except a third float of 5 and a fourth float of 2. Like
				// skill 5, it does not call Move_UnAble.
				if (Skill_Random == 1) {
					Skill_Keyin_Method(0f, 0f, 5f, 2f, 0f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[0];
					Boss_Ani.SetBool("Boss_Skill_1", true);
				}
				else if(Skill_Random == 2) {
					// Skill 2's Vector3 (-0.342, -1.664, 0) is the only nonzero one of this boss.
					Skill_Keyin_Method(0.7f, 4.2f, 1f, 2f, 0.5f, new Vector3(-0.342f, -1.664f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[1];
					Boss_Ani.SetBool("Boss_Skill_2", true);
					Move_UnAble();
				}
				else if(Skill_Random == 3) {
					Skill_Keyin_Method(1.25f, 1f, 2f, 2f, 0.8f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[2];
					Boss_Ani.SetBool("Boss_Skill_3", true);
					Move_UnAble();
				}
				else if(Skill_Random == 4) {
					Skill_Keyin_Method(0.6f, 6.2f, 0f, 3f, 0.6f, new Vector3(0f, -1.2f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[3];
					Boss_Ani.SetBool("Boss_Skill_4", true);
					Move_UnAble();
				}
				else if(Skill_Random == 5) {
					Skill_Keyin_Method(1.75f, 7f, 2f, 2f, 0.5f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[4];
					Boss_Ani.SetBool("Boss_Skill_5", true);
				}
			}
			
			//보스 39//
			else if(Enum_Boss == _Boss.Boss_39) {
				//KBR-10 SUBMACHINE//
				Skill_Random = Random.Range (1, 6);
				
				// Five skills. Only skill 5 leaves Move_UnAble uncalled.
				if (Skill_Random == 1) {
					Skill_Keyin_Method(0.6f, 6.2f, 2f, 2f, 2f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[0];
					Boss_Ani.SetBool("Boss_Skill_1", true);
					Move_UnAble();
				}
				else if(Skill_Random == 2) {
					Skill_Keyin_Method(1f, 2f, 0f, 2f, 0.8f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[1];
					Boss_Ani.SetBool("Boss_Skill_2", true);
					Move_UnAble();
				}
				else if(Skill_Random == 3) {
					Skill_Keyin_Method(1f, 2.2f, 0f, 2f, 1f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[2];
					Boss_Ani.SetBool("Boss_Skill_3", true);
					Move_UnAble();
				}
				else if(Skill_Random == 4) {
					Skill_Keyin_Method(0.5f, 6f, 0f, 3f, 0.5f, new Vector3(0f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[3];
					Boss_Ani.SetBool("Boss_Skill_4", true);
					Move_UnAble();
				}
				else if(Skill_Random == 5) {
					// Skill 5 reads slot 5, skipping 4. It passes 0 as its second and fifth floats
					// and a Vector3 with x of 1.
					Skill_Keyin_Method(1.75f, 0f, 3f, 2f, 0f, new Vector3(1f, 0f, 0f), 0);
					Skill_Prefab_Copy = Skill_Prefab[5];
					Boss_Ani.SetBool("Boss_Skill_5", true);
				}
			}

			// Runs after whichever branch was taken, or after none. Skill_Stay_Val is read at this
			// point, after the branch's calls have finished, so the coroutine gets the value the
			// field holds then.
			StartCoroutine(IEnum_StayTime(Skill_Stay_Val));
			// Set after the coroutine is started. It makes the guard at the top skip later calls,
			// so each pass past the guard configures at most one skill.
			Skill_info = true;
		}
	}
}
