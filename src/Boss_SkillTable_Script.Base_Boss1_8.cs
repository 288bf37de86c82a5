/*
 * Holds the boss attack routines, each started by name from elsewhere in the class. Most skills
 * first check the cooldown timestamp Skill_Rate_Time against Time.timeSinceLevelLoad, push it
 * forward by Skill_Rate_Val, and then spawn Skill_Prefab_Copy or an entry of Skill_Prefab. The
 * spawn point is this object's position plus Weapon_Position turned by the collider's local
 * rotation, and the spawn rotation is this object's rotation combined with a Z tilt held in
 * Skill_Dir_Qua. Skill_Dir_Qua, Weapon_Position, Skill_EngleVal and Skill_Instantiate are shared
 * fields, so a value one skill writes stays for the next skill. Coroutines delay the spawns, time
 * the skill phases, and, for the stage 6 and 8 bosses, take over Entire_Enemy_Move for a while and
 * then give control back.
 */
using UnityEngine;
using System.Collections;

public partial class Boss_SkillTable_Script : MonoBehaviour {

    /// <summary>
    /// First of three chained phases: each one waits and then starts the next, so a single
    /// StartCoroutine of this method runs them all. For example, 0.5 here, Skill_Ani_Val 1.0 and
    /// Skill_Delay_Val 2.0 reach SkillImplement_Method after 3.5 s.
    /// </summary>
    IEnumerator IEnum_AttackTime(float Temp_Float) // 스킬시도 후 모션 시작시간
    {
        yield return new WaitForSeconds(Temp_Float);
        SkillBox = null;
        StartCoroutine(IEnum_AniTime(Skill_Ani_Val));
    }
    IEnumerator IEnum_AniTime(float Temp_Float) // 모션시작후 끝까지
    {
        yield return new WaitForSeconds(Temp_Float);
        // Move_Able runs as soon as the motion time has passed, before the post-motion wait
        // begins.
        Move_Able();
        StartCoroutine(IEnum_DelayTime(Skill_Delay_Val));
    }
    IEnumerator IEnum_DelayTime(float Temp_Float) // 모션끝난 후 대기시간
    {
        yield return new WaitForSeconds(Temp_Float);
        // Skill_info is cleared before SkillImplement_Method is called, so that call sees the
        // skill as finished.
        Skill_info = false;
        SkillImplement_Method();
    }



    //간단하게 공격 -> 위치 : Vector3(0,0,0)
    void Base_Skill_1()
    {
        // The test is strictly less-than. With Skill_Rate_Val 2 and a shot at time 10, the next
        // shot needs a time later than 12, and a call at exactly 12 does nothing.
        if(Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);
            // The Z angle comes from Skill_EngleVal. Any skill that overwrote that value earlier
            // changes the aim used here.
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Weapon_Position), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
        }
    }
    void Base_Skill_2()
    {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time  = Time.timeSinceLevelLoad + Skill_Rate_Val;
            // Spawns at Weapon_Position taken as a world point with no rotation. The boss's own
            // position and rotation are not used.
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Vector3.zero + Weapon_Position, Quaternion.identity) as GameObject;
        }
    }
    void Base_Skill_3()
    {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            // Only restarts the cooldown and spawns nothing.
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
        }
    }



    //1스테이지 보스-> 위치 : vector 3(0,0); 거미
    void Boss1_Skill_1()
    {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            // The integer Random.Range excludes its maximum, so this yields only 0 or 1.
            int Random_Skill = Random.Range(0,2); // 0 -> 역 Z형, 1-> Z형

            if(Random_Skill == 0)
            {
                // Seven shots with a gap of 0.15 to 0.2 s between them, each tilted 10 degrees
                // further. The coroutine adds 7 to each angle, so the angles are 7, 17, …, 67.
                StartCoroutine(IEnum_Boss1_Skill_1(0, 0));
                StartCoroutine(IEnum_Boss1_Skill_1(0.2f, 10));
                StartCoroutine(IEnum_Boss1_Skill_1(0.35f, 20));
                StartCoroutine(IEnum_Boss1_Skill_1(0.50f, 30));
                StartCoroutine(IEnum_Boss1_Skill_1(0.65f, 40));
                StartCoroutine(IEnum_Boss1_Skill_1(0.8f, 50));
                StartCoroutine(IEnum_Boss1_Skill_1(0.95f, 60));
            }
            else if(Random_Skill == 1)
            {
                // Mirror of the branch above. The +7 is still added, so the angles are 7, -3, …,
                // -53 and the two patterns are not exact mirrors of each other.
                StartCoroutine(IEnum_Boss1_Skill_1(0f, 0));
                StartCoroutine(IEnum_Boss1_Skill_1(0.2f, -10));
                StartCoroutine(IEnum_Boss1_Skill_1(0.35f, -20));
                StartCoroutine(IEnum_Boss1_Skill_1(0.50f, -30));
                StartCoroutine(IEnum_Boss1_Skill_1(0.65f, -40));
                StartCoroutine(IEnum_Boss1_Skill_1(0.8f, -50));
                StartCoroutine(IEnum_Boss1_Skill_1(0.95f, -60));
            }
        }
    }
    IEnumerator IEnum_Boss1_Skill_1(float Temp_Float, int Temp_Int)
    {
        yield return new WaitForSeconds(Temp_Float);
        // Sets the shared Skill_Dir_Qua and uses it right away with no yield in between, so other
        // coroutines cannot change it before this spawn.
        Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Temp_Int + 7);
        // Reads the boss transform when the delay ends, so later shots in the sweep follow the
        // boss's movement.
        Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Weapon_Position), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
    } // 역 Z형 스킬.


    void Boss1_Skill_3()
    {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Weapon_Position), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            // Picks an index from 0 to 11, so Map_Tile.Move_Tile_Num must hold at least 12
            // entries.
            int Random_Skill = Random.Range(0, 12);
            // Gives the new projectile a tile transform to aim at through its
            // Boss_SkillPrefab_Script.
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[Random_Skill].transform;
        }
    }  // 타일맵 스킬



    //2스테이지 보스 -> 위치 -> vector3 (0, 1.8, 0) 로봇
    void Boss2_Skill_1() // 부채꼴 -> 랜덤 변수(스킬 1)
    {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Weapon_Position), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            // Three projectiles spawn with the same pose, and each gets its own
            // Skill_Rotation_Value between -30 and 30. Skill_Instantiate ends up referring only to
            // the third one.
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Rotation_Value = Random.Range(-30, 31);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Weapon_Position), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Rotation_Value = Random.Range(-30, 31);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Weapon_Position), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Rotation_Value = Random.Range(-30, 31);
        }
    }
    void Boss2_Skill_2() // 부채꼴 180 -> (스킬 2)
    {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            // Overwrites the shared Skill_EngleVal with 170 to 190. The value stays after this
            // call and changes the aim of every later skill that reads it.
            Skill_EngleVal = Random.Range(170,191);
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Weapon_Position), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
        }
    }
    void Boss2_Skill_3() // 타일 스킬(스킬 3)
    {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Weapon_Position), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            // Tile index 0 to 7, so at least 8 tiles are needed.
            int Random_Skill = Random.Range(0,8);
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[Random_Skill].transform;
        }
    }




    //3스테이지 보스 -> 위치 -> vector3 (0, 3, 0) 강아지
    void Boss3_Skill_2()// 랜덤 회전값 (스킬 2)
    {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Weapon_Position), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            // The integer range gives 80 to 119.
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Rotation_Value = Random.Range(80, 120);
        }
    }
    void Boss3_Skill_3() //타일맵 스킬 (스킬 3)
    {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Weapon_Position), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            // Tile index 0 to 8, so at least 9 tiles are needed.
            int Random_Skill = Random.Range(0,9);
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[Random_Skill].transform;
        }
    }




    //4스테이지 보스 -> 위치 -> vector3 (0, 0.9, 0) 까마귀 스킬
    void Boss4_Skill_1() // 스킬 1 -> 빗방울
    {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);

            // Randomizes the shared Weapon_Position. The float Random.Range includes both ends, so
            // x runs from -5 to 5.1. The new value stays in place for later skills.
            Weapon_Position = new Vector3(Random.Range(-5f, 5.1f), 1f, 0.1f);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Weapon_Position), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            // The integer range gives a Skill_Speed from 2 to 7.
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Speed = Random.Range(2, 8);
        }
    }
    void Boss4_Skill_2() // 스킬 2 -> 1초 후 랜덤 타일 주변에 산개 형태로 떨어짐
    {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            // Skill_Dir_Qua is not set here, so this shot uses whatever tilt the last skill left
            // in it.
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Weapon_Position), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            // After one second, scatter shots fall around one random tile, while the first
            // projectile is already out.
            StartCoroutine(Ienum_Boss4_Skill_2());
        }
    }
    IEnumerator Ienum_Boss4_Skill_2()
    {
        yield return new WaitForSeconds(1f);
        int Random_Tile = Random.Range(0, 9);
        Boss4_Skill_2_Serve(Random_Tile);
    }
    void Boss4_Skill_2_Serve(int Temp_Int)
    {
        // Fifteen coroutines, each with its own delay from 0 to 1.2 s, so the shots land spread
        // over time.
        for(int a = 0; a < 15; a++) // 총알 개수 조정
        {
            StartCoroutine(Ienum_Boss4_Skill_2_Serve_1(Random.Range(0f, 1.2f), Temp_Int));

        }
    }
    IEnumerator Ienum_Boss4_Skill_2_Serve_1(float Temp_Float, int Temp_Int)
    {
        yield return new WaitForSeconds(Temp_Float);
        // Skill_Prefab[2] spawns at the tile plus a random x and y offset from -1 to 1.1, with no
        // rotation.
        Skill_Instantiate = Instantiate
            (Skill_Prefab[2],Map_Tile.Move_Tile_Num[Temp_Int].transform.position +
             new Vector3(Random.Range(-1f, 1.1f), Random.Range(-1f,1.1f), 0), Quaternion.identity)as GameObject;  
    }




    //5스테이지 보스 -> 위치 -> vector3 (0, 1.8, 0) 고슴도치
    void Boss5_Skill_1() // 부채꼴 (-30, 30)
    {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            // An absolute angle from -30 to 29, because the integer maximum is excluded.
            // Skill_EngleVal is not used here.
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Random.Range(- 30, 30));
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Weapon_Position), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
        }
    }
    void Boss5_Skill_2() // 방사형 -> (랜덤 각도)
    {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            // One offset is shared by the whole ring. The loop gives 12 shots 30 degrees apart; an
            // offset of 12 gives 12, 42, …, 342.
            int Bullet_Angle = Random.Range(0, 30);

            for(int a = 0; a < 360; a += 30)
            {
                Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, a + Bullet_Angle);
                Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Weapon_Position), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            }
        }
    }
    void Boss5_Skill_3() // 기본 스킬 (일직선 + 플러스마이너스 5도)
    {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            // The float range includes both ends, so the spread is -5 to 5 degrees around
            // Skill_EngleVal.
            float Bullet_Angle = Random.Range(-5f, 5f); // 총알 분산 각도
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal + Bullet_Angle);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Weapon_Position), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
        }
    }




    //6스테이지 보스 -> 위치 -> vector3 (0, 1.44, 0) 고슴도치
    void Boss6_Skill_1() // 부채꼴 (-30, 30)
    {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
           // The float spread runs from -30 to 31 degrees, so it is slightly lopsided.
           float Bullet_Angle = Random.Range(-30f, 31f); // 총알 분산 각도
           Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal + Bullet_Angle);
           Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Weapon_Position), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
        }
    }
    void Boss6_Skill_2() 
    {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            // Three passes over the 13 muzzle offsets start 39 coroutines, each with its own
            // random delay and angle.
            for(int a = 0; a<3; a++)
            {
                // 총알이 찍히는 찍히는 시간이나 각도가 중첩 -> 자꾸 바뀌기 때문에 임시로 3번 반복
                Weapon_Position = new Vector3(-0.93f, 0.08f, - 0.1f);
                // Vector3 is a struct, so each coroutine gets its own copy of the offset at call
                // time. Changing Weapon_Position later does not move shots that are already
                // queued.
                StartCoroutine(IEnum_Boss6_Skill_2
                              (Random.Range(0, 8.1f), Random.Range(-30, 31), Weapon_Position));

                Weapon_Position = new Vector3(-0.6f, 0.36f, - 0.1f);
                StartCoroutine(IEnum_Boss6_Skill_2
                              (Random.Range(0, 8.1f), Random.Range(-30, 31), Weapon_Position));

                Weapon_Position = new Vector3(-0.51f, 0.42f, - 0.1f);
                StartCoroutine(IEnum_Boss6_Skill_2
                              (Random.Range(0, 8.1f), Random.Range(-30, 31), Weapon_Position));

                Weapon_Position = new Vector3(-0.45f, 0.52f, - 0.1f);
                StartCoroutine(IEnum_Boss6_Skill_2
                              (Random.Range(0, 8.1f), Random.Range(-30, 31), Weapon_Position));

                Weapon_Position = new Vector3(-0.31f, 0.57f, - 0.1f);
                StartCoroutine(IEnum_Boss6_Skill_2
                              (Random.Range(0, 8.1f), Random.Range(-30, 31), Weapon_Position));

                Weapon_Position = new Vector3(-0.15f, 0.68f, - 0.1f);
                StartCoroutine(IEnum_Boss6_Skill_2
                              (Random.Range(0, 8.1f), Random.Range(-30, 31), Weapon_Position));

                Weapon_Position = new Vector3(0.22f, 0.62f, - 0.1f);
                StartCoroutine(IEnum_Boss6_Skill_2
                              (Random.Range(0, 8.1f), Random.Range(-30, 31), Weapon_Position));

                Weapon_Position = new Vector3(0.42f, 0.57f, - 0.1f);
                StartCoroutine(IEnum_Boss6_Skill_2
                              (Random.Range(0, 8.1f), Random.Range(-30, 31), Weapon_Position));

                Weapon_Position = new Vector3(0.55f, 0.45f, - 0.1f);
                StartCoroutine(IEnum_Boss6_Skill_2
                              (Random.Range(0, 8.1f), Random.Range(-30, 31), Weapon_Position));

                Weapon_Position = new Vector3(0.62f, 0.38f, - 0.1f);
                StartCoroutine(IEnum_Boss6_Skill_2
                              (Random.Range(0, 8.1f), Random.Range(-30, 31), Weapon_Position));

                Weapon_Position = new Vector3(0.86f, 0.15f, - 0.1f);
                StartCoroutine(IEnum_Boss6_Skill_2
                              (Random.Range(0, 8.1f), Random.Range(-30, 31), Weapon_Position));

                Weapon_Position = new Vector3(0.98f, 0.07f, - 0.1f);
                StartCoroutine(IEnum_Boss6_Skill_2
                              (Random.Range(0, 8.1f), Random.Range(-30, 31), Weapon_Position));

                Weapon_Position = new Vector3(0.85f, -0.13f, - 0.1f);
                // After the loop the shared Weapon_Position stays at this last offset, and later
                // skills on this object use it.
                StartCoroutine(IEnum_Boss6_Skill_2
                              (Random.Range(0, 8.1f), Random.Range(-30, 31), Weapon_Position));
            }
        }
    }
    IEnumerator IEnum_Boss6_Skill_2(float Temp_Float, int Temp_Int, Vector3 Temp_Vector3)
    {
        yield return new WaitForSeconds(Temp_Float);
        // Picks one of Skill_Prefab[1] to Skill_Prefab[4] for each shot.
        int Random_Skill = Random.Range(1, 5);
        Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Temp_Int);
        Skill_Instantiate = Instantiate(Skill_Prefab[Random_Skill], Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Temp_Vector3), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
    }
    void Boss6_Skill_3() //타일맵 스킬 (스킬 3)
    {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            // Queues one spawn on each of tiles 0 to 21 at a random time within 6 s, so
            // Move_Tile_Num needs at least 22 entries.
            for(int a = 0; a < 22; a++)
            {
                float Skill_Delay = Random.Range(0, 6f);
                StartCoroutine(IEnum_Boss6_Skill_3(Skill_Delay, a));
                // 중첩을 막기 위한 조치 -> 각도를 랜덤으로 뽑으면 일시적으로만 반영 후 다시 원래 값으로 돌아오기 때문에 딜레이값을 타일 소환에 주는 것으로 전체 타일이 랜덤하게 소환될 수 있도록 조치
            }
        }
    }
    IEnumerator IEnum_Boss6_Skill_3(float Temp_Float, int Temp_TileNum)
    {
        yield return new WaitForSeconds(Temp_Float);
        // Spawns on the tile's position with no rotation. The boss transform is not used.
        Skill_Instantiate = Instantiate(Skill_Prefab_Copy,Map_Tile.Move_Tile_Num[Temp_TileNum].transform.position, Quaternion.identity) as GameObject;
    } // 타일 소환



    void Boss6_Skill_4()
    {
        // Both speed fields are forced to 1 on every call, even while the cooldown is still
        // running.
        if(Entire_Enemy_Move.SkillTableStop_Speed != 1)
        {
            Entire_Enemy_Move.SkillTableStop_Speed = 1;
        }
        if(Entire_Enemy_Move.TrapMove_Speed != 1)
        {
            Entire_Enemy_Move.TrapMove_Speed = 1;
        }

        if(Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            // The integer range gives a wait of 2, 3 or 4 s before the charge.
            StartCoroutine(IEnum_Boss6_Skill_4(Random.Range(2,5)));
        }
    }
    IEnumerator IEnum_Boss6_Skill_4(float Temp_Float)
    {
        // Saves speed, direction interval and health-bar offset so the end of the sequence can
        // restore them.
        float Boss_Speed_Copy = Entire_Enemy_Move.Random_Speed;
        float Boss_DriTime_Copy = Entire_Enemy_Move.StageBoss_DriTime;
        Vector3 Boss_HpBar_Distance = Boss_Colider.GetComponent<Enemy_Hpbar_Script>().HpBar_Prefab_DisVector3;
        // Stops the repeating Direction_Time so it cannot change direction while the charge is
        // scripted.
        Entire_Enemy_Move.CancelInvoke("Direction_Time");
        Entire_Enemy_Move.Random_Speed = 2.5f;
        Entire_Enemy_Move.Direction_Random = 0; //0 은 Advance랑 같음
        Entire_AutoLook.enabled = false;

        yield return new WaitForSeconds(1.283f); // 돌진 모션으로 돌아가기 까지 시간
        // Turns off the capsule collider, so the boss takes no hits during the charge, and moves
        // the health bar to an offset of (0, 10, 0).
        Boss_Colider.GetComponent<CapsuleCollider>().enabled = false;
        Boss_Colider.GetComponent<Enemy_Hpbar_Script>().HpBar_Prefab_DisVector3 = new Vector3(0, 10, 0);

        yield return new WaitForSeconds(0.3f);
        // Chooses a sideways direction 0.3 s after the collider goes off.
        Boss6_Skill_4_1(); //랜덤 횡이동

        yield return new WaitForSeconds(Temp_Float); //몬스터 돌진 준비시간
        Boss_Ani.SetBool("Boss_Skill_4_1", true); // 돌진 준비 모션
        yield return new WaitForSeconds(0.667f);
        // From the start the sequence takes 1.283 + 0.3 + wait + 0.667 + 0.5 + 0.84 s; with a wait
        // of 3 that is 6.59 s.
        Boss_Ani.SetBool("Boss_Skill_4_2", true); // 돌진

        yield return new WaitForSeconds(0.5f);
        // Uses localRotation, where the other skills use rotation, for the spawn's rotation.
        Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Weapon_Position), Transform_This_Obj.localRotation * Skill_Dir_Qua) as GameObject; // 특수공격(격발)
        // Stops the sideways movement at the moment the charge projectile spawns.
        Entire_Enemy_Move.Direction_Random = 0;

        // Turns the collider and health-bar offset back on before the final wait.
        Boss_Colider.GetComponent<CapsuleCollider>().enabled = true; // 데미지 받는 콜라이더 활성
        Boss_Colider.GetComponent<Enemy_Hpbar_Script>().HpBar_Prefab_DisVector3 = Boss_HpBar_Distance;

        yield return new WaitForSeconds(0.84f); // 돌진 모션 끝날때 까지 기다리고 정상화
        Entire_Enemy_Move.Random_Speed = Boss_Speed_Copy;
        // Cancels again before restarting, so only one Direction_Time repeat stays active. It
        // resumes with the saved interval after 0.1 s.
        Entire_Enemy_Move.CancelInvoke("Direction_Time");
        Entire_Enemy_Move.InvokeRepeating("Direction_Time",0.1f, Boss_DriTime_Copy);
        Entire_AutoLook.enabled = true;
    }
    void Boss6_Skill_4_1()
    {
        // Random.Range(-1, 2) gives -1, 0 or 1, and the loop retries until the result is not 0. A
        // value that is already not 0 on entry is kept as it is.
        while(Entire_Enemy_Move.Direction_Random == 0) // 0이 아닌 방향이 나올 때까지 반복
        {
            Entire_Enemy_Move.Direction_Random = Random.Range(-1, 2);
        }
    }
    void Boss6_Skill_5()
    {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);
            // Skill_Prefab[8] spawns at the same pose as the main projectile and is not stored in
            // Skill_Instantiate.
            Instantiate(Skill_Prefab[8],Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Weapon_Position), Transform_This_Obj.rotation * Skill_Dir_Qua);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Weapon_Position), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
        }
    } // 6 보스 스킬 5, 구조물 설치


    //7스테이지 보스 -> 위치 -> vector3 (0, 3.3, 0) 오토봇 
    void Boss7_Skill_4()
    {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            // This spawn comes before Skill_Dir_Qua is reset, so it uses the tilt left by the
            // previous skill.
            Instantiate(Skill_Prefab[4],Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Weapon_Position), Transform_This_Obj.rotation * Skill_Dir_Qua);
           // One shift from -10 to 10 moves all three shots together. With a shift of 4 the angles
           // are -21, 4 and 29.
           int TP = Random.Range(-10, 11);
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, -25 + TP);
                        Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Weapon_Position), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;

            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, 0 + TP);
                        Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Weapon_Position), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;

            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, 25 + TP);
                        Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Weapon_Position), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;

        }
    }
   
    void Boss7_Skill_Etc() // 소환
    {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
           Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
           // Writes a random x from -6.4 to 6.5 into the shared Weapon_Position, which then stays
           // for later skills. The summon spawns with no rotation.
           Weapon_Position = new Vector3(Random.Range(-6.4f, 6.5f), 0f, 0f);
           Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Weapon_Position), Quaternion.identity) as GameObject;
        }
    } 


    //8스테이지 보스 -> 위치 -> vector3 (0, 1, 0) 빛나는 구슬
     void Boss8_Skill_1() // 분신
     {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            StartCoroutine(IEnum_Boss8_Skill_1());
        }
     } 
     IEnumerator IEnum_Boss8_Skill_1()
     {
         // Freezes normal movement: direction changes are stopped, both paths are cleared, auto
         // look is turned off and the health bar's Fixed_Bool is released.
         Entire_Enemy_Move.CancelInvoke("Direction_Time");
         Entire_Enemy_Move.Direction_Random = 0;
         Entire_Enemy_Move.Path_Advance = null;
         Entire_Enemy_Move.Path_Backward = null;
         Entire_AutoLook.enabled = false;
         Transform_This_Obj.parent.GetComponent<Enemy_Hpbar_Script>().Fixed_Bool = false;
         // After 0.1 s, Boss8_Skill_1_1 is called every 0.015 s and keeps lowering the parent for
         // the 3 s wait.
         InvokeRepeating("Boss8_Skill_1_1", 0.1f, 0.015f);

         yield return new WaitForSeconds(3f);
         // CancelInvoke with no arguments cancels every pending Invoke on this component, and that
         // stops Boss8_Skill_1_1.
         CancelInvoke();
         // Resets the local offset first, so only the grandparent's new position decides where the
         // boss reappears.
         Transform_This_Obj.transform.localPosition = Vector3.zero;
         Transform_This_Obj.transform.localRotation = Quaternion.identity;
         int Random_Dri = Random.Range(0, 2);

         // The integer range gives 0 or 1, so the boss reappears at x = -3 or x = 3 at a height of
         // 4.5.
         if(Random_Dri == 0) 
         {
             Transform_This_Obj.parent.transform.parent.transform.position = new Vector3(-3, 4.5f, 0);
         }
         else if(Random_Dri == 1)
         {
             Transform_This_Obj.parent.transform.parent.transform.position = new Vector3(3, 4.5f,0);
         }
         yield return new WaitForSeconds(1f);
         // Boss8_Skill_1_2 starts at once and repeats every 0.03 s. This coroutine does not cancel
         // it.
         InvokeRepeating("Boss8_Skill_1_2", 0f, 0.03f); 
     }
     void Boss8_Skill_1_1()
     {
         // Translate moves in the parent's own local space by default, and each call moves 6.5 ×
         // deltaTime units.
         Transform_This_Obj.parent.Translate(Vector3.down * 6.5f * Time.deltaTime);
     }
}
