/*
 * Holds the attack patterns for bosses 31 to 35 and one monster, as methods of one partial class
 * that share its fields. Each method fires at most once per cooldown: it runs only after
 * Time.timeSinceLevelLoad passes Skill_Rate_Time, then sets the next allowed time to now plus
 * Skill_Rate_Val. Projectiles come from Skill_Prefab_Copy or Skill_Prefab entries and are placed
 * from the boss transforms, the player collider or Map_Tile.Move_Tile_Num. Several methods write
 * shared fields such as Weapon_Position, Skill_Dir_Qua and Skill_EngleVal. Later skills that read
 * those fields see the last value written. Coroutines delay spawns or undo temporary effects on
 * the player and the HUD.
 */
using UnityEngine;
using System.Collections;

public partial class Boss_SkillTable_Script : MonoBehaviour {

    /* Boss 31 */

    void Boss31_Skill_3()
    {
        // The strict less-than means a skill fires on the first frame after the cooldown ends. For
        // example, with Skill_Rate_Val 2 and a fire at time 10.0, the next fire is on the first
        // frame later than 12.0.
        if(Skill_Rate_Time < Time.timeSinceLevelLoad) {


            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            // Each of the three pairs uses a fresh offset: x from -1 to 1.1 and y from -0.5 to
            // 0.5, both inclusive for float Random.Range. The offset is rotated by the boss
            // collider's local rotation. Weapon_Position keeps the third offset after this method
            // returns.
            Weapon_Position = new Vector3(Random.Range(-1.0f, 1.1f), Random.Range(-0.5f, 0.5f), 0);
            // Skill_Dir_Qua is not set here, so these shots use whatever rotation another skill
            // left in it.
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Weapon_Position), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            Skill_Instantiate = Instantiate(Skill_Prefab[3], Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Weapon_Position), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            // The speed applies to the Skill_Prefab[3] instance, because Skill_Instantiate was
            // reassigned on the line above.
            Skill_Instantiate.GetComponent<Animator>().speed = Random.Range(0.5f, 1.2f);
            Weapon_Position = new Vector3(Random.Range(-1.0f, 1.1f), Random.Range(-0.5f, 0.5f), 0);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Weapon_Position), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            Skill_Instantiate = Instantiate(Skill_Prefab[3], Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Weapon_Position), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            Skill_Instantiate.GetComponent<Animator>().speed = Random.Range(0.5f, 1.2f);
            Weapon_Position = new Vector3(Random.Range(-1.0f, 1.1f), Random.Range(-0.5f, 0.5f), 0);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Weapon_Position), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            Skill_Instantiate = Instantiate(Skill_Prefab[3], Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Weapon_Position), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            Skill_Instantiate.GetComponent<Animator>().speed = Random.Range(0.5f, 1.2f);
        }
    }

    void Boss31_Skill_4()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            // Indices 0 to 7 are used, so Move_Tile_Num must hold at least eight tiles. Every tile
            // gets the same Weapon_Position offset and no rotation.
            for(int i = 0; i < 8; i++)
            {
                Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[i].transform.position + Weapon_Position, Quaternion.identity) as GameObject;
            }
        }
    }

    void Boss31_Skill_5()
    {
        if(Skill_Rate_Time < Time.timeSinceLevelLoad) {


            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
           
            // Placed at the world origin plus Weapon_Position, not relative to the boss.
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Vector3.zero + Weapon_Position, Quaternion.identity) as GameObject;
            // Skill_Prefab[6] follows the player collider through Target_Trans for the 5 seconds
            // set below. This matches the 5-second wait in the coroutine.
            Skill_Instantiate = Instantiate(Skill_Prefab[6], Transform_Player_Colider.position + (Transform_Player_Colider.localRotation * Weapon_Position), Transform_Player_Colider.rotation) as GameObject;
            Skill_Instantiate.GetComponent<Boss_SkillEffect_Script>().Target_Trans = Transform_Player_Colider;
            Skill_Instantiate.GetComponent<Boss_SkillEffect_Script>().Sustainment_Time = 5.0f;
            StartCoroutine(IEnum_Boss31_Skill_5());
        }
    }
    IEnumerator IEnum_Boss31_Skill_5()
    {
        // The player's damage is zero for the five seconds, then rebuilt from saved values rather
        // than restored from a stored copy.
        Player_Colider.GetComponent<Player_AttackTable_Script>().Attack_Damage = 0;
        yield return new WaitForSeconds(5.0f);
        // The base damage is the sum of the two saved attack values, with 0 for a missing key.
        Player_Colider.GetComponent<Player_AttackTable_Script>().Attack_Damage = PlayerPrefs.GetInt("KillTheBoss_Sword_AtkPower") + PlayerPrefs.GetInt("KillTheBoss_Value_AtkPower");

        // The two bonuses compound in this order: about 15 percent, then about 20 percent. Each
        // step is truncated to an int, so a base of 100 with both bonuses ends near 138.
        if (Profile_Panel.ItemSet_Bool) Player_Colider.GetComponent<Player_AttackTable_Script>().Attack_Damage = (int)((float)Player_Colider.GetComponent<Player_AttackTable_Script>().Attack_Damage * 1.15f);
        if (Main_UnityAds.Goblin_Buff) Player_Colider.GetComponent<Player_AttackTable_Script>().Attack_Damage = (int)((float)Player_Colider.GetComponent<Player_AttackTable_Script>().Attack_Damage * 1.2f);
    }

    /* Boss 32 */
    void Boss32_Skill_2()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad) {


            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            int Temp_TileNum;
            float Temp_Timer = 0.2f;
            // The int overload of Random.Range excludes its upper bound, so this yields 0 or 1 and
            // picks the sweep direction.
            int Temp_Float = Random.Range(0, 2);
            
            // This gives a start tile of 0 to 7. A 7 is moved down to 6, so the three tiles used
            // (start, +1, +2) stay within indices 0 to 8.
            Temp_TileNum = Random.Range(0, 8);
            if(Temp_TileNum == 7) {
                Temp_TileNum = 6;
            }
            

            // With start tile 3, branch 0 strikes tile 3 at 0.2 s, tile 4 at 0.4 s and tile 5 at
            // 0.6 s. Branch 1 strikes the same tiles in reverse time order.
            if(Temp_Float == 0) {
                StartCoroutine(IEnum_Boss32_Skill_2((Temp_Timer * 1.0f), 0 + Temp_TileNum));
                StartCoroutine(IEnum_Boss32_Skill_2((Temp_Timer * 2.0f), 1 + Temp_TileNum));
                StartCoroutine(IEnum_Boss32_Skill_2((Temp_Timer * 3.0f), 2 + Temp_TileNum));
            }
            else if(Temp_Float == 1) {
                StartCoroutine(IEnum_Boss32_Skill_2((Temp_Timer * 3.0f), 0 + Temp_TileNum));
                StartCoroutine(IEnum_Boss32_Skill_2((Temp_Timer * 2.0f), 1 + Temp_TileNum));
                StartCoroutine(IEnum_Boss32_Skill_2((Temp_Timer * 1.0f), 2 + Temp_TileNum));
            }
        }
    }
    IEnumerator IEnum_Boss32_Skill_2(float Temp_Float, int Temp_TileNum)
    {
        yield return new WaitForSeconds(Temp_Float);
        // Weapon_Position is read when the delay ends, not when the coroutine starts. A change
        // made by another skill in between moves this strike.
        Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[Temp_TileNum].transform.position + Weapon_Position , Quaternion.identity) as GameObject;
    }
    
    void Boss32_Skill_3()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad) {


            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            // The boss pose is captured now, so the whole trail stays where the boss stood when
            // the skill began, even if it moves.
            Vector3 Temp_Position = Transform_This_Obj.position;
            Quaternion Temp_Quater = Transform_This_Obj.rotation;

            StartCoroutine(IEnum_Boss32_Skill_3(Temp_Position, Temp_Quater));
        }
        
    }
    IEnumerator IEnum_Boss32_Skill_3(Vector3 Temp_Position, Quaternion Temp_Quater)
    {
        float Temp_Pos_x = 0.0f;
        float Temp_Pos_y = -0.5f;
        
        int Temp_x = 0;

        // This spawns 30 pieces 0.03 s apart, about 0.9 s in total.
        while (Temp_x < 30) {

            yield return new WaitForSeconds(0.03f);

            Temp_Pos_x = Random.Range(-0.3f, 0.31f);
            // y drops by 0.1 to 0.3 per step from -0.5, so the last piece lands between -3.5 and
            // -9.5 in the captured boss space.
            Temp_Pos_y -= Random.Range(0.1f, 0.3f);
            // Each piece tilts against its sideways jitter. For example, x = 0.25 gives -20
            // degrees. This overwrites the shared Skill_Dir_Qua.
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Temp_Pos_x * -80);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Temp_Position + Temp_Quater *new Vector3(Temp_Pos_x, Temp_Pos_y, 0), Temp_Quater * Skill_Dir_Qua) as GameObject;

            Temp_x++;
        }
    }

    void Boss32_Skill_4()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad) {

            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;


            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);
            // This picks a tile from 0 to 8, so at least nine tiles are required. The projectile
            // gets that tile's transform as its target.
            int Temp_TileNum = Random.Range(0, 9);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Weapon_Position), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[Temp_TileNum].transform;
        }
    }

    void Boss32_Skill_5()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad) {

            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            // Both objects are placed at the world origin plus Weapon_Position, with no rotation.
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Vector3.zero + Weapon_Position, Quaternion.identity) as GameObject;
            Skill_Instantiate = Instantiate(Skill_Prefab[5], Vector3.zero + Weapon_Position, Quaternion.identity) as GameObject;
        }

    }

    /* Boss 33 */

    void Boss33_Skill_3()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad) {


            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            
            float Temp_Float = 0.0f;

            Quaternion[] Temp_Qua = new Quaternion[4];
            float Angle_Val = 0.0f;

            // The three streams aim around Skill_EngleVal: the left one 0 to 40 degrees below it,
            // the centre one within 20 degrees of it, and the right one 0 to 40 degrees above it.
            Angle_Val = Random.Range(-40.0f, 0.0f);
            Temp_Qua[0].eulerAngles = new Vector3(0, 0, Skill_EngleVal + Angle_Val);

            Angle_Val = Random.Range(-20.0f, 20.0f);
            Temp_Qua[1].eulerAngles = new Vector3(0, 0, Skill_EngleVal + Angle_Val);

            Angle_Val = Random.Range(0.0f, 40.0f);
            Temp_Qua[2].eulerAngles = new Vector3(0, 0, Skill_EngleVal + Angle_Val);


            // This starts 40 volleys of three shots each, 120 coroutines at once. Delays run from
            // 0.05 s to about 2.0 s in 0.05 s steps.
            for(int i = 0; i < 40; i++) {


                Temp_Float += 0.05f;

                // Temp_Qua[3] adds its own ±5 degree jitter to each shot. It is reused, but it is
                // combined into the argument before the next random value is drawn.
                Temp_Qua[3].eulerAngles = new Vector3(0, 0, Random.Range(-5.0f, 5.0f));
                StartCoroutine(IEnum_Boss33_Skill_3(Temp_Float, new Vector3(-0.8f, -0.15f, 0), Temp_Qua[0] * Temp_Qua[3]));

                Temp_Qua[3].eulerAngles = new Vector3(0, 0, Random.Range(-5.0f, 5.0f));
                StartCoroutine(IEnum_Boss33_Skill_3(Temp_Float, new Vector3(0.0f, -0.6f, 0), Temp_Qua[1] * Temp_Qua[3]));

                Temp_Qua[3].eulerAngles = new Vector3(0, 0, Random.Range(-5.0f, 5.0f));
                StartCoroutine(IEnum_Boss33_Skill_3(Temp_Float, new Vector3(0.8f, -0.15f, 0), Temp_Qua[2] * Temp_Qua[3]));
            }
        }
    }

    IEnumerator IEnum_Boss33_Skill_3(float Temp_Float, Vector3 Temp_Vec3, Quaternion Temp_Qua)
    {
        yield return new WaitForSeconds(Temp_Float);

        // Unlike the boss 32 trail, position and rotation are read when each shot fires. A moving
        // boss therefore bends the stream.
        Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Temp_Vec3), Transform_This_Obj.rotation * Temp_Qua) as GameObject;
    }

    void Boss33_Skill_4()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad) {


            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            // Tiles 0 to 8 are used. The random offset stays in Weapon_Position for other skills
            // that read it.
            int Temp_Tile = Random.Range(0, 9);
            Weapon_Position = new Vector3(Random.Range(-1.0f, 1.1f), Random.Range(-1.0f, 1.1f), 0);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[Temp_Tile].transform.position + Weapon_Position, Quaternion.identity) as GameObject;

        }
    }

    void Boss33_Skill_5()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad) {

            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);

            // Skill_Damage_Add is static, so this affects every Boss_SkillPrefab_Script. Values
            // above 1 are first capped at 1, and the int cast truncates the product. With 1, the
            // product 1.1 truncates back to 1.
            if (Boss_SkillPrefab_Script.Skill_Damage_Add > 1) Boss_SkillPrefab_Script.Skill_Damage_Add = 1;
            Boss_SkillPrefab_Script.Skill_Damage_Add = (int)((float)Boss_SkillPrefab_Script.Skill_Damage_Add * 1.1f);

            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Weapon_Position), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            // Move_Vector3 gives this effect a random drift, mostly upward: x from -0.5 to 0.51, y
            // from 0.8 to 1.1.
            Skill_Instantiate.GetComponent<Boss_SkillEffect_Script>().Move_Vector3 = new Vector3(Random.Range(-0.5f, 0.51f), Random.Range(0.8f, 1.1f), 0);
            Skill_Instantiate.GetComponent<Boss_SkillEffect_Script>().Target_Trans = Boss_Colider.transform;
            Skill_Instantiate.GetComponent<Boss_SkillEffect_Script>().Sustainment_Time = 0.0f;


            // The second effect also follows the boss collider, with Sustainment_Time 1.0 against
            // 0.0 for the first.
            Skill_Instantiate = Instantiate(Skill_Prefab[5], Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Weapon_Position), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            Skill_Instantiate.GetComponent<Boss_SkillEffect_Script>().Target_Trans = Boss_Colider.transform;
            Skill_Instantiate.GetComponent<Boss_SkillEffect_Script>().Sustainment_Time = 1.0f;

        }
    }

    /* Monster 34 */

    void Monster34_Skill_1()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad) {


            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;


            // Three shots at fixed 60, 40 and 20 degrees leave from fixed points offset from the
            // boss collider itself, not Transform_This_Obj. The middle point also spawns
            // Skill_Prefab[1].
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, 60);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_Boss_Colider.position + (Transform_Boss_Colider.localRotation *new Vector3(0.2f, 2.31f, 0)), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;

            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, 40);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_Boss_Colider.position + (Transform_Boss_Colider.localRotation * new Vector3(0.1f, 2.85f, 0)), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            Skill_Instantiate = Instantiate(Skill_Prefab[1], Transform_Boss_Colider.position + (Transform_Boss_Colider.localRotation * new Vector3(0.1f, 2.85f, 0)), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;

            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, 20);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_Boss_Colider.position + (Transform_Boss_Colider.localRotation * new Vector3(0.61f, 3.08f, 0)), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;

        }
    }

    void Boss34_Skill_1()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad) {


            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            // The int overload gives a whole-degree angle from -30 to 30.
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Random.Range(-30, 31));

            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * new Vector3(Random.Range(-1.5f, 1.6f), Random.Range(-1.5f, 1.6f), 0)), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            // The first shot starts inside a box of about ±1.5 around the boss. Its turn value is
            // an int from -5 to 4.
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Speed = Random.Range(1.5f, 2.5f);
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Rotation_Value = Random.Range(-5, 5);

            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Random.Range(0, 361));
            GameObject Temp_Obj = null;
            // Temp_Obj is created after Skill_Instantiate so it can take that shot's transform as
            // its homing target.
            Temp_Obj = Instantiate(Skill_Prefab[1], Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Weapon_Position), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            Temp_Obj.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Skill_Instantiate.transform;
            Temp_Obj.GetComponent<Boss_SkillPrefab_Script>().Skill_Speed = Random.Range(2.0f, 3.0f);
            // The animation speed tracks the movement speed. For example, Skill_Speed 2.4 plays
            // the animation at 0.6.
            Temp_Obj.GetComponent<Animator>().speed = Temp_Obj.GetComponent<Boss_SkillPrefab_Script>().Skill_Speed * 0.25f;
            Temp_Obj.GetComponent<Boss_SkillPrefab_Script>().Skill_Guided_Value = Random.Range(0.5f, 2.0f);
        }
    }

    void Boss34_Skill_2()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad) {


            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            // The tile index is 0 to 12, so at least 13 tiles are required.
            int Temp_x = Random.Range(0, 13);

            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, 0);
            // The four shots come in from the top, left, bottom and right, rotated 0, 90, 180 and
            // 270 degrees. Each starts 8.5 units past its target along its own axis. For a tile at
            // (1, -1), the spawns are (0,8), (-8,0), (0,-10) and (10,0). The targets are (0,-0.5),
            // (0.5,0), (0,-1.5) and (1.5,0).
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, new Vector3(0, 8.5f + (0.5f + Map_Tile.Move_Tile_Num[Temp_x].transform.position.y), 0), Skill_Dir_Qua) as GameObject;
            // Weapon_Position is used here as scratch. After this method it holds the right-hand
            // target, which other skills read as their offset.
            Weapon_Position = new Vector3(0.0f, 0.5f + Map_Tile.Move_Tile_Num[Temp_x].transform.position.y, 0.0f);
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Pos = Weapon_Position;
            

            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, 90);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, new Vector3(-8.5f - (0.5f - Map_Tile.Move_Tile_Num[Temp_x].transform.position.x), 0, 0), Skill_Dir_Qua) as GameObject;
            Weapon_Position = new Vector3(-0.5f + Map_Tile.Move_Tile_Num[Temp_x].transform.position.x, 0.0f, 0.0f);
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Pos = Weapon_Position;

            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, 180);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, new Vector3(0, -8.5f - (0.5f - Map_Tile.Move_Tile_Num[Temp_x].transform.position.y), 0), Skill_Dir_Qua) as GameObject;
            Weapon_Position = new Vector3(0.0f, -0.5f + Map_Tile.Move_Tile_Num[Temp_x].transform.position.y, 0.0f);
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Pos = Weapon_Position;

            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, 270);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, new Vector3(8.5f + (0.5f + Map_Tile.Move_Tile_Num[Temp_x].transform.position.x), 0, 0), Skill_Dir_Qua) as GameObject;
            Weapon_Position = new Vector3(0.5f + Map_Tile.Move_Tile_Num[Temp_x].transform.position.x, 0.0f, 0.0f);
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Pos = Weapon_Position;

        }
    }

    void Boss34_Skill_3()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad) {


            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;


            // The int overload gives a spin angle of 0 to 359.
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Random.Range(0, 360));
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Weapon_Position), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            // The target is a snapshot of the player's position, 0.2 up in the player's local
            // frame. The shot does not follow later player movement.
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Pos = Player_Colider.transform.position + Player_Colider.transform.localRotation *new Vector3(0.0f, 0.2f, 0.0f);

        }
    }

    void Boss34_Skill_4()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad) {

            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_Player_Colider.position + (Transform_Player_Colider.localRotation * Weapon_Position), Transform_Player_Colider.rotation) as GameObject;

            Skill_Instantiate.GetComponent<Boss_SkillEffect_Script>().Target_Trans = Transform_Player_Colider;
            // The effect follows the player for 10 seconds, the same span as the coroutine below.
            // It also gets the boss's parent transform.
            Skill_Instantiate.GetComponent<Boss_SkillEffect_Script>().Sustainment_Time = 10.0f;
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Boss_GameObj = Transform_This_Obj.parent;

            // GameObject.Find matches by name, so the HP bar must exist under exactly this clone
            // name when the skill fires.
            GameObject Temp_Obj = GameObject.Find("BossHpBar_Prefab(Clone)");
            StartCoroutine(IEnum_Boss34_Skill_4(Temp_Obj));
        }
    }

    /// <summary>
    /// For ten seconds the player's auto-look is turned off and the boss HP bar is hidden. Both are
    /// then switched back on. Each coroutine restores them ten seconds after its own start.
    /// </summary>
    IEnumerator IEnum_Boss34_Skill_4(GameObject Temp_Obj)
    {
        Player_Colider.GetComponent<Entire_AutoLook>().enabled = false;
        Temp_Obj.SetActive(false);
        yield return new WaitForSeconds(10.0f);
        Player_Colider.GetComponent<Entire_AutoLook>().enabled = true;
        Temp_Obj.SetActive(true);
    }

    void Boss35_Skill_1()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad) {


            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;


            // The int overload gives -50 to 49. The value stays in the shared Skill_EngleVal, so
            // skills that aim by Skill_EngleVal use this last angle.
            Skill_EngleVal = Random.Range(-50, 50);

            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Weapon_Position), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            // Each shot gets its own speed, from 5 to 10.
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Skill_Speed = Random.Range(5.0f, 10.0f);
        }
    }

    void Boss35_Skill_3()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad) {


            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;

            int Temp_Tile;

            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Random.Range(0, 360));
            // The tile index is 0 to 12, and the shot homes on that tile's transform after leaving
            // at a random spin.
            Temp_Tile = Random.Range(0, 13);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + (Transform_Boss_Colider.localRotation * Weapon_Position), Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[Temp_Tile].transform;
        }
    }
}
