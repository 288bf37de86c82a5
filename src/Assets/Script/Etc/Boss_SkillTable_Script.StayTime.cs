/*
 * Runs the waiting stage of a skill as a coroutine. It plays a voice clip for the chosen skill
 * number, waits the given number of seconds, and then adds one skill method to the SkillBox
 * delegate. That method is picked by the boss kind in Enum_Boss, the unit kind in Enum_Unit and
 * the skill number in the shared Skill_Random field, which must already hold the number when the
 * coroutine starts. Afterwards it clears Skill_Random to 0 and starts IEnum_AttackTime with
 * Skill_Attack_Val, so the stages run as a chain. This coroutine only adds to SkillBox; it never
 * invokes it or removes anything from it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class Boss_SkillTable_Script : MonoBehaviour
{
    //
    ////============================ Stay Time ===================================
    ////===========================================================================
    ////
    IEnumerator IEnum_StayTime(float Temp_Float)
    {
        // The number is stored in the shared Skill_Number_Copy field before the wait, and the
        // voice lookup below reads this copy. The subscription after the wait reads Skill_Random
        // itself, so if anything changes Skill_Random during the wait, the clip already played and
        // the method added can belong to different numbers.
        Skill_Number_Copy = Skill_Random;

        //
        // ============ Voice ============
        //
        //
        if (Skill_Number_Copy == 1)
        {
            // Skill number n plays Boss_Voice_Sound[n - 1]. The length test keeps a short array
            // from throwing: with 3 clips, skills 1 to 3 have voices and skills 4 to 9 are silent.
            // Numbers outside 1 to 9, including 0, match no branch and play nothing.
            if (Boss_Voice_Sound.Length > 0)
            {
                // A null entry in the clip array is skipped without sound, while the rest of the
                // coroutine still runs.
                if (Boss_Voice_Sound[0] != null)
                {
                    // PlayOneShot plays the clip over whatever the AudioSource on this GameObject
                    // is already playing and does not replace its assigned clip, so a voice can
                    // overlap other sounds. The component is looked up again on every call.
                    GetComponent<AudioSource>().PlayOneShot(Boss_Voice_Sound[0]);
                }
            }
        }
        else if (Skill_Number_Copy == 2)
        {
            // Same pattern shifted by one: skill 2 needs at least two clips and uses index 1.
            if (Boss_Voice_Sound.Length > 1)
            {
                if (Boss_Voice_Sound[1] != null)
                {
                    GetComponent<AudioSource>().PlayOneShot(Boss_Voice_Sound[1]);
                }
            }
        }
        else if (Skill_Number_Copy == 3)
        {
            if (Boss_Voice_Sound.Length > 2)
            {
                if (Boss_Voice_Sound[2] != null)
                {
                    GetComponent<AudioSource>().PlayOneShot(Boss_Voice_Sound[2]);
                }
            }
        }
        else if (Skill_Number_Copy == 4)
        {
            // Skill 4 needs at least four clips and uses index 3. Bosses that define fewer voices
            // than skills simply stay silent for the higher numbers.
            if (Boss_Voice_Sound.Length > 3)
            {
                if (Boss_Voice_Sound[3] != null)
                {
                    GetComponent<AudioSource>().PlayOneShot(Boss_Voice_Sound[3]);
                }
            }
        }
        else if (Skill_Number_Copy == 5)
        {
            if (Boss_Voice_Sound.Length > 4)
            {
                if (Boss_Voice_Sound[4] != null)
                {
                    GetComponent<AudioSource>().PlayOneShot(Boss_Voice_Sound[4]);
                }
            }
        }
        else if (Skill_Number_Copy == 6)
        {
            if (Boss_Voice_Sound.Length > 5)
            {
                if (Boss_Voice_Sound[5] != null)
                {
                    GetComponent<AudioSource>().PlayOneShot(Boss_Voice_Sound[5]);
                }
            }
        }
        else if (Skill_Number_Copy == 7)
        {
            if (Boss_Voice_Sound.Length > 6)
            {
                if (Boss_Voice_Sound[6] != null)
                {
                    GetComponent<AudioSource>().PlayOneShot(Boss_Voice_Sound[6]);
                }
            }
        }
        else if (Skill_Number_Copy == 8)
        {
            if (Boss_Voice_Sound.Length > 7)
            {
                if (Boss_Voice_Sound[7] != null)
                {
                    GetComponent<AudioSource>().PlayOneShot(Boss_Voice_Sound[7]);
                }
            }
        }
        else if (Skill_Number_Copy == 9)
        {
            if (Boss_Voice_Sound.Length > 8)
            {
                if (Boss_Voice_Sound[8] != null)
                {
                    // Skill 9 is the last number with a voice. Any larger number falls through
                    // every branch here, although the wait and subscription below still happen.
                    GetComponent<AudioSource>().PlayOneShot(Boss_Voice_Sound[8]);
                }
            }
        }

        //
        // ============ Add Function ============
        //
        //
        yield return new WaitForSeconds(Temp_Float);
        // From here on the code runs only after WaitForSeconds has elapsed in scaled game time, so
        // a Time.timeScale of 0 holds the boss in this stage. Inside each boss kind the tests are
        // separate ifs rather than an else chain, but each compares against a different number, so
        // at most one method is added per run. Any Enum_Boss value not listed below adds nothing,
        // and the coroutine still resets and starts the attack stage.
        if (Enum_Boss == _Boss.Boss_1)
        {
            // Boss_1 maps 1 to Boss1_Skill_1, 2 to the shared Base_Skill_1 and 3 to Boss1_Skill_3.
            // Other numbers add nothing.
            if (Skill_Random == 1)
            {
                // += appends to any methods already on SkillBox. If the same method is added twice
                // before SkillBox is invoked and cleared, it runs twice.
                SkillBox += Boss1_Skill_1;
            }

            if (Skill_Random == 2)
            {
                SkillBox += Base_Skill_1;
            }

            if (Skill_Random == 3)
            {
                SkillBox += Boss1_Skill_3;
            }
        }
        else if (Enum_Boss == _Boss.Boss_2)
        {
            // Boss_2 splits on Enum_Unit. The boss unit has three skills of its own, while a
            // Monster unit under the same boss kind responds only to number 1, with Base_Skill_1.
            // Any other Enum_Unit value adds nothing.
            if (Enum_Unit == _Unit.Boss)
            {
                if (Skill_Random == 1)
                {
                    SkillBox += Boss2_Skill_1;
                }

                if (Skill_Random == 2)
                {
                    SkillBox += Boss2_Skill_2;
                }

                if (Skill_Random == 3)
                {
                    SkillBox += Boss2_Skill_3;
                }
            }
            else if (Enum_Unit == _Unit.Monster)
            {
                if (Skill_Random == 1)
                {
                    SkillBox += Base_Skill_1;
                }
            }
        }
        else if (Enum_Boss == _Boss.Boss_3)
        {
            // Boss_3 uses Base_Skill_1 for number 1. Its Boss3_Skill_2 is also added by Boss_11
            // for number 1, so a change to that method affects both bosses.
            if (Skill_Random == 1)
            {
                SkillBox += Base_Skill_1;
            }

            if (Skill_Random == 2)
            {
                SkillBox += Boss3_Skill_2;
            }

            if (Skill_Random == 3)
            {
                SkillBox += Boss3_Skill_3;
            }
        }
        else if (Enum_Boss == _Boss.Boss_4)
        {
            // Boss_4 uses its own methods for 1 and 2 and falls back to Base_Skill_1 for 3.
            if (Skill_Random == 1)
            {
                SkillBox += Boss4_Skill_1;
            }

            if (Skill_Random == 2)
            {
                SkillBox += Boss4_Skill_2;
            }

            if (Skill_Random == 3)
            {
                SkillBox += Base_Skill_1;
            }
        }
        else if (Enum_Boss == _Boss.Boss_5)
        {
            // Boss_5's methods are the most reused in this table. Boss5_Skill_1 and Boss5_Skill_2
            // appear under many later bosses (for example 12, 13, 14, 16, 23, 24, 28, 29, 34, 36,
            // 39), and Boss5_Skill_3 under Boss_15, so editing them changes every boss that lists
            // them.
            if (Skill_Random == 1)
            {
                SkillBox += Boss5_Skill_1;
            }

            if (Skill_Random == 2)
            {
                SkillBox += Boss5_Skill_2;
            }

            if (Skill_Random == 3)
            {
                SkillBox += Boss5_Skill_3;
            }
        }
        else if (Enum_Boss == _Boss.Boss_6)
        {
            // Boss_6 has five numbered skills. Boss_9 adds four of the same methods (1, 2, 4 and
            // 5), and Boss_15 reuses Boss6_Skill_1.
            if (Skill_Random == 1)
            {
                SkillBox += Boss6_Skill_1;
            }

            if (Skill_Random == 2)
            {
                SkillBox += Boss6_Skill_2;
            }

            if (Skill_Random == 3)
            {
                SkillBox += Boss6_Skill_3;
            }

            if (Skill_Random == 4)
            {
                SkillBox += Boss6_Skill_4;
            }

            if (Skill_Random == 5)
            {
                SkillBox += Boss6_Skill_5;
            }
        }
        else if (Enum_Boss == _Boss.Boss_7)
        {
            // Boss_7 maps 1, 2 and 3 all to Base_Skill_1, so three of its four numbers behave the
            // same and only 4 adds a method of its own.
            if (Skill_Random == 1)
            {
                SkillBox += Base_Skill_1;
            }

            if (Skill_Random == 2)
            {
                SkillBox += Base_Skill_1;
            }

            if (Skill_Random == 3)
            {
                SkillBox += Base_Skill_1;
            }

            if (Skill_Random == 4)
            {
                SkillBox += Boss7_Skill_4;
            }
        }
        else if (Enum_Boss == _Boss.Boss_8)
        {
            // Boss_8 has four skills. Boss8_Skill_3 is also added by Boss_25 for number 4.
            if (Skill_Random == 1)
            {
                SkillBox += Boss8_Skill_1;
            }

            if (Skill_Random == 2)
            {
                SkillBox += Boss8_Skill_2;
            }

            if (Skill_Random == 3)
            {
                SkillBox += Boss8_Skill_3;
            }

            if (Skill_Random == 4)
            {
                SkillBox += Boss8_Skill_4;
            }
        }
        else if (Enum_Boss == _Boss.Boss_9)
        {
            // Boss_9 is the only boss here with seven numbers. Numbers 1, 2, 4 and 5 borrow Boss_6
            // methods, 3 and 6 are its own, and 7 uses Base_Skill_2. Example: with Skill_Random 4,
            // Boss_Voice_Sound[3] plays if there are at least four clips, then after the wait
            // Boss6_Skill_4 is added.
            if (Skill_Random == 1)
            {
                SkillBox += Boss6_Skill_1;
            }

            if (Skill_Random == 2)
            {
                SkillBox += Boss6_Skill_2;
            }

            if (Skill_Random == 3)
            {
                SkillBox += Boss9_Skill_3;
            }

            if (Skill_Random == 4)
            {
                SkillBox += Boss6_Skill_4;
            }

            if (Skill_Random == 5)
            {
                SkillBox += Boss6_Skill_5;
            }

            if (Skill_Random == 6)
            {
                SkillBox += Boss9_Skill_6;
            }

            if (Skill_Random == 7)
            {
                // Number 7 has no voice clip unless Boss_Voice_Sound holds at least seven entries,
                // since it reads index 6.
                SkillBox += Base_Skill_2;
            }
        }
        else if (Enum_Boss == _Boss.Boss_10)
        {
            // Boss_10 maps both 3 and 5 to Base_Skill_1. Its Boss10_Skill_2 is reused by Boss_33
            // for number 1, and Boss10_Skill_4 by Boss_13 for number 5.
            if (Skill_Random == 1)
            {
                SkillBox += Boss10_Skill_1;
            }

            if (Skill_Random == 2)
            {
                SkillBox += Boss10_Skill_2;
            }

            if (Skill_Random == 3)
            {
                SkillBox += Base_Skill_1;
            }

            if (Skill_Random == 4)
            {
                SkillBox += Boss10_Skill_4;
            }

            if (Skill_Random == 5)
            {
                SkillBox += Base_Skill_1;
            }
        }
        else if (Enum_Boss == _Boss.Boss_11)
        {
            // Boss_11 borrows Boss3_Skill_2 for number 1 and uses its own methods for 2 to 4.
            if (Skill_Random == 1)
            {
                SkillBox += Boss3_Skill_2;
            }

            if (Skill_Random == 2)
            {
                SkillBox += Boss11_Skill_2;
            }

            if (Skill_Random == 3)
            {
                SkillBox += Boss11_Skill_3;
            }

            if (Skill_Random == 4)
            {
                SkillBox += Boss11_Skill_4;
            }
        }
        else if (Enum_Boss == _Boss.Boss_12)
        {
            // Boss_12's boss unit has five skills, with number 2 borrowed from Boss_5. A Monster
            // unit responds only to 1, with Base_Skill_1.
            if (Enum_Unit == _Unit.Boss)
            {
                if (Skill_Random == 1)
                {
                    SkillBox += Boss12_Skill_1;
                }

                if (Skill_Random == 2)
                {
                    SkillBox += Boss5_Skill_2;
                }

                if (Skill_Random == 3)
                {
                    SkillBox += Boss12_Skill_3;
                }

                if (Skill_Random == 4)
                {
                    SkillBox += Boss12_Skill_4;
                }

                if (Skill_Random == 5)
                {
                    SkillBox += Boss12_Skill_5;
                }
            }
            else if (Enum_Unit == _Unit.Monster)
            {
                if (Skill_Random == 1)
                {
                    SkillBox += Base_Skill_1;
                }
            }
        }
        else if (Enum_Boss == _Boss.Boss_13)
        {
            // Boss_13 uses its own methods for 1 to 3 and borrows Boss5_Skill_2 for 4 and
            // Boss10_Skill_4 for 5.
            if (Skill_Random == 1)
            {
                SkillBox += Boss13_Skill_1;
            }

            if (Skill_Random == 2)
            {
                SkillBox += Boss13_Skill_2;
            }

            if (Skill_Random == 3)
            {
                SkillBox += Boss13_Skill_3;
            }

            if (Skill_Random == 4)
            {
                SkillBox += Boss5_Skill_2;
            }

            if (Skill_Random == 5)
            {
                SkillBox += Boss10_Skill_4;
            }
        }
        else if (Enum_Boss == _Boss.Boss_14)
        {
            // Boss_14 mixes borrowed and shared methods: 1 and 4 come from Boss_5, 2 is
            // Base_Skill_1, and only 3 and 5 are its own.
            if (Skill_Random == 1)
            {
                SkillBox += Boss5_Skill_1;
            }

            if (Skill_Random == 2)
            {
                SkillBox += Base_Skill_1;
            }

            if (Skill_Random == 3)
            {
                SkillBox += Boss14_Skill_3;
            }

            if (Skill_Random == 4)
            {
                SkillBox += Boss5_Skill_2;
            }

            if (Skill_Random == 5)
            {
                SkillBox += Boss14_Skill_5;
            }
        }
        else if (Enum_Boss == _Boss.Boss_15)
        {
            // Boss_15 takes 1 from Boss_5, 3 from the base set and 5 from Boss_6, keeping 2 and 4
            // for its own methods.
            if (Skill_Random == 1)
            {
                SkillBox += Boss5_Skill_3;
            }

            if (Skill_Random == 2)
            {
                SkillBox += Boss15_Skill_2;
            }

            if (Skill_Random == 3)
            {
                SkillBox += Base_Skill_1;
            }

            if (Skill_Random == 4)
            {
                SkillBox += Boss15_Skill_4;
            }

            if (Skill_Random == 5)
            {
                SkillBox += Boss6_Skill_1;
            }
        }
        else if (Enum_Boss == _Boss.Boss_16)
        {
            // Boss_16 borrows only number 3, with Boss5_Skill_2.
            if (Skill_Random == 1)
            {
                SkillBox += Boss16_Skill_1;
            }

            if (Skill_Random == 2)
            {
                SkillBox += Boss16_Skill_2;
            }

            if (Skill_Random == 3)
            {
                SkillBox += Boss5_Skill_2;
            }

            if (Skill_Random == 4)
            {
                SkillBox += Boss16_Skill_4;
            }

            if (Skill_Random == 5)
            {
                SkillBox += Boss16_Skill_5;
            }
        }
        else if (Enum_Boss == _Boss.Boss_17)
        {
            // Boss_17 uses Base_Skill_1 for number 3 and its own methods for the rest.
            if (Skill_Random == 1)
            {
                SkillBox += Boss17_Skill_1;
            }

            if (Skill_Random == 2)
            {
                SkillBox += Boss17_Skill_2;
            }

            if (Skill_Random == 3)
            {
                SkillBox += Base_Skill_1;
            }

            if (Skill_Random == 4)
            {
                SkillBox += Boss17_Skill_4;
            }

            if (Skill_Random == 5)
            {
                SkillBox += Boss17_Skill_5;
            }
        }
        else if (Enum_Boss == _Boss.Boss_18)
        {
            // Boss_18 uses its own method for every number from 1 to 5.
            if (Skill_Random == 1)
            {
                SkillBox += Boss18_Skill_1;
            }

            if (Skill_Random == 2)
            {
                SkillBox += Boss18_Skill_2;
            }

            if (Skill_Random == 3)
            {
                SkillBox += Boss18_Skill_3;
            }

            if (Skill_Random == 4)
            {
                SkillBox += Boss18_Skill_4;
            }

            if (Skill_Random == 5)
            {
                SkillBox += Boss18_Skill_5;
            }
        }
        else if (Enum_Boss == _Boss.Boss_19)
        {
            // Boss_19 is the only boss here with three unit branches. The boss unit has five
            // numbers, with 3 and 4 both Base_Skill_1 and 5 from Boss_5. Monster uses
            // Boss19_1_Skill_1 and Etc_Ene uses Base_Skill_1, both only for number 1.
            if (Enum_Unit == _Unit.Boss)
            {
                if (Skill_Random == 1)
                {
                    SkillBox += Boss19_Skill_1;
                }

                if (Skill_Random == 2)
                {
                    SkillBox += Boss19_Skill_2;
                }

                if (Skill_Random == 3)
                {
                    SkillBox += Base_Skill_1;
                }

                if (Skill_Random == 4)
                {
                    SkillBox += Base_Skill_1;
                }

                if (Skill_Random == 5)
                {
                    SkillBox += Boss5_Skill_1;
                }
            }
            else if (Enum_Unit == _Unit.Monster)
            {
                if (Skill_Random == 1)
                {
                    SkillBox += Boss19_1_Skill_1;
                }
            }
            else if (Enum_Unit == _Unit.Etc_Ene)
            {
                if (Skill_Random == 1)
                {
                    SkillBox += Base_Skill_1;
                }
            }
        }
        else if (Enum_Boss == _Boss.Boss_20)
        {
            // Boss_20 uses its own method for every number from 1 to 5.
            if (Skill_Random == 1)
            {
                SkillBox += Boss20_Skill_1;
            }

            if (Skill_Random == 2)
            {
                SkillBox += Boss20_Skill_2;
            }

            if (Skill_Random == 3)
            {
                SkillBox += Boss20_Skill_3;
            }

            if (Skill_Random == 4)
            {
                SkillBox += Boss20_Skill_4;
            }

            if (Skill_Random == 5)
            {
                SkillBox += Boss20_Skill_5;
            }
        }
        else if (Enum_Boss == _Boss.Boss_21)
        {
            // Boss_21's boss unit reuses Boss1_Skill_1 for number 5. Its Monster unit adds
            // Boss21_1_Skill_1 for number 1 only.
            if (Enum_Unit == _Unit.Boss)
            {
                if (Skill_Random == 1)
                {
                    SkillBox += Boss21_Skill_1;
                }

                if (Skill_Random == 2)
                {
                    SkillBox += Boss21_Skill_2;
                }

                if (Skill_Random == 3)
                {
                    SkillBox += Boss21_Skill_3;
                }

                if (Skill_Random == 4)
                {
                    SkillBox += Boss21_Skill_4;
                }

                if (Skill_Random == 5)
                {
                    SkillBox += Boss1_Skill_1;
                }
            }
            else if (Enum_Unit == _Unit.Monster)
            {
                if (Skill_Random == 1)
                {
                    SkillBox += Boss21_1_Skill_1;
                }
            }
        }
        else if (Enum_Boss == _Boss.Boss_22)
        {
            // Boss_22 uses Base_Skill_1 for 2 and its own methods for the others.
            if (Skill_Random == 1)
            {
                SkillBox += Boss22_Skill_1;
            }

            if (Skill_Random == 2)
            {
                SkillBox += Base_Skill_1;
            }

            if (Skill_Random == 3)
            {
                SkillBox += Boss22_Skill_3;
            }

            if (Skill_Random == 4)
            {
                SkillBox += Boss22_Skill_4;
            }

            if (Skill_Random == 5)
            {
                SkillBox += Boss22_Skill_5;
            }
        }
        else if (Enum_Boss == _Boss.Boss_23)
        {
            // Boss_23 borrows Boss_5's first two methods for 1 and 2.
            if (Skill_Random == 1)
            {
                SkillBox += Boss5_Skill_1;
            }

            if (Skill_Random == 2)
            {
                SkillBox += Boss5_Skill_2;
            }

            if (Skill_Random == 3)
            {
                SkillBox += Boss23_Skill_3;
            }

            if (Skill_Random == 4)
            {
                SkillBox += Boss23_Skill_4;
            }

            if (Skill_Random == 5)
            {
                SkillBox += Boss23_Skill_5;
            }
        }
        else if (Enum_Boss == _Boss.Boss_24)
        {
            // Boss_24 owns only number 2. It borrows 1 from Boss_2 and 3 and 4 from Boss_5, and
            // uses Base_Skill_2 for 5.
            if (Skill_Random == 1)
            {
                SkillBox += Boss2_Skill_1;
            }

            if (Skill_Random == 2)
            {
                SkillBox += Boss24_Skill_2;
            }

            if (Skill_Random == 3)
            {
                SkillBox += Boss5_Skill_2;
            }

            if (Skill_Random == 4)
            {
                SkillBox += Boss5_Skill_1;
            }

            if (Skill_Random == 5)
            {
                SkillBox += Base_Skill_2;
            }
        }
        else if (Enum_Boss == _Boss.Boss_25)
        {
            // Boss_25 uses Base_Skill_1 for 3 and Boss8_Skill_3 for 4.
            if (Skill_Random == 1)
            {
                SkillBox += Boss25_Skill_1;
            }

            if (Skill_Random == 2)
            {
                SkillBox += Boss25_Skill_2;
            }

            if (Skill_Random == 3)
            {
                SkillBox += Base_Skill_1;
            }

            if (Skill_Random == 4)
            {
                SkillBox += Boss8_Skill_3;
            }

            if (Skill_Random == 5)
            {
                SkillBox += Boss25_Skill_5;
            }
        }
        else if (Enum_Boss == _Boss.Boss_26)
        {
            // Boss_26 uses its own method for every number from 1 to 5.
            if (Skill_Random == 1)
            {
                SkillBox += Boss26_Skill_1;
            }

            if (Skill_Random == 2)
            {
                SkillBox += Boss26_Skill_2;
            }

            if (Skill_Random == 3)
            {
                SkillBox += Boss26_Skill_3;
            }

            if (Skill_Random == 4)
            {
                SkillBox += Boss26_Skill_4;
            }

            if (Skill_Random == 5)
            {
                SkillBox += Boss26_Skill_5;
            }
        }
        else if (Enum_Boss == _Boss.Boss_27)
        {
            // Boss_27 borrows Boss2_Skill_1 for number 1.
            if (Skill_Random == 1)
            {
                SkillBox += Boss2_Skill_1;
            }

            if (Skill_Random == 2)
            {
                SkillBox += Boss27_Skill_2;
            }

            if (Skill_Random == 3)
            {
                SkillBox += Boss27_Skill_3;
            }

            if (Skill_Random == 4)
            {
                SkillBox += Boss27_Skill_4;
            }

            if (Skill_Random == 5)
            {
                SkillBox += Boss27_Skill_5;
            }
        }
        else if (Enum_Boss == _Boss.Boss_28)
        {
            // Boss_28's boss unit borrows only number 1, from Boss_5. Its Monster unit adds
            // Boss28_Monster_Skill_1 for number 1.
            if (Enum_Unit == _Unit.Boss)
            {
                if (Skill_Random == 1)
                {
                    SkillBox += Boss5_Skill_1;
                }

                if (Skill_Random == 2)
                {
                    SkillBox += Boss28_Skill_2;
                }

                if (Skill_Random == 3)
                {
                    SkillBox += Boss28_Skill_3;
                }

                if (Skill_Random == 4)
                {
                    SkillBox += Boss28_Skill_4;
                }

                if (Skill_Random == 5)
                {
                    SkillBox += Boss28_Skill_5;
                }
            }
            else if (Enum_Unit == _Unit.Monster)
            {
                if (Skill_Random == 1)
                {
                    SkillBox += Boss28_Monster_Skill_1;
                }
            }
        }
        else if (Enum_Boss == _Boss.Boss_29)
        {
            // Boss_29's boss unit uses Boss5_Skill_1 for 4 and Base_Skill_1 for 5. Its Monster
            // unit adds Boss29_Monster_Skill_1 for 1.
            if (Enum_Unit == _Unit.Boss)
            {
                if (Skill_Random == 1)
                {
                    SkillBox += Boss29_Skill_1;
                }

                if (Skill_Random == 2)
                {
                    SkillBox += Boss29_Skill_2;
                }

                if (Skill_Random == 3)
                {
                    SkillBox += Boss29_Skill_3;
                }

                if (Skill_Random == 4)
                {
                    SkillBox += Boss5_Skill_1;
                }

                if (Skill_Random == 5)
                {
                    SkillBox += Base_Skill_1;
                }
            }
            else if (Enum_Unit == _Unit.Monster)
            {
                if (Skill_Random == 1)
                {
                    SkillBox += Boss29_Monster_Skill_1;
                }
            }
        }
        else if (Enum_Boss == _Boss.Boss_30)
        {
            // Boss_30 uses its own method for every number from 1 to 5.
            if (Skill_Random == 1)
            {
                SkillBox += Boss30_Skill_1;
            }

            if (Skill_Random == 2)
            {
                SkillBox += Boss30_Skill_2;
            }

            if (Skill_Random == 3)
            {
                SkillBox += Boss30_Skill_3;
            }

            if (Skill_Random == 4)
            {
                SkillBox += Boss30_Skill_4;
            }

            if (Skill_Random == 5)
            {
                SkillBox += Boss30_Skill_5;
            }
        }
        else if (Enum_Boss == _Boss.Boss_31)
        {
            // Boss_31's boss unit uses Base_Skill_1 for number 1. Its Monster unit uses
            // Base_Skill_3 instead of Base_Skill_1, unlike most other monster branches here.
            if (Enum_Unit == _Unit.Boss)
            {
                if (Skill_Random == 1)
                {
                    SkillBox += Base_Skill_1;
                }

                if (Skill_Random == 2)
                {
                    SkillBox += Boss31_Skill_2;
                }

                if (Skill_Random == 3)
                {
                    SkillBox += Boss31_Skill_3;
                }

                if (Skill_Random == 4)
                {
                    SkillBox += Boss31_Skill_4;
                }

                if (Skill_Random == 5)
                {
                    SkillBox += Boss31_Skill_5;
                }
            }
            else if (Enum_Unit == _Unit.Monster)
            {
                if (Skill_Random == 1)
                {
                    SkillBox += Base_Skill_3;
                }
            }
        }
        else if (Enum_Boss == _Boss.Boss_32)
        {
            // Boss_32 uses Base_Skill_3 for number 1 and its own methods for 2 to 5.
            if (Skill_Random == 1)
            {
                SkillBox += Base_Skill_3;
            }

            if (Skill_Random == 2)
            {
                SkillBox += Boss32_Skill_2;
            }

            if (Skill_Random == 3)
            {
                SkillBox += Boss32_Skill_3;
            }

            if (Skill_Random == 4)
            {
                SkillBox += Boss32_Skill_4;
            }

            if (Skill_Random == 5)
            {
                SkillBox += Boss32_Skill_5;
            }
        }
        else if (Enum_Boss == _Boss.Boss_33)
        {
            // Boss_33 borrows 1 from Boss_10 and 2 from Boss_31.
            if (Skill_Random == 1)
            {
                SkillBox += Boss10_Skill_2;
            }

            if (Skill_Random == 2)
            {
                SkillBox += Boss31_Skill_2;
            }

            if (Skill_Random == 3)
            {
                SkillBox += Boss33_Skill_3;
            }

            if (Skill_Random == 4)
            {
                SkillBox += Boss33_Skill_4;
            }

            if (Skill_Random == 5)
            {
                SkillBox += Boss33_Skill_5;
            }
        }
        else if (Enum_Boss == _Boss.Boss_34)
        {
            // Boss_34's boss unit borrows 5 from Boss_5. Its Monster unit adds Monster34_Skill_1
            // for number 1.
            if (Enum_Unit == _Unit.Boss)
            {
                if (Skill_Random == 1)
                {
                    SkillBox += Boss34_Skill_1;
                }

                if (Skill_Random == 2)
                {
                    SkillBox += Boss34_Skill_2;
                }

                if (Skill_Random == 3)
                {
                    SkillBox += Boss34_Skill_3;
                }

                if (Skill_Random == 4)
                {
                    SkillBox += Boss34_Skill_4;
                }

                if (Skill_Random == 5)
                {
                    SkillBox += Boss5_Skill_1;
                }
            }
            else if (Enum_Unit == _Unit.Monster)
            {
                if (Skill_Random == 1)
                {
                    SkillBox += Monster34_Skill_1;
                }
            }
        }
        else if (Enum_Boss == _Boss.Boss_35)
        {
            // Boss_35 uses Base_Skill_2 for number 2.
            if (Skill_Random == 1)
            {
                SkillBox += Boss35_Skill_1;
            }

            if (Skill_Random == 2)
            {
                SkillBox += Base_Skill_2;
            }

            if (Skill_Random == 3)
            {
                SkillBox += Boss35_Skill_3;
            }

            if (Skill_Random == 4)
            {
                SkillBox += Boss35_Skill_4;
            }

            if (Skill_Random == 5)
            {
                SkillBox += Boss35_Skill_5;
            }
        }
        else if (Enum_Boss == _Boss.Boss_36)
        {
            // Boss_36 borrows Boss5_Skill_2 for number 2.
            if (Skill_Random == 1)
            {
                SkillBox += Boss36_Skill_1;
            }

            if (Skill_Random == 2)
            {
                SkillBox += Boss5_Skill_2;
            }

            if (Skill_Random == 3)
            {
                SkillBox += Boss36_Skill_3;
            }

            if (Skill_Random == 4)
            {
                SkillBox += Boss36_Skill_4;
            }

            if (Skill_Random == 5)
            {
                SkillBox += Boss36_Skill_5;
            }
        }
        else if (Enum_Boss == _Boss.Boss_37)
        {
            // Boss_37 uses its own method for every number from 1 to 5.
            if (Skill_Random == 1)
            {
                SkillBox += Boss37_Skill_1;
            }

            if (Skill_Random == 2)
            {
                SkillBox += Boss37_Skill_2;
            }

            if (Skill_Random == 3)
            {
                SkillBox += Boss37_Skill_3;
            }

            if (Skill_Random == 4)
            {
                SkillBox += Boss37_Skill_4;
            }

            if (Skill_Random == 5)
            {
                SkillBox += Boss37_Skill_5;
            }
        }
        else if (Enum_Boss == _Boss.Boss_38)
        {
            // Boss_38 uses its own method for every number. Its Boss38_Skill_5 is reused by
            // Boss_39 for number 2.
            if (Skill_Random == 1)
            {
                SkillBox += Boss38_Skill_1;
            }

            if (Skill_Random == 2)
            {
                SkillBox += Boss38_Skill_2;
            }

            if (Skill_Random == 3)
            {
                SkillBox += Boss38_Skill_3;
            }

            if (Skill_Random == 4)
            {
                SkillBox += Boss38_Skill_4;
            }

            if (Skill_Random == 5)
            {
                SkillBox += Boss38_Skill_5;
            }
        }
        else if (Enum_Boss == _Boss.Boss_39)
        {
            // Boss_39 is the last boss kind handled. It borrows 1 from Boss_5 and 2 from Boss_38,
            // and its own methods cover 3 to 5.
            if (Skill_Random == 1)
            {
                SkillBox += Boss5_Skill_2;
            }

            if (Skill_Random == 2)
            {
                SkillBox += Boss38_Skill_5;
            }

            if (Skill_Random == 3)
            {
                SkillBox += Boss39_Skill_3;
            }

            if (Skill_Random == 4)
            {
                SkillBox += Boss39_Skill_4;
            }

            if (Skill_Random == 5)
            {
                SkillBox += Boss39_Skill_5;
            }
        }
        //
        // ============ Coroutine2 ============
        //
        //
        Skill_Random = 0;
        // Skill_Random was cleared to 0 just above, and 0 matches no voice or skill test. Running
        // this coroutine again without a new number would therefore play nothing and add nothing.
        // The attack stage starts with Skill_Attack_Val, and this coroutine ends right away
        // without waiting for it.
        StartCoroutine(IEnum_AttackTime(Skill_Attack_Val));
    }
}
