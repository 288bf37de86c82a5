/*
 * Gives a stage object one terrain behaviour chosen by Enum_Stage_Feature: Slow ground, Thorn
 * damage, a breakable Bridge, Smog spawns, a DayNight cycle, a Cave overlay that collapses when
 * hit, or Railway carts. Start picks the mode and either subscribes handlers to the MapBox event,
 * which Update fires every frame, or schedules timed calls with InvokeRepeating. The trigger
 * callbacks handle the contact-driven modes. Int_Value, Float_Value and Prefab_Rate_Time are
 * shared fields whose meaning depends on the mode, and Trap_Name then selects a stage-specific
 * variant inside that mode.
 */
using System.Collections;
using System;
using UnityEngine;


public class Stage_Feature_Script : MonoBehaviour
{
    /// <summary>
    /// Decides which branch runs in Start and in each trigger callback; how the other fields are
    /// used depends on it.
    /// </summary>
    public _Stag_Feature Enum_Stage_Feature;

    /// <summary>
    /// In Slow mode this is the speed multiplier applied while a player stays inside, with 0
    /// meaning the default of 0.4.
    /// </summary>
    public float Stage_Index;
    /// <summary>
    /// Compared by exact string to pick a variant: which bridge tiles to cut, which day/night
    /// target to drive, or where rail carts spawn.
    /// </summary>
    public string Trap_Name;
    public GameObject Trap_Prefab;
    /// <summary>
    /// Smog spawns from indices 0 to 2, Cave scales index 0 and fades the sprite of index 1, and
    /// DayNight_Move sets the speed of index 0 and fades index 1.
    /// </summary>
    public GameObject[] Map_Create_Prefab;
    /// <summary>
    /// Keeps the latest spawn so Unit_MoveCancel can still reach it half a second later.
    /// </summary>
    GameObject Instantiate_Map_Prefab;

    [HideInInspector]
    public Enemy_Hpbar_Script Enemy_Hpbar_Script;
    [HideInInspector]
    public WayPoint_Top_Script WayPoint_Top_Script;

    /// <summary>
    /// The next Time.timeSinceLevelLoad at which Smog or Cave may act; it starts at 0, so the first
    /// check passes at once.
    /// </summary>
    float Prefab_Rate_Time;
    /// <summary>
    /// Alpha from 0 to 255 for the DayNight and Cave fades; in DayNight, exactly 0 or 255 marks a
    /// finished fade.
    /// </summary>
    int Int_Value;
    /// <summary>
    /// Float_Value is the uniform scale of the Cave overlay, from 0 to 1.
    /// </summary>
    float Float_Value, Vector3_Value;





    public delegate void MapEvent();
    /// <summary>
    /// Handlers called every frame from Update; Night_Mehtod and Day_Method set it to null, which
    /// drops every subscriber at once.
    /// </summary>
    public event MapEvent MapBox;




    void Start()
    {
        // 발판은 체력 공유 위함
        if (Enum_Stage_Feature == _Stag_Feature.Bridge)
        {
            Enemy_Hpbar_Script = gameObject.GetComponent<Enemy_Hpbar_Script>();
            // Bridge keeps the path group so that breaking can unlink waypoint tiles;
            // GameObject.Find matches the object by this exact name.
            WayPoint_Top_Script = GameObject.Find("Path_Obj_Group").GetComponent<WayPoint_Top_Script>();
        }
        else if (Enum_Stage_Feature == _Stag_Feature.Smog)
        {
            MapBox += Smog_Mtheod_Void;
        }
        else if (Enum_Stage_Feature == _Stag_Feature.DayNight)
        {
            // Starting at 0 sends the first tick to the Day branch, so the first fade goes from
            // alpha 0 up to 255.
            Int_Value = 0;
            // First call after 20 seconds and then every 20 seconds; the method is called by its
            // name string, so renaming it stops the calls without an error.
            InvokeRepeating("DayNight_Mtheod_Void", 20f, 20f);
        }
        else if (Enum_Stage_Feature == _Stag_Feature.Cave)
        {
            // The resting Cave state is full scale with alpha 0; a hit in OnTriggerEnter moves it
            // to the opposite extreme.
            Float_Value = 1f;
            Map_Create_Prefab[0].transform.localScale = new Vector3(Float_Value, Float_Value, 1);

            Int_Value = 0;
            Map_Create_Prefab[1].GetComponent<SpriteRenderer>().color = hexColor(255, 255, 255, Int_Value);

            MapBox += Cave_Mtheod_Void;
        }
        else if (Enum_Stage_Feature == _Stag_Feature.Railway)
        {
            // Rail_Wheel is set on the moving cart itself, while the Stage_25 to Stage_27 names
            // are spawners that create a cart every 10 seconds after a 5-second delay.
            if (Trap_Name.Equals("Rail_Wheel"))
            {
                MapBox += Railway_AutoLook_Void;
            }
            else if (Trap_Name.Equals("Stage_25"))
            {
                InvokeRepeating("Railway_Mtheod_Void", 5f, 10f);
            }
            else if (Trap_Name.Equals("Stage_26"))
            {
                InvokeRepeating("Railway_Mtheod_Void", 5f, 10f);
            }
            else if (Trap_Name.Equals("Stage_27"))
            {
                InvokeRepeating("Railway_Mtheod_Void", 5f, 10f);
            }
        }
        
    }

    private void Update()
    {
        // The check is needed because invoking an event that has no subscribers throws a
        // NullReferenceException.
        if (MapBox != null)
        {
            MapBox();
        }
    }
    void OnTriggerEnter(Collider other)
    {
        if (Enum_Stage_Feature == _Stag_Feature.Slow)
        {
            // 지형 이펙트가 있는 경우 이펙트 출력 플레이어 유닛에게만
            if (other.gameObject.CompareTag("Player"))
            {
                // The effect spawns on entry for both Player and Enemy_Line tags, but only Player
                // is slowed in OnTriggerStay.
                if (Trap_Prefab != null)
                {
                    // 이펙트 생성 (안개, 커다란 낙엽 등)
                    Instantiate(Trap_Prefab, transform.position, transform.rotation);
                }
            }
            // 아군 유닛은 속도가 깎이지 않아 이펙트 보이도록 함
            else if (other.gameObject.CompareTag("Enemy_Line"))
            {
                if (Trap_Prefab != null)
                {
                    // 이펙트 생성 (안개, 커다란 낙엽 등)
                    Instantiate(Trap_Prefab, transform.position, transform.rotation);
                }
            }
        }
        else if (Enum_Stage_Feature == _Stag_Feature.Thorn)
        {
            if (other.gameObject.CompareTag("Player_Tag"))
            {
                // Damage applies once per entry rather than per frame, so staying inside costs 5
                // health only once; this checks the tag Player_Tag, not the Player tag that Slow
                // uses.
                other.gameObject.GetComponent<Player_Hpbar_Script>().Health_CurrentVal -= 5;
                other.gameObject.GetComponent<Player_Hpbar_Script>().Damage_Text_Value = "5";
                other.gameObject.GetComponent<Player_Hpbar_Script>().Effect_Text_Create("Damage");
            }
        }
        else if(Enum_Stage_Feature == _Stag_Feature.Cave)
        {
            // A hit from any of these tags collapses the overlay to scale 0 and alpha 255, and
            // Cave_Mtheod_Void then grows it back over time.
            if(other.gameObject.CompareTag("Player_Weapon") || other.gameObject.CompareTag("Enemy_Common_Offset") || other.gameObject.CompareTag("Enemy_Uncommon_Offset"))
            {
                Float_Value = 0;
                Map_Create_Prefab[0].transform.localScale = new Vector3(Float_Value, Float_Value, 1);

                Int_Value = 255;
                Map_Create_Prefab[1].GetComponent<SpriteRenderer>().color = hexColor(255, 255, 255, Int_Value);
            }
        }
    }
    private void OnTriggerStay(Collider other)
    {
        if (Enum_Stage_Feature == _Stag_Feature.Slow)
        {
            // 지형이 느려지는 경우 느려짐 플레이어 유닛에게만
            if (other.gameObject.CompareTag("Player"))
            {
                // For example, Stage_Index 0 gives 0.4 and Stage_Index 0.6 gives 0.6; the value is
                // written again on every physics step while the player stays inside.
                if (Stage_Index == 0)
                {
                    other.gameObject.GetComponent<Entire_Player_Move>().TrapMove_Speed = 0.4f;
                }
                if(Stage_Index != 0)
                {
                    other.gameObject.GetComponent<Entire_Player_Move>().TrapMove_Speed = Stage_Index;
                }

            }
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (Enum_Stage_Feature == _Stag_Feature.Slow)
        {
            // 지형 영역 벗어나면 속도 원상 복귀 플레이어 유닛에게만
            if (other.gameObject.CompareTag("Player"))
            {
                // Leaving restores the normal multiplier of 1 and spawns the effect a second time,
                // this time without rotation.
                other.gameObject.GetComponent<Entire_Player_Move>().TrapMove_Speed = 1;

                if (Trap_Prefab != null)
                {
                    // 이펙트 생성 (안개, 커다란 낙엽 등)
                    Instantiate(Trap_Prefab, transform.position, Quaternion.identity);
                }
            }
        }
        else if (Enum_Stage_Feature == _Stag_Feature.Bridge)
        {
            if (other.gameObject.CompareTag("Player_Tag"))
            {
                // Each time a player leaves the trigger, one point comes off the shared health.
                Enemy_Hpbar_Script.Health_CurrentVal--;

                // At 0 the bridge cuts the waypoint links around its span, spawns its effect and
                // then destroys its own object.
                if (Enemy_Hpbar_Script.Health_CurrentVal <= 0)
                {
                    if (Trap_Name.Equals("Stage_10"))
                    {
                        // For Stage_10, tiles 4 and 5 lose their forward link and tiles 5 and 6
                        // lose their backward link, so movement from 4 across 5 to 6 stops in both
                        // directions; the other stages shift the same pattern to other indices.
                        WayPoint_Top_Script.Move_Tile_Num[4].GetComponent<WayPoint_Serve_Script>().Path_Advance = null;
                        WayPoint_Top_Script.Move_Tile_Num[5].GetComponent<WayPoint_Serve_Script>().Path_Advance = null;

                        WayPoint_Top_Script.Move_Tile_Num[5].GetComponent<WayPoint_Serve_Script>().Path_Backward = null;
                        WayPoint_Top_Script.Move_Tile_Num[6].GetComponent<WayPoint_Serve_Script>().Path_Backward = null;
                    }
                    else if (Trap_Name.Equals("Stage_11_1"))
                    {
                        WayPoint_Top_Script.Move_Tile_Num[2].GetComponent<WayPoint_Serve_Script>().Path_Advance = null;
                        WayPoint_Top_Script.Move_Tile_Num[3].GetComponent<WayPoint_Serve_Script>().Path_Advance = null;

                        WayPoint_Top_Script.Move_Tile_Num[3].GetComponent<WayPoint_Serve_Script>().Path_Backward = null;
                        WayPoint_Top_Script.Move_Tile_Num[4].GetComponent<WayPoint_Serve_Script>().Path_Backward = null;
                    }
                    else if (Trap_Name.Equals("Stage_11_2"))
                    {
                        WayPoint_Top_Script.Move_Tile_Num[4].GetComponent<WayPoint_Serve_Script>().Path_Advance = null;
                        WayPoint_Top_Script.Move_Tile_Num[5].GetComponent<WayPoint_Serve_Script>().Path_Advance = null;

                        WayPoint_Top_Script.Move_Tile_Num[5].GetComponent<WayPoint_Serve_Script>().Path_Backward = null;
                        WayPoint_Top_Script.Move_Tile_Num[6].GetComponent<WayPoint_Serve_Script>().Path_Backward = null;
                    }
                    else if (Trap_Name.Equals("Stage_12"))
                    {
                        WayPoint_Top_Script.Move_Tile_Num[5].GetComponent<WayPoint_Serve_Script>().Path_Advance = null;
                        WayPoint_Top_Script.Move_Tile_Num[6].GetComponent<WayPoint_Serve_Script>().Path_Advance = null;

                        WayPoint_Top_Script.Move_Tile_Num[6].GetComponent<WayPoint_Serve_Script>().Path_Backward = null;
                        WayPoint_Top_Script.Move_Tile_Num[7].GetComponent<WayPoint_Serve_Script>().Path_Backward = null;
                    }
                    if (Trap_Prefab != null)
                    {
                        // 이펙트 생성 (안개, 커다란 낙엽 등)
                        Instantiate(Trap_Prefab, transform.position, transform.rotation);
                    }

                    Destroy(gameObject);
                }
            }
        }
    }

    void Smog_Mtheod_Void()
    {
        // This throttles spawning to at most one piece every 5 seconds.
        if(Prefab_Rate_Time < Time.timeSinceLevelLoad)
        {
            Prefab_Rate_Time = Time.timeSinceLevelLoad + 5f;

            // Each piece spawns 8 units left of this object, at a random height between -3.6 and
            // 3.7, and 0.5 forward on z.
            Vector3 vector3_Dirt = new Vector3(-8, UnityEngine.Random.Range(-3.6f, 3.7f), -0.5f);
            // The int overload of Range excludes its maximum, so the index is 0, 1 or 2, and
            // Map_Create_Prefab needs at least three entries.
            int Int_DirtRan = UnityEngine.Random.Range(0, 3);

            Instantiate_Map_Prefab = Instantiate(Map_Create_Prefab[Int_DirtRan], transform.position + vector3_Dirt, Quaternion.Euler(0, 0, 90)) as GameObject;
            // Each spawned piece gets a random speed between 0.3 and 0.6 on its
            // Boss_SkillPrefab_Script.
            Instantiate_Map_Prefab.GetComponent<Boss_SkillPrefab_Script>().Skill_Speed = UnityEngine.Random.Range(0.3f, 0.6f);
        }
    }



    /// <summary>
    /// Runs every 20 seconds and acts only on a settled alpha: 255 starts night and 0 starts day. A
    /// value in between means a fade is still running, and that tick does nothing.
    /// </summary>
    void DayNight_Mtheod_Void()
    {
        if (Int_Value == 255)
        {
            MapBox += Night_Mehtod;

            if (Trap_Name == "DayNight_Create")
            {
                // At night, DayNight_Create turns off the boss skill table and DayNight_Move slows
                // the boss to 0.5.
                Trap_Prefab.GetComponent<Boss_SkillTable_Script>().enabled = false;
            }
            else if (Trap_Name == "DayNight_Move")
            {
                Map_Create_Prefab[0].GetComponent<Entire_Enemy_Move>().StageBoss_Speed = .5f;
            }
        }
        else if (Int_Value == 0)
        {
            MapBox += Day_Method;

            if(Trap_Name == "DayNight_Create")
            {
                Trap_Prefab.GetComponent<Boss_SkillTable_Script>().enabled = true;
                Trap_Prefab.GetComponent<Boss_SkillTable_Script>().Ready_Zero();
            }
            else if (Trap_Name.Equals("DayNight_Move"))
            {
                // At each day start, the DayNight_Move boss regains 300 health, shows a potion
                // popup and speeds back up to 0.8.
                Enemy_Hpbar_Script.Health_CurrentVal += 300;
                Enemy_Hpbar_Script.Potion_Text_Value = "300";
                Enemy_Hpbar_Script.Effect_Text_Create("Potion");

                Map_Create_Prefab[0].GetComponent<Entire_Enemy_Move>().StageBoss_Speed = .8f;
            }
        }
    }

    void Night_Mehtod()
    {
        // The colour is written before the step, so the first frame shows 255 and the last frame
        // shown is 5.
        Trap_Prefab.GetComponent<SpriteRenderer>().color = hexColor(255, 255, 255, Int_Value);

        if (Trap_Name.Equals("DayNight_Move"))
        {
            Map_Create_Prefab[1].GetComponent<SpriteRenderer>().color = hexColor(255, 255, 255, Int_Value);
        }

        // At 5 per frame, going from 255 to 0 takes 51 frames.
        Int_Value -= 5;

        if (Int_Value <= 0)
        {
            Int_Value = 0;
            // Clearing the event ends the fade and leaves Int_Value at exactly 0 for the next
            // 20-second tick.
            MapBox = null;
        }
    }
    void Day_Method()
    {
        Trap_Prefab.GetComponent<SpriteRenderer>().color = hexColor(255, 255, 255, Int_Value);
        
        if (Trap_Name.Equals("DayNight_Move"))
        {
            Map_Create_Prefab[1].GetComponent<SpriteRenderer>().color = hexColor(255, 255, 255, Int_Value);
        }

        // This mirrors the night fade: 51 steps of 5 reach exactly 255, which the next tick needs
        // in order to start night.
        Int_Value += 5;

        if (Int_Value >= 255)
        {
            Int_Value = 255;
            MapBox = null;
        }
    }



    void Cave_Mtheod_Void()
    {
        // The overlay recovers in steps every 0.1 seconds until its scale is back to 1.
        if (Prefab_Rate_Time < Time.timeSinceLevelLoad)
        {
            if (Float_Value < 1)
            {
                Prefab_Rate_Time = Time.timeSinceLevelLoad + 0.1f;

                // Adding 0.02 per step takes about 50 steps, or 5 seconds, to go from 0 back to
                // full scale.
                Float_Value += 0.02f;
                if (Float_Value > 1)
                {
                    Float_Value = 1;
                }
                Map_Create_Prefab[0].transform.localScale = new Vector3(Float_Value, Float_Value, 1);

                // Alpha falls by 4 per step and is clamped at 0; it stops changing once the scale
                // reaches 1.
                Int_Value -= 4;
                if (Int_Value < 0)
                {
                    Int_Value = 0;
                }
                Map_Create_Prefab[1].GetComponent<SpriteRenderer>().color = hexColor(255, 255, 255, Int_Value);
            }
        }
    }


    void Railway_Mtheod_Void()
    {
        // The path group is looked up on every call, because Start stores it only in Bridge mode.
        WayPoint_Top_Script = GameObject.Find("Path_Obj_Group").GetComponent<WayPoint_Top_Script>();

        if (Trap_Name.Equals("Stage_25"))
        {
            // Stage_25 spawns at tile 20 and Stage_26 at tile 23.
            Instantiate_Map_Prefab = Instantiate(Trap_Prefab, WayPoint_Top_Script.Move_Tile_Num[20].transform.position, Quaternion.identity) as GameObject;
            
            Instantiate_Map_Prefab.GetComponent<Entire_Enemy_Move>().Random_Speed = UnityEngine.Random.Range(0.5f, 1.8f);
            Instantiate_Map_Prefab.GetComponent<Entire_Enemy_Move>().Direction_Random = -1;
        }
        else if (Trap_Name.Equals("Stage_26"))
        {
            Instantiate_Map_Prefab = Instantiate(Trap_Prefab, WayPoint_Top_Script.Move_Tile_Num[23].transform.position, Quaternion.identity) as GameObject;
            
            Instantiate_Map_Prefab.GetComponent<Entire_Enemy_Move>().Random_Speed = UnityEngine.Random.Range(0.5f, 1.8f);
            Instantiate_Map_Prefab.GetComponent<Entire_Enemy_Move>().Direction_Random = -1;
        }
        else if (Trap_Name.Equals("Stage_27"))
        {
            // Range(0, 2) returns 0 or 1, so Stage_27 spawns at tile 24 or tile 43 with equal
            // chance.
            int Int_Ran = UnityEngine.Random.Range(0, 2);

            if (Int_Ran == 0)
            {
                Instantiate_Map_Prefab = Instantiate(Trap_Prefab, WayPoint_Top_Script.Move_Tile_Num[24].transform.position, Quaternion.identity) as GameObject;
            }
            else if (Int_Ran == 1)
            {
                Instantiate_Map_Prefab = Instantiate(Trap_Prefab, WayPoint_Top_Script.Move_Tile_Num[43].transform.position, Quaternion.identity) as GameObject;
            }
            // Every cart gets a random speed between 0.5 and 1.8 and a Direction_Random of -1.
            Instantiate_Map_Prefab.GetComponent<Entire_Enemy_Move>().Random_Speed = UnityEngine.Random.Range(0.5f, 1.8f);
            Instantiate_Map_Prefab.GetComponent<Entire_Enemy_Move>().Direction_Random = -1;
        }
        StartCoroutine(Unit_MoveCancel());
    }

    IEnumerator Unit_MoveCancel()
    {
        yield return new WaitForSeconds(.5f);

        // This cancels every Invoke on the cart's Entire_Enemy_Move half a second after it spawns;
        // it reads the field when it resumes, so it acts on the newest spawn.
        Instantiate_Map_Prefab.GetComponent<Entire_Enemy_Move>().CancelInvoke();
    }

    void Railway_AutoLook_Void()
    {
        // The child's Entire_AutoLook follows the cart's next waypoint, and once Path_Advance is
        // null the cart destroys itself.
        if(gameObject.GetComponent<Entire_Enemy_Move>().Path_Advance != null)
        {
            gameObject.transform.GetChild(0).GetComponent<Entire_AutoLook>().Target_Pos = gameObject.GetComponent<Entire_Enemy_Move>().Path_Advance.transform;
        }
        else if (gameObject.GetComponent<Entire_Enemy_Move>().Path_Advance == null)
        {
            Destroy(gameObject);
        }
    }






    /// <summary>
    /// Scales 0 to 255 components into the 0 to 1 range used by Unity colours, and Vector4 converts
    /// implicitly to Color; for example, a = 255 gives 1 and a = 51 gives 0.2.
    /// </summary>
    Vector4 hexColor(float r, float g, float b, float a)
    {
        Vector4 hexColor = new Vector4(r / 255f, g / 255f, b / 255f, a / 255f);
        return hexColor;
    }
}
