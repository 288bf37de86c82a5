/*
 * Boss skill patterns for bosses 20 to 26, all sharing the fields of Boss_SkillTable_Script. Most
 * patterns are polled each call and fire only once Time.timeSinceLevelLoad passes Skill_Rate_Time,
 * which is then pushed Skill_Rate_Val seconds ahead. Shots are spawned from Skill_Prefab_Copy at
 * the boss position plus Weapon_Position turned by Transform_Boss_Colider.localRotation, and aimed
 * with Skill_Dir_Qua. Skill_Dir_Qua and Skill_Instantiate are shared fields that every shot
 * overwrites. Tile attacks pick distinct indices into Map_Tile.Move_Tile_Num by redrawing until
 * they differ, and boss 20's fifth skill drives a timed sequence through InvokeRepeating helpers.
 */
using UnityEngine;
using System.Collections;

public partial class Boss_SkillTable_Script : MonoBehaviour {

    /// <summary>
    /// Scripted sequence of three strafing runs followed by a slow descent. Three times it fires a
    /// beam for 2 s, then pauses 2 s with aiming on. Then it parks the boss and hands control to
    /// Boss20_Skill_5_2.
    /// </summary>
    IEnumerator IEnum_Boss20_Skill_5()
    {
        // Halts Entire_Enemy_Move's own wandering and clears both paths, so Boss20_Skill_5_2 later
        // sees both paths null until they are set again.
        Entire_Enemy_Move.CancelInvoke("Direction_Time");
        Entire_Enemy_Move.Direction_Random = 0;
        Entire_Enemy_Move.Path_Advance = null;
        Entire_Enemy_Move.Path_Backward = null;

        Entire_AutoLook.enabled = false;

        // While unfixed, the health bar is free to follow the moving boss; Boss20_Skill_5_2 fixes
        // it again.
        Transform_This_Obj.parent.GetComponent<Enemy_Hpbar_Script>().Fixed_Bool = false;
        Instantiate(Skill_Prefab[7], Transform_This_Obj.position, Transform_This_Obj.rotation);
        // Two timers run at once: the body slides down every 0.015 s and a shot is fired every
        // 0.05 s, both starting after 0.1 s.
        InvokeRepeating("Boss20_Skill_5_1", 0.1f, .015f);
        InvokeRepeating("Boss20_Skill_5_3", 0.1f, .05f);

        yield return new WaitForSeconds(2);
        // After 2 s both timers stop. At 0.05 s a shot, that is roughly 38 shots per run.
        CancelInvoke("Boss20_Skill_5_1");
        CancelInvoke("Boss20_Skill_5_3");

        // Float Random.Range includes both ends, so the boss reappears anywhere from x = -2 to x =
        // 8.1, here at the top (y = 5).
        float Random_Pos = Random.Range(-2.0f, 8.1f);
        Transform_This_Obj.parent.transform.position = new Vector3(Random_Pos, 5, 0);

        // Aiming is on only in the 2 s pauses between runs, so the boss turns toward its target
        // while still and holds that angle while firing.
        Entire_AutoLook.enabled = true;

        yield return new WaitForSeconds(2);

        InvokeRepeating("Boss20_Skill_5_1", 0.1f, .015f);
        InvokeRepeating("Boss20_Skill_5_3", 0.1f, .05f);

        Entire_AutoLook.enabled = false;

        yield return new WaitForSeconds(2);
        CancelInvoke("Boss20_Skill_5_1");
        CancelInvoke("Boss20_Skill_5_3");

        // The second jump goes to the bottom (y = -5) at a fresh random x.
        Random_Pos = Random.Range(-2.0f, 8.1f);
        Transform_This_Obj.parent.transform.position = new Vector3(Random_Pos, -5, 0);

        Entire_AutoLook.enabled = true;

        yield return new WaitForSeconds(2);

        InvokeRepeating("Boss20_Skill_5_1", 0.1f, .015f);
        InvokeRepeating("Boss20_Skill_5_3", 0.1f, .05f);

        Entire_AutoLook.enabled = false;

        yield return new WaitForSeconds(2);
        CancelInvoke("Boss20_Skill_5_1");
        CancelInvoke("Boss20_Skill_5_3");

        // Puts the body back at its parent's origin with no rotation, then moves the parent to
        // (-1.5, -1, 0) for the descent.
        Transform_This_Obj.parent.transform.localPosition = Vector3.zero;
        Transform_This_Obj.parent.transform.localRotation = Quaternion.identity;

        Transform_This_Obj.parent.transform.parent.transform.position = new Vector3(-1.5f, -1.0f, 0);

        yield return new WaitForSeconds(1);
        // Boss20_Skill_5_2 runs every 0.03 s with no first delay until it cancels itself.
        InvokeRepeating("Boss20_Skill_5_2", 0.0f, .03f);
    }

    /// <summary>
    /// Moves the boss parent down by 6.5 × Time.deltaTime per call in its local frame. So the
    /// distance per second depends on the call rate and frame time, not on 6.5 alone.
    /// </summary>
    void Boss20_Skill_5_1()
    {
        Transform_This_Obj.parent.Translate(Vector3.down * 6.5f * Time.deltaTime);
    }

    /// <summary>
    /// Descent and hand-back step polled by InvokeRepeating. While both paths are null, the
    /// grandparent sinks 1 unit per second (scaled by Time.deltaTime per call) and the health bar
    /// is fixed each call. Once both paths are set, it turns aiming back on and restarts
    /// Direction_Time every StageBoss_DriTime seconds. The parameterless CancelInvoke then stops
    /// every invoke on this component, this method included. If only one path is set, a call does
    /// nothing.
    /// </summary>
    void Boss20_Skill_5_2()
    {
        if (Entire_Enemy_Move.Path_Advance == null && Entire_Enemy_Move.Path_Backward == null)
        {
            Transform_This_Obj.parent.transform.parent.Translate(Vector3.down * 1.0f * Time.deltaTime);
            Transform_This_Obj.parent.GetComponent<Enemy_Hpbar_Script>().Fixed_Bool = true;
        }
        else if (Entire_Enemy_Move.Path_Advance != null && Entire_Enemy_Move.Path_Backward != null)
        {
            Entire_AutoLook.enabled = true;

            // The cancel before restarting keeps a second Direction_Time timer from stacking on
            // one that may already run.
            Entire_Enemy_Move.CancelInvoke("Direction_Time");
            Entire_Enemy_Move.InvokeRepeating("Direction_Time", 0, Entire_Enemy_Move.StageBoss_DriTime);
            CancelInvoke();
        }
    }

    /// <summary>
    /// One shot per call at the fixed angle Skill_EngleVal, turned with the boss, from the boss
    /// position plus the rotated Weapon_Position.
    /// </summary>
    void Boss20_Skill_5_3()
    {
        Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);
        Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
    }

    /// <summary>
    /// Burst of 10 shots, each delayed by its own random 0 to 2 s and each aimed in a random
    /// direction. All 10 coroutines start in the same call.
    /// </summary>
    void Boss21_1_Skill_1()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            for(int Temp_y = 0; Temp_y < 10; ++Temp_y)
            {
                StartCoroutine(IEnum_BossBoss21_1_Skill_1(Random.Range(0.0f, 2.0f)));
            }
        }
    }

    IEnumerator IEnum_BossBoss21_1_Skill_1(float Temp_float)
    {
        yield return new WaitForSeconds(Temp_float);
        // Integer Random.Range excludes the top, so the angle is a whole degree from 0 to 359.
        // This one spawns from the collider's position and rotation, not from Transform_This_Obj.
        Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Random.Range(0, 360));
        Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_Boss_Colider.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_Boss_Colider.rotation * Skill_Dir_Qua) as GameObject;
    }

    /// <summary>
    /// Drops Skill_Prefab_Copy on two different tiles from 0 to 7.
    /// </summary>
    void Boss21_Skill_1()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            int[] Temp_int = new int[2]; // Tile Random Number
            // Redrawing the second index until it differs from the first always ends, since there
            // are 8 choices. For example, a first index of 3 keeps redrawing only while the draw
            // is 3.
            Temp_int[0] = Random.Range(0, 8);
            Temp_int[1] = Temp_int[0];
            while (Temp_int[0] == Temp_int[1])
            {
                Temp_int[1] = Random.Range(0, 8);
            }

            for (int Temp_x = 0; Temp_x < 2; ++Temp_x)
            {
                Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[Temp_int[Temp_x]].transform.position
                    + Weapon_Position, Quaternion.identity) as GameObject;
            }
        }
    }

    /// <summary>
    /// The coroutine moves Skill_Rate_Time forward before its first yield. That runs within this
    /// call, so the gate is closed again at once and only one sequence starts per period.
    /// </summary>
    void Boss21_Skill_2()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            StartCoroutine(IEnum_Boss21_Skill_2());
        }
    }

    IEnumerator IEnum_Boss21_Skill_2()
    {
        Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

        // Two distinct tiles from 0 to 7, used for both the warning and the lasers, so each laser
        // starts where its warning appeared.
        int[] Random_Pos = new int[2]; // Random_Value
        Random_Pos[0] = Random.Range(0, 8);
        Random_Pos[1] = Random_Pos[0];
        while (Random_Pos[0] == Random_Pos[1])
        {
            Random_Pos[1] = Random.Range(0, 8);
        }

        for (int Temp_x = 0; Temp_x < 2; ++Temp_x)
        {
            // Skill_Prefab[2] marks the two tiles 0.7 s before the lasers come.
            Skill_Instantiate = Instantiate(Skill_Prefab[2], Map_Tile.Move_Tile_Num[Random_Pos[Temp_x]].transform.position
                     + Weapon_Position, Quaternion.identity) as GameObject;
        }

        yield return new WaitForSeconds(0.7f);

        GameObject[] Temp_Instantiate = new GameObject[2];
        for (int Temp_x = 0; Temp_x < 2; ++Temp_x)
        {
            Temp_Instantiate[Temp_x] = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[Random_Pos[Temp_x]].transform.position
                          + Weapon_Position, Quaternion.identity) as GameObject;
            // Direction_Random = -1 and Random_Speed = 1 are given to each laser's
            // Entire_Enemy_Move. The line of the first laser ends at one child branch of the boss
            // body (GetChild(1)), the second at another (GetChild(2)). These child indices follow
            // the boss prefab's hierarchy and break if it changes.
            Temp_Instantiate[Temp_x].GetComponent<Entire_Enemy_Move>().Direction_Random = -1;
            if (Temp_x == 0)
            {
                Temp_Instantiate[Temp_x].GetComponent<Laser_Line>().Target_Tran = Transform_This_Obj.parent.transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).transform.GetChild(0).gameObject.transform;
            }
            else if (Temp_x == 1)
            {
                Temp_Instantiate[Temp_x].GetComponent<Laser_Line>().Target_Tran = Transform_This_Obj.parent.transform.GetChild(0).transform.GetChild(0).transform.GetChild(2).transform.GetChild(0).gameObject.transform;
            }

            Temp_Instantiate[Temp_x].GetComponent<Entire_Enemy_Move>().Random_Speed = 1; // Laser Line Random_Speed Fixed
        }

        // After another 0.5 s, every invoke on both lasers' Entire_Enemy_Move is cancelled, which
        // stops whatever timers that component started.
        yield return new WaitForSeconds(0.5f);
        for (int Temp_x = 0; Temp_x < 2; ++Temp_x)
        {
            Temp_Instantiate[Temp_x].GetComponent<Entire_Enemy_Move>().CancelInvoke();
        }
    }

    /// <summary>
    /// Spawns at Weapon_Position taken as a world point, with no rotation. The Skill_Dir_Qua set
    /// just before is left for later users of that shared field.
    /// </summary>
    void Boss21_Skill_3()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Weapon_Position, Quaternion.identity) as GameObject;
        }
    }

    /// <summary>
    /// One shot in a random direction, told to follow the boss parent (Boss_GameObj). The integer
    /// range (3, 5) gives a speed of 3 or 4.
    /// </summary>
    void Boss21_Skill_4()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Random.Range(0, 360));
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;

            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Boss_GameObj = Transform_This_Obj.parent;
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Speed = Random.Range(3, 5);
        }
    }

    /// <summary>
    /// Three shots on three different tiles. The first index comes from 0 to 10, the other two from
    /// 0 to 7, each redrawn until it differs from those before it.
    /// </summary>
    void Boss22_Skill_1()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            int[] Temp_int = new int[3]; // Tile Random Number
            Temp_int[0] = Random.Range(0, 11);
            Temp_int[1] = Temp_int[2] = Temp_int[0];
            while (Temp_int[0] == Temp_int[1])
            {
                Temp_int[1] = Random.Range(0, 8);
            }
            // The third index must differ from both earlier ones. With 8 choices and at most 2
            // taken, the loop always ends.
            while (Temp_int[0] == Temp_int[2] || Temp_int[1] == Temp_int[2])
            {
                Temp_int[2] = Random.Range(0, 8);
            }

            for (int Temp_x = 0; Temp_x < 3; ++Temp_x)
            {
                Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[Temp_int[Temp_x]].transform.position
                    + Weapon_Position, Quaternion.identity) as GameObject;
            }
        }
    }

    /// <summary>
    /// Each shot starts from a random x between -5 and 5.1 at height 1. The integer draws give a
    /// speed from 3 to 6 and a rotation value from -15 to 14.
    /// </summary>
    void Boss22_Skill_3()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);
            // Weapon_Position is a shared field, so this random offset stays in place for any
            // later pattern that reads it.
            Weapon_Position = new Vector3(Random.Range(-5.0f, 5.1f), 1, 0);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;

            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Speed = Random.Range(3, 7);
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Rotation_Value = Random.Range(-15, 15);
        }
    }

    /// <summary>
    /// Spawns a copy that aims at the player collider and wears the player's look. The sprites of
    /// the player collider's children 2 to 5 are copied onto the four part renderers under the
    /// clone's first two levels of children.
    /// </summary>
    void Boss22_Skill_4()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position +
                 Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;

            // The clone's own Boss_Colider child turns toward the player through its
            // Entire_AutoLook.
            Skill_Instantiate.transform.FindChild("Boss_Colider").GetComponent<Entire_AutoLook>().Target_Pos = Transform_Player_Colider;
            Skill_Instantiate.transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).GetComponent<SpriteRenderer>().sprite
                = Transform_Player_Colider.GetChild(2).transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
            Skill_Instantiate.transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).transform.GetChild(0).GetComponent<SpriteRenderer>().sprite
                = Transform_Player_Colider.GetChild(3).transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
            Skill_Instantiate.transform.GetChild(0).transform.GetChild(0).transform.GetChild(2).transform.GetChild(0).GetComponent<SpriteRenderer>().sprite
                = Transform_Player_Colider.GetChild(4).transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
            Skill_Instantiate.transform.GetChild(0).transform.GetChild(0).transform.GetChild(3).transform.GetChild(0).GetComponent<SpriteRenderer>().sprite
                = Transform_Player_Colider.GetChild(5).transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
        }
    }

    /// <summary>
    /// One shot at Skill_EngleVal whose Laser_Line ends at the boss parent, so the line stays tied
    /// to the boss as it moves.
    /// </summary>
    void Boss22_Skill_5()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;

            Skill_Instantiate.GetComponent<Laser_Line>().Target_Tran = Transform_This_Obj.parent.gameObject.transform;
        }
    }

    /// <summary>
    /// Ring of six shots 60 degrees apart, turned as a whole by a random 0 to 29 degrees. For
    /// example, an offset of 10 gives 10, 70, 130, 190, 250 and 310.
    /// </summary>
    void Boss23_Skill_2()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            if (Skill_Rate_Time < Time.timeSinceLevelLoad)
            {
                Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            }

            int Temp_Random = Random.Range(0, 30);
            for (int Temp_x = 0; Temp_x < 360; Temp_x += 60)
            {
                Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Temp_x + Temp_Random);
                Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            }
        }
    }

    /// <summary>
    /// Calls Boss14_Skill_3_1, then reads Skill_Instantiate, so whatever that call leaves in the
    /// field is the anchor for the second shot.
    /// </summary>
    void Boss23_Skill_3()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            Boss14_Skill_3_1();
            GameObject Temp_Instantite = null;
            // Skill_Prefab[3] starts at that object's position and rotation and is guided to its
            // transform. Its speed is drawn from 2 to 4 and its guidance strength from 0.2 to 0.8.
            Temp_Instantite = Instantiate(Skill_Prefab[3], Skill_Instantiate.transform.position, Skill_Instantiate.transform.rotation) as GameObject;
            Temp_Instantite.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Skill_Instantiate.transform;
            Temp_Instantite.GetComponent<Boss_SkillPrefab_Script>().Skill_Speed = Random.Range(2.0f, 4.0f);
            Temp_Instantite.GetComponent<Boss_SkillPrefab_Script>().Skill_Guided_Value = Random.Range(0.2f, 0.8f);
        }
    }

    /// <summary>
    /// One drop on a single tile from 0 to 11.
    /// </summary>
    void Boss23_Skill_4()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            int Temp_int = Random.Range(0, 12);

            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[Temp_int].transform.position
                      + Weapon_Position, Quaternion.identity) as GameObject;
        }
    }

    /// <summary>
    /// The rotation is Skill_Dir_Qua alone, not combined with the boss rotation, so the shot flies
    /// at Skill_EngleVal in world space however the boss is turned.
    /// </summary>
    void Boss23_Skill_5()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Skill_Dir_Qua) as GameObject;
        }
    }

    /// <summary>
    /// Two different tiles. The first index comes from 0 to 11 and the second from 0 to 7, redrawn
    /// until it differs from the first.
    /// </summary>
    void Boss24_Skill_2()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            int[] Temp_int = new int[2]; // Tile Random Number
            Temp_int[0] = Random.Range(0, 12);
            Temp_int[1] = Temp_int[0];
            while (Temp_int[0] == Temp_int[1])
            {
                Temp_int[1] = Random.Range(0, 8);
            }

            for (int Temp_x = 0; Temp_x < 2; ++Temp_x)
            {
                Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[Temp_int[Temp_x]].transform.position
                    + Weapon_Position, Quaternion.identity) as GameObject;
            }
        }
    }

    /// <summary>
    /// Fan of five shots at -50, -25, 0, 25 and 50 degrees, all shifted by one shared random -15 to
    /// 15. For example, a shift of 7 gives -43, -18, 7, 32 and 57. Each shot gets its own speed
    /// from 3 to 4.5 and its own destroy time from 1 to 2 s.
    /// </summary>
    void Boss25_Skill_1()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            int Temp_Random = Random.Range(-15, 16);

            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, -50 + Temp_Random);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Speed = Random.Range(3.0f, 4.5f);
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_DestoryTime_Value = Random.Range(1.0f, 2.0f);

            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, -25 + Temp_Random);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Speed = Random.Range(3.0f, 4.5f);
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_DestoryTime_Value = Random.Range(1.0f, 2.0f);

            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, 0 + Temp_Random);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Speed = Random.Range(3.0f, 4.5f);
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_DestoryTime_Value = Random.Range(1.0f, 2.0f);

            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, 25 + Temp_Random);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Speed = Random.Range(3.0f, 4.5f);
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_DestoryTime_Value = Random.Range(1.0f, 2.0f);

            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, 50 + Temp_Random);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Speed = Random.Range(3.0f, 4.5f);
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_DestoryTime_Value = Random.Range(1.0f, 2.0f);
        }
    }

    /// <summary>
    /// Five shots in random directions, each guided to its own tile among five distinct tiles from
    /// 0 to 11.
    /// </summary>
    void Boss25_Skill_2()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            int[] Temp_int = new int[5]; // Tile Random Number
            Temp_int[0] = Random.Range(0, 12);
            Temp_int[1] = Temp_int[2] = Temp_int[3] = Temp_int[4] = Temp_int[0];
            while (Temp_int[0] == Temp_int[1])
            {
                Temp_int[1] = Random.Range(0, 12);
            }
            // Each later index is redrawn until it differs from all earlier ones. With 12 tiles
            // and at most 4 taken, every loop ends.
            while (Temp_int[0] == Temp_int[2] || Temp_int[1] == Temp_int[2])
            {
                Temp_int[2] = Random.Range(0, 12);
            }
            while (Temp_int[0] == Temp_int[3] || Temp_int[1] == Temp_int[3] || Temp_int[2] == Temp_int[3])
            {
                Temp_int[3] = Random.Range(0, 12);
            }
            while (Temp_int[0] == Temp_int[4] || Temp_int[1] == Temp_int[4] || Temp_int[2] == Temp_int[4] || Temp_int[3] == Temp_int[4])
            {
                Temp_int[4] = Random.Range(0, 12);
            }

            for (int Temp_x = 0; Temp_x < 5; ++Temp_x)
            {
                Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Random.Range(0, 360));
                Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
                Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[Temp_int[Temp_x]].transform;
            }
        }
    }

    /// <summary>
    /// Spawns Skill_Prefab_Copy at the world origin and Skill_Prefab[5] at the boss. The boss then
    /// takes 200 damage through its own health bar.
    /// </summary>
    void Boss25_Skill_5()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Vector3.zero, Quaternion.identity) as GameObject;

            Instantiate(Skill_Prefab[5], Transform_This_Obj.position, Quaternion.identity);
            Boss_Colider.GetComponent<Enemy_Hpbar_Script>().Health_CurrentVal -= 200;
            // The damage text is set before Effect_Text_Create("Damage") is called, so the effect
            // made in that call can show "200".
            Boss_Colider.GetComponent<Enemy_Hpbar_Script>().Damage_Text_Value = "200";
            Boss_Colider.GetComponent<Enemy_Hpbar_Script>().Effect_Text_Create("Damage");
        }
    }

    /// <summary>
    /// One shot at a random whole angle from -50 to 49 degrees relative to the boss.
    /// </summary>
    void Boss26_Skill_1()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Random.Range(-50, 50));
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
        }
    }

    /// <summary>
    /// Schedules 34 delayed shots in three waves. There is 1 shot at about 0.05 s, 3 at about 0.85,
    /// 0.90 and 0.95 s, and 30 from about 2.55 s to 4.00 s, one every 0.05 s. Each wave restarts
    /// the delay from a fixed base (0, 0.8, 2.5) before adding 0.05 per shot.
    /// </summary>
    void Boss26_Skill_2()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            float Temp_Float = 0;
            for (int Temp_x = 0; Temp_x < 1; ++Temp_x)
            {
                Temp_Float += 0.05f;
                StartCoroutine(IEnum_Boss26_Skill_2(Temp_Float));
            }
            Temp_Float = 0.8f;
            for (int Temp_y = 0; Temp_y < 3; ++Temp_y)
            {
                Temp_Float += 0.05f;
                StartCoroutine(IEnum_Boss26_Skill_2(Temp_Float));
            }
            Temp_Float = 2.5f;
            for (int Temp_z = 0; Temp_z < 30; ++Temp_z)
            {
                Temp_Float += 0.05f;
                StartCoroutine(IEnum_Boss26_Skill_2(Temp_Float));
            }
        }
    }

    IEnumerator IEnum_Boss26_Skill_2(float Temp_Float)
    {
        yield return new WaitForSeconds(Temp_Float);
        // Each shot strays up to 5 degrees either way from Skill_EngleVal, and the spread is drawn
        // when the shot fires, not when it is scheduled.
        float Boss26_Skill_2_Random = Random.Range(-5.0f, 5.0f);
        Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal + Boss26_Skill_2_Random);
        Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position
         + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
    }

    /// <summary>
    /// Two shots, one at once and one after 1 s, with mirrored move vectors (x = ±0.425, y =
    /// -0.32).
    /// </summary>
    void Boss26_Skill_3()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad && Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            StartCoroutine(IEnum_Boss26_Skill_3(0, new Vector3(0.425f, -0.320f, 0)));
            StartCoroutine(IEnum_Boss26_Skill_3(1, new Vector3(-0.425f, -0.320f, 0)));
        }
    }

    IEnumerator IEnum_Boss26_Skill_3(float Temp_Float, Vector3 Temp_Vector3)
    {
        yield return new WaitForSeconds(Temp_Float);
        // This spawn adds Weapon_Position unturned. The effect is tied to the boss parent through
        // Target_Trans and given a Sustainment_Time of 1.7 s.
        Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Weapon_Position, Transform_This_Obj.rotation) as GameObject;
        Skill_Instantiate.GetComponent<Boss_SkillEffect_Script>().Move_Vector3 = Temp_Vector3;
        Skill_Instantiate.GetComponent<Boss_SkillEffect_Script>().Target_Trans = Transform_This_Obj.parent.transform;
        Skill_Instantiate.GetComponent<Boss_SkillEffect_Script>().Sustainment_Time = 1.7f;
    }
}
