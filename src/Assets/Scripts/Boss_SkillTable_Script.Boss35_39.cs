/*
 * Boss skills for bosses 35 to 39, all sharing one cooldown: each skill method runs only once
 * Time.timeSinceLevelLoad passes Skill_Rate_Time, then moves Skill_Rate_Time forward by
 * Skill_Rate_Val. Spawns use Skill_Prefab_Copy or entries of Skill_Prefab. They are placed at this
 * object plus Weapon_Position rotated by the boss collider's local rotation, at a map tile from
 * Map_Tile.Move_Tile_Num, or at fixed world ranges. Timed skills hand off to coroutines or
 * InvokeRepeating, which read the shared fields Weapon_Position and Skill_Dir_Qua only when they
 * fire. So a skill that changes those fields in the meantime changes what pending steps spawn.
 */
using UnityEngine;
using System.Collections;

public partial class Boss_SkillTable_Script : MonoBehaviour
{
    void Boss35_Skill_4()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            // Moving the cooldown first means the eight spawns below happen once per period, not
            // on every call while the gate is open.
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            // Eight offsets lie on an arc of radius about 0.9 (0.87² + 0.24² ≈ 0.81). Each is
            // paired with a heading that rises 30 degrees per shot, from 75 to 285, so the shots
            // fan out around the boss.
            Weapon_Position = new Vector3(0.87f, -0.24f, 0);
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, 75);
            // The offset is rotated by the collider's local rotation so the fan turns with the
            // boss. The heading is composed with this object's rotation.
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            // Every projectile gets its own coroutine and its own random delay, so the eight
            // launch at different times.
            StartCoroutine(IEnum_Boss35_Skill_4(Skill_Instantiate));
            Weapon_Position = new Vector3(0.85f, 0.16f, 0);
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, 105);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            StartCoroutine(IEnum_Boss35_Skill_4(Skill_Instantiate));
            Weapon_Position = new Vector3(0.66f, 0.57f, 0);
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, 135);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            StartCoroutine(IEnum_Boss35_Skill_4(Skill_Instantiate));
            Weapon_Position = new Vector3(0.25f, 0.86f, 0);
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, 165);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            StartCoroutine(IEnum_Boss35_Skill_4(Skill_Instantiate));
            Weapon_Position = new Vector3(-0.25f, 0.86f, 0);
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, 195);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            StartCoroutine(IEnum_Boss35_Skill_4(Skill_Instantiate));
            Weapon_Position = new Vector3(-0.66f, 0.57f, 0);
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, 225);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            StartCoroutine(IEnum_Boss35_Skill_4(Skill_Instantiate));
            Weapon_Position = new Vector3(-0.85f, 0.16f, 0);
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, 255);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            StartCoroutine(IEnum_Boss35_Skill_4(Skill_Instantiate));
            Weapon_Position = new Vector3(-0.87f, -0.24f, 0);
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, 285);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            StartCoroutine(IEnum_Boss35_Skill_4(Skill_Instantiate));
        }
    }
    IEnumerator IEnum_Boss35_Skill_4(GameObject Temp_Obj)
    {
        // The projectile script is switched off so the projectile waits where it spawned until the
        // delay ends.
        Temp_Obj.GetComponent<Boss_SkillPrefab_Script>().enabled = false;
        // The float overload of Random.Range includes both ends, so each wait is between 1 and 4
        // seconds.
        yield return new WaitForSeconds(Random.Range(1f, 4f));
        Temp_Obj.GetComponent<Boss_SkillPrefab_Script>().enabled = true;
        // Target_Pos takes the player's position at release, not at spawn, so each shot aims where
        // the player is when it launches.
        Temp_Obj.GetComponent<Boss_SkillPrefab_Script>().Target_Pos = Player_Colider.transform.position;
    }

    void Boss35_Skill_5()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);
            Vector3 Direciton_Vec3;
            // Aims from the boss collider at tile 5, so Move_Tile_Num needs at least six entries.
            Direciton_Vec3 = (Map_Tile.Move_Tile_Num[5].transform.position - Boss_Colider.transform.position).normalized;
            // Vector3.Angle is unsigned (0 to 180) and is measured from straight down, so it
            // cannot tell left from right alone.
            float Temp_Angle = Vector3.Angle(new Vector3(0, -1f, 0), Direciton_Vec3);
            // A target left of the boss mirrors the angle into the 180 to 360 range. Example: a
            // target due right gives 90 and stays 90, and a z turn of 90 sends local down to +x. A
            // target due left also gives 90, which becomes 270, sending local down to -x.
            if (Map_Tile.Move_Tile_Num[5].transform.position.x < Boss_Colider.transform.position.x)
            {
                Temp_Angle = 360f - Temp_Angle;
            }
            Quaternion Temp_Qua;
            Temp_Qua = Quaternion.identity;
            Temp_Qua.eulerAngles = new Vector3(0, 0, Temp_Angle);
            // Only Temp_Qua sets the rotation here, at the boss collider's position.
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Boss_Colider.transform.position, Temp_Qua) as GameObject;
        }
    }

    void Boss36_Skill_1()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            // The int overload excludes its upper bound, so the tilt is a whole degree from -30 to
            // 29.
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Random.Range(-30, 30));
            // Skill_Prefab[0] and Skill_Prefab_Copy spawn at the same point and heading.
            // Skill_Instantiate ends up holding the second, so only that one is rescaled.
            Skill_Instantiate = Instantiate(Skill_Prefab[0], Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            // x and y scale each get an independent random value from 0.6 to 1, so the spawn
            // stretches unevenly. z is set to 0.
            Skill_Instantiate.transform.localScale = new Vector3(Random.Range(0.6f, 1f), Random.Range(0.6f, 1f), 0);
        }
    }

    void Boss36_Skill_3()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);
            // The index runs from 0 to 10, so this skill uses a fixed 11 tiles rather than
            // Our_Tile_Num and needs at least 11 entries in Move_Tile_Num.
            int Tile_Num = Random.Range(0, 11);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[Tile_Num].transform.position, Quaternion.identity) as GameObject;
        }
    }
    void Boss36_Skill_4()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            // The cooldown only blocks a restart. The coroutine runs on its own for about 14
            // seconds and then keeps an InvokeRepeating going.
            StartCoroutine(IEnum_Boss36_Skill_4());
        }
    }
    IEnumerator IEnum_Boss36_Skill_4()
    {
        // Random direction changes stop and both paths are cleared. The cleared paths are what
        // keep Boss36_Skill_4_2 in its sinking branch at the end.
        Entire_Enemy_Move.CancelInvoke("Direction_Time");
        Entire_Enemy_Move.Direction_Random = 0;
        Entire_Enemy_Move.Path_Advance = null;
        Entire_Enemy_Move.Path_Backward = null;
        Entire_AutoLook.enabled = false;
        // Fixed_Bool is turned off on the parent's hp bar while the boss dashes. Boss36_Skill_4_2
        // turns it back on.
        Transform_This_Obj.parent.GetComponent<Enemy_Hpbar_Script>().Fixed_Bool = false;
        Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
        // Target_Trans is set to the boss collider so the effect can follow the boss.
        Skill_Instantiate.GetComponent<Boss_SkillEffect_Script>().Target_Trans = Boss_Colider.transform;

        // The parent's local position is saved so it can be restored after the teleports.
        Vector3 Temp_Vec3 = Transform_This_Obj.parent.transform.localPosition;
        // The dash calls Boss36_Skill_4_1 every 0.015 s after a 0.1 s delay. It ends when
        // CancelInvoke runs two seconds later.
        InvokeRepeating("Boss36_Skill_4_1", 0.1f, 0.015f);
        yield return new WaitForSeconds(2f);
        CancelInvoke("Boss36_Skill_4_1");
        // Random_Pos 0 to 3 picks the left edge (x -7.4), the right edge (x 7.4), the bottom (y
        // -4.6) or the top (y 4.6). The free coordinate is random along that edge.
        int Random_Pos = Random.Range(0, 4);
        if (Random_Pos == 0)
        {
            Weapon_Position = new Vector3(-7.4f, Random.Range(-4.6f, 4.7f), 0f);
        }
        else if (Random_Pos == 1)
        {
            Weapon_Position = new Vector3(7.4f, Random.Range(-4.6f, 4.7f), 0f);
        }
        else if (Random_Pos == 2)
        {
            Weapon_Position = new Vector3(Random.Range(-7.4f, 7.5f), -4.6f, 0f);
        }
        else if (Random_Pos == 3)
        {
            Weapon_Position = new Vector3(Random.Range(-7.4f, 7.5f), 4.6f, 0f);
        }
        // World position, so the parent jumps straight onto the chosen screen edge.
        Transform_This_Obj.parent.transform.position = Weapon_Position;
        // AutoLook is on for the 2 s wait and off again before the dash, so the dash keeps the
        // facing it had at that moment.
        Entire_AutoLook.enabled = true;
        yield return new WaitForSeconds(2f);
        InvokeRepeating("Boss36_Skill_4_1", 0.1f, 0.015f);
        Entire_AutoLook.enabled = false;
        yield return new WaitForSeconds(2f);
        CancelInvoke("Boss36_Skill_4_1");
        // A second teleport and dash follow, the same as the first.
        Random_Pos = Random.Range(0, 4);
        if (Random_Pos == 0)
        {
            Weapon_Position = new Vector3(-7.4f, Random.Range(-4.6f, 4.7f), 0f);
        }
        else if (Random_Pos == 1)
        {
            Weapon_Position = new Vector3(7.4f, Random.Range(-4.6f, 4.7f), 0f);
        }
        else if (Random_Pos == 2)
        {
            Weapon_Position = new Vector3(Random.Range(-7.4f, 7.5f), -4.6f, 0f);
        }
        else if (Random_Pos == 3)
        {
            Weapon_Position = new Vector3(Random.Range(-7.4f, 7.5f), 4.6f, 0f);
        }
        Transform_This_Obj.parent.transform.position = Weapon_Position;
        Entire_AutoLook.enabled = true;
        yield return new WaitForSeconds(2f);
        InvokeRepeating("Boss36_Skill_4_1", 0.1f, 0.015f);
        Entire_AutoLook.enabled = false;
        yield return new WaitForSeconds(2f);
        CancelInvoke("Boss36_Skill_4_1");
        // After the second dash, the parent's saved local position and a zero local rotation are
        // put back. The grandparent is placed at (4, 0.5).
        Transform_This_Obj.parent.transform.localPosition = Temp_Vec3;
        Transform_This_Obj.parent.transform.localRotation = Quaternion.identity;
        Transform_This_Obj.parent.transform.parent.transform.position = new Vector3(4, 0.5f, 0);
        yield return new WaitForSeconds(2f);
        // After 2 s, Boss36_Skill_4_2 polls every 0.03 s until the movement paths are assigned
        // again.
        InvokeRepeating("Boss36_Skill_4_2", 0f, 0.03f);
    }
    void Boss36_Skill_4_1()
    {
        // Translate works in local space by default, so the parent moves along its own down axis
        // at 8.5 units per second of frame time. Its facing sets the dash direction.
        Transform_This_Obj.parent.Translate(Vector3.down * 8.5f * Time.deltaTime);
    }
    void Boss36_Skill_4_2()
    {
        // Both paths are still null while the boss re-enters. The grandparent sinks 1 unit per
        // second and the hp bar is fixed again.
        if (Entire_Enemy_Move.Path_Advance == null && Entire_Enemy_Move.Path_Backward == null)
        {
            Transform_This_Obj.parent.transform.parent.Translate(Vector3.down * 1f * Time.deltaTime);
            Transform_This_Obj.parent.GetComponent<Enemy_Hpbar_Script>().Fixed_Bool = true;
        }
        else if (Entire_Enemy_Move.Path_Advance != null && Entire_Enemy_Move.Path_Backward != null)
        {
            Entire_AutoLook.enabled = true;
            CancelInvoke();
            Entire_Enemy_Move.CancelInvoke("Direction_Time");
            Entire_Enemy_Move.InvokeRepeating("Direction_Time", 0, Entire_Enemy_Move.StageBoss_DriTime);
        }
    }

    void Boss36_Skill_5()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            // The int range gives a heading of 0 to 359 whole degrees.
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Random.Range(0, 360));
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            GameObject Temp_Obj = Instantiate(Skill_Prefab[6], Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            // The Skill_Prefab[6] object spawns at the same point and gets the main spawn's
            // transform as Target_Trans.
            Temp_Obj.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Skill_Instantiate.transform;
        }
    }
    void Boss37_Skill_1()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            // Picks one of two mirrored sweeps: offset x +0.1 with angles rising from -5 to 25, or
            // x -0.1 with angles falling from 5 to -25.
            int Temp_Dir = Random.Range(0, 2);
            if (Temp_Dir == 0)
            {
                Weapon_Position = new Vector3(0.1f, -0.8f, 0f);
                // Seven coroutines fire at fixed delays up to 0.95 s, one shot each, 5 degrees
                // apart.
                StartCoroutine(IEnum_Boss37_Skill_1(0, -5));
                StartCoroutine(IEnum_Boss37_Skill_1(0.2f, 0));
                StartCoroutine(IEnum_Boss37_Skill_1(0.35f, 5));
                StartCoroutine(IEnum_Boss37_Skill_1(0.5f, 10));
                StartCoroutine(IEnum_Boss37_Skill_1(0.65f, 15));
                StartCoroutine(IEnum_Boss37_Skill_1(0.8f, 20));
                StartCoroutine(IEnum_Boss37_Skill_1(0.95f, 25));
            }
            else if (Temp_Dir == 1)
            {
                Weapon_Position = new Vector3(-0.1f, -0.8f, 0f);
                StartCoroutine(IEnum_Boss37_Skill_1(0f, 5));
                StartCoroutine(IEnum_Boss37_Skill_1(0.2f, 0));
                StartCoroutine(IEnum_Boss37_Skill_1(0.35f, -5));
                StartCoroutine(IEnum_Boss37_Skill_1(0.5f, -10));
                StartCoroutine(IEnum_Boss37_Skill_1(0.65f, -15));
                StartCoroutine(IEnum_Boss37_Skill_1(0.8f, -20));
                StartCoroutine(IEnum_Boss37_Skill_1(0.95f, -25));
            }
        }
    }
    IEnumerator IEnum_Boss37_Skill_1(float Temp_Float, int Temp_Int)
    {
        // Weapon_Position is read when the delay ends, not when the coroutine starts, so another
        // skill changing it within 0.95 s moves the remaining shots.
        yield return new WaitForSeconds(Temp_Float);
        Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Temp_Int);
        Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
    }
    void Boss37_Skill_2()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            // This check does not move the cooldown. The coroutine does it before its first yield,
            // which still happens within this call.
            StartCoroutine(IEnum_Boss37_Skill_2());
        }
    }
    IEnumerator IEnum_Boss37_Skill_2()
    {
        Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
        // The tile index runs from 0 to Our_Tile_Num - 1.
        int Random_Pos = Random.Range(0, WayPoint_Top_Script.Our_Tile_Num);
        // Skill_Prefab[2] appears at the tile 0.283 s before the main spawn, at the same spot.
        Instantiate(Skill_Prefab[2], Map_Tile.Move_Tile_Num[Random_Pos].transform.position + Weapon_Position, Quaternion.identity);
        yield return new WaitForSeconds(0.283f);
        Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[Random_Pos].transform.position + Weapon_Position, Quaternion.identity) as GameObject;
        int Random_Direction = Random.Range(0, 2);
        if (Random_Direction == 0)
        {
            // Direction_Random is +1 or -1, and each choice pairs with its own Laser_Line target.
            Skill_Instantiate.GetComponent<Entire_Enemy_Move>().Direction_Random = 1;
            // The target is found by child index along the parent's hierarchy: child 0 four levels
            // down for one direction, child 1 at the last level for the other. Reordering those
            // children changes which transform is used.
            Skill_Instantiate.GetComponent<Laser_Line>().Target_Tran = Transform_This_Obj.parent.transform.GetChild(0).transform.GetChild(0).transform.
                GetChild(0).transform.GetChild(0).gameObject.transform;
        }
        else if (Random_Direction == 1)
        {
            Skill_Instantiate.GetComponent<Entire_Enemy_Move>().Direction_Random = -1;
            Skill_Instantiate.GetComponent<Laser_Line>().Target_Tran = Transform_This_Obj.parent.transform.GetChild(0).transform.GetChild(0).transform.
                GetChild(0).transform.GetChild(1).gameObject.transform;
        }
        Skill_Instantiate.GetComponent<Entire_Enemy_Move>().Random_Speed = 1f;
        yield return new WaitForSeconds(0.5f);
        // After 0.5 s every invoke on the spawned object's Entire_Enemy_Move is cancelled.
        Skill_Instantiate.GetComponent<Entire_Enemy_Move>().CancelInvoke();
    }
    void Boss37_Skill_3()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Random.Range(0, 360));
            // Random heading and a random tile from 0 to Our_Tile_Num - 1.
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[Random.Range(0, WayPoint_Top_Script.Our_Tile_Num)].transform.position, Skill_Dir_Qua) as GameObject;
        }
    }
    void Boss37_Skill_4()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            // Both path references must be assigned: reading transform on a null one throws before
            // anything spawns.
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Entire_Enemy_Move.Path_Advance.transform.position, Quaternion.identity) as GameObject;
            // The two spawns get opposite Direction_Random values, 1 at the advance path and -1 at
            // the backward path, both at speed 3 with InvokeMove off.
            Skill_Instantiate.GetComponent<Entire_Enemy_Move>().Direction_Random = 1;
            Skill_Instantiate.GetComponent<Entire_Enemy_Move>().Random_Speed = 3f;
            Skill_Instantiate.GetComponent<Entire_Enemy_Move>().InvokeMove = false;
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Entire_Enemy_Move.Path_Backward.transform.position, Quaternion.identity) as GameObject;
            Skill_Instantiate.GetComponent<Entire_Enemy_Move>().Direction_Random = -1;
            Skill_Instantiate.GetComponent<Entire_Enemy_Move>().Random_Speed = 3f;
            Skill_Instantiate.GetComponent<Entire_Enemy_Move>().InvokeMove = false;
        }
    }
    void Boss37_Skill_5()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);
            // A world-space position, not relative to the boss: x from -6.4 to 6.5, y from -4.6 to
            // 3.7.
            Weapon_Position = new Vector3(Random.Range(-6.4f, 6.5f), Random.Range(-4.6f, 3.7f), 0);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Weapon_Position, Skill_Dir_Qua) as GameObject;
        }
    }
    void Boss38_Skill_1()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position, Quaternion.identity) as GameObject;
            // The effect follows the boss collider and gets a Sustainment_Time of 5.
            Skill_Instantiate.GetComponent<Boss_SkillEffect_Script>().Target_Trans = Boss_Colider.transform;
            Skill_Instantiate.GetComponent<Boss_SkillEffect_Script>().Sustainment_Time = 5;
            int Temp_Int = Random.Range(0, 2);
            if (Temp_Int == 0)
            {
                // The boss itself runs in a random direction of +1 or -1.
                Entire_Enemy_Move.GetComponent<Entire_Enemy_Move>().Direction_Random = 1;
            }
            else if (Temp_Int == 1)
            {
                Entire_Enemy_Move.GetComponent<Entire_Enemy_Move>().Direction_Random = -1;
            }
            // Direction_Time is cancelled so the random direction is not replaced. The run
            // animation is enabled and speed values of 1 and 2.5 are set.
            Entire_Enemy_Move.CancelInvoke("Direction_Time");
            Boss_Ani.SetBool("Boss_MoveRun", true);
            Entire_Enemy_Move.SkillTableStop_Speed = 1;
            Entire_Enemy_Move.Random_Speed = 2.5f;
        }
    }
    void Boss38_Skill_2()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
            // The projectile's Target_Trans is a random tile's transform.
            Skill_Instantiate.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Map_Tile.Move_Tile_Num[Random.Range(0, WayPoint_Top_Script.Our_Tile_Num)].transform;
        }
    }
    void Boss38_Skill_3()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            // Two spawns per cooldown, each with its own random heading and tile. Both can land on
            // the same tile.
            for (int i = 0; i < 2; ++i)
            {
                Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Random.Range(0, 360));
                Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[Random.Range(0, WayPoint_Top_Script.Our_Tile_Num)].transform.position, Skill_Dir_Qua) as GameObject;
            }
        }
    }
    void Boss38_Skill_4()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            // The result is kept in the shared Skill_EngleVal, so later skills that read it, such
            // as Boss35_Skill_5, see this last tilt of -35 to 34.
            Skill_EngleVal = Random.Range(-35, 35);
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Skill_EngleVal);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Transform_This_Obj.rotation * Skill_Dir_Qua) as GameObject;
        }
    }
    void Boss38_Skill_5()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Random.Range(0, 360));
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[Random.Range(0, WayPoint_Top_Script.Our_Tile_Num)].transform.position, Skill_Dir_Qua) as GameObject;
        }
    }
    void Boss39_Skill_3()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Random.Range(0, 360));
            // A world-space point: x from -5 to 5.1, y from -2.5 to 2.6.
            Weapon_Position = new Vector3(Random.Range(-5f, 5.1f), Random.Range(-2.5f, 2.6f), 0f);
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Weapon_Position, Skill_Dir_Qua) as GameObject;
        }
    }
    void Boss39_Skill_4()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            StartCoroutine(IEnum_Boss39_Skill_4(Skill_Instantiate));
        }
    }
    IEnumerator IEnum_Boss39_Skill_4(GameObject Temp_Obj)
    {
        // The marker spawns at the tile first, and 0.5 s later the boss collider's parent is moved
        // onto that same tile.
        int Random_Pos = Random.Range(0, WayPoint_Top_Script.Our_Tile_Num);
        Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Random.Range(0, 360));
        Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Map_Tile.Move_Tile_Num[Random_Pos].transform.position, Skill_Dir_Qua) as GameObject;
        yield return new WaitForSeconds(0.5f);
        Boss_Colider.transform.parent.gameObject.transform.position = Map_Tile.Move_Tile_Num[Random_Pos].transform.position;
        int Temp_x = 0;
        // Twenty shots, 0.03 s apart (about 0.6 s), each from the weapon offset with its own
        // random heading. This rotation is not composed with this object's rotation.
        while (Temp_x < 20)
        {
            Skill_Dir_Qua.eulerAngles = new Vector3(0, 0, Random.Range(0, 360));
            Skill_Instantiate = Instantiate(Skill_Prefab[4], Transform_This_Obj.position + Transform_Boss_Colider.localRotation * Weapon_Position, Skill_Dir_Qua) as GameObject;
            yield return new WaitForSeconds(0.03f);
            ++Temp_x;
        }
    }
    void Boss39_Skill_5()
    {
        if (Skill_Rate_Time < Time.timeSinceLevelLoad)
        {
            Skill_Rate_Time = Time.timeSinceLevelLoad + Skill_Rate_Val;
            // Weapon_Position is used as a world position. The spawned object is then passed to
            // IEnum_Boss39_Skill_5.
            Skill_Instantiate = Instantiate(Skill_Prefab_Copy, Weapon_Position, Quaternion.identity) as GameObject;
            StartCoroutine(IEnum_Boss39_Skill_5(Skill_Instantiate));
        }
    }
}
