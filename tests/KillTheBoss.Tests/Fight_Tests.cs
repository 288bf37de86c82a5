/*
 * Drives the boss fight in the play scene end to end through Host, with no real engine loop. Each
 * test builds a Play_Scene for a stage, and sometimes a difficulty. It edits or adds prefabs
 * before Start, runs frames with Host.Run and Host.Frame, and delivers trigger messages by hand
 * with Host.Send. It then asserts on health, texts, path links and spawned clones found by name.
 * The Game_Test constructor clears Host and PlayerPrefs and seeds Random with a fixed value before
 * each test, so the boss's random picks repeat from run to run. Tests that need a second scene
 * call Host.Reset first.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Fight_Tests : Game_Test
{
    static GameObject Find(string name) { return GameObject.Find(name); }
    /// <summary>
    /// Checks the given skill indexes in order and returns the first live clone named
    /// Boss_&lt;boss&gt;_Skill_&lt;i&gt;(Clone), or null if none exists yet. Boss_skills uses this
    /// to catch whichever of skills 0-2 the table fired.
    /// </summary>
    static GameObject First_Shot(int boss, params int[] k)
    {
        foreach (int i in k) if (Find("Boss_" + boss + "_Skill_" + i + "(Clone)") is GameObject g) return g;
        return null;
    }
    static Collider Col(GameObject go) { return go.GetComponent<Collider>(); }
    /// <summary>
    /// Steps 1/30 s frames until done() holds or about `most` seconds pass, then asserts done().
    /// For example, most = 0.5 allows about 15 frames. A condition that never comes true fails here
    /// rather than looping forever.
    /// </summary>
    static void Run_Until(System.Func<bool> done, float most = 30f)
    {
        for (float t = 0f; t < most && !done(); t += 1f / 30f) Host.Frame();
        Assert.True(done());
    }
    static void No_Errors() { Assert.Empty(Host.Errors); }

    /// <summary>A bridge tile (stage 10-12 structure): health shared with Enemy_Hpbar_Script, Stage_Feature_Script Bridge.</summary>
    static GameObject Bridge_Prefab()
    {
        // Health_MaxVal of 2 is what lets Stage_hazards break the bridge on the second
        // OnTriggerExit and not on the first.
        GameObject b = Host.Prefab("Bridge");
        b.AddComponent<SphereCollider>();
        var hp = b.AddComponent<Enemy_Hpbar_Script>();
        hp.Enum_Unit = _Unit.Etc_Ene;
        hp.HpBar_Prefab = Play_Scene.Bar_Prefab("Bridge_Bar");
        hp.Health_MaxVal = 2f;
        hp.Damage_Text_Prefab = Play_Scene.Text_Prefab("Bridge_Text");
        var f = b.AddComponent<Stage_Feature_Script>();
        f.Enum_Stage_Feature = _Stag_Feature.Bridge;
        f.Trap_Prefab = Host.Prefab("Bridge_Break");
        return b;
    }

    [Fact]
    public void Stage_setup_and_the_path_grid()
    {
        // Stage 10 uses Etc_Prefab_Array[6], so the bridge must be put there before Start. Start
        // is what places it inside Etc_Obj_1.
        var s = new Play_Scene(10);
        s.Support.Etc_Prefab_Array[6] = Bridge_Prefab();
        s.Start();

        GameObject boss = s.Boss, our7 = Find("Our_ObjPath_7");
        Assert.Equal("Boss_Obj_Group(Boss_10)(Clone)", boss.name);
        Assert.Same(s.Canvas_Parent, s.Boss_Hp.Canvas_Parent_Obj);
        Assert.Equal("1000", s.Boss_Health_Text.text);
        Assert.Equal("100", s.Boss_Defense_Text.text);
        Assert.Same(s.Player_Colider, s.Boss_Skill.Player_Colider);
        Assert.Same(s.Path, s.Boss_Skill.Map_Tile);
        Assert.Same(boss.transform.GetChild(0), s.Player_Colider.GetComponent<Entire_AutoLook>().Target_Pos);
        Assert.Same(s.Player_Colider.transform, boss.transform.GetChild(0).GetComponent<Entire_AutoLook>().Target_Pos);
        Assert.Equal("Boss_Head_Top", s.Talk.Boss_Obj.name);
        Assert.Equal("PlayStage 10", "PlayStage " + (int)s.PlayManager.Enum_Stage);

        // The grid: 12 of ours, 10 of the boss's, on the stage's hexes, each linked to its neighbours
        Assert.Equal(22, s.Path.Move_Tile_Num.Length);
        // Index 21 is the last of the 22 tiles. Indexes 12-21 belong to the boss, so the names
        // carry the global index rather than restarting at 0.
        Assert.Equal("Ene_ObjPath_21", s.Path.Move_Tile_Num[21].name);
        Assert.Equal(s.Path.Map_Tile_Num[65], our7.transform.position);
        Assert.Same(Find("Our_ObjPath_8"), our7.GetComponent<WayPoint_Serve_Script>().Path_Advance);
        Assert.Same(Find("Our_ObjPath_6"), our7.GetComponent<WayPoint_Serve_Script>().Path_Backward);
        // The end tiles have no link outward: our last tile has no Path_Advance, and the boss's
        // first tile (12) has no Path_Backward.
        Assert.Null(Find("Our_ObjPath_11").GetComponent<WayPoint_Serve_Script>().Path_Advance);
        Assert.Null(Find("Ene_ObjPath_12").GetComponent<WayPoint_Serve_Script>().Path_Backward);

        // Player on tile 7 of ours, boss on tile 17 of its own
        Assert.Equal(our7.transform.position, s.Player.transform.position);
        Assert.Same(Find("Our_ObjPath_8"), s.Player_Move.Path_Advance);
        Assert.Equal(s.Path.Map_Tile_Num[146], boss.transform.position);
        Assert.Same(Find("Ene_ObjPath_18"), boss.GetComponent<Entire_Enemy_Move>().Path_Advance);
        Assert.True(boss.GetComponent<SphereCollider>().enabled);

        // The stage's bridge, in its box
        GameObject box = Find("Etc_Obj_1");
        Assert.Equal(new Vector3(-3f, 1.5f, 0f), box.transform.position);
        Assert.Equal("Stage_10", box.transform.GetChild(0).GetComponent<Stage_Feature_Script>().Trap_Name);

        // The countdown: 150 + 5 a stage, a second a tick from 2.3 s
        Assert.Equal("200", s.PlayManager.PlayTime_Text.text);
        // In 3.4 s the ticks at 2.3 s and 3.3 s both fall, so 200 drops to 198.
        Host.Run(3.4f);
        Assert.Equal("198", s.PlayManager.PlayTime_Text.text);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void The_fight()
    {
        // Stage 1 with no level given; the defence of 100 asserted below is the Hard value in the
        // difficulty theory.
        var s = new Play_Scene(1).Start();
        GameObject boss = s.Boss, colider = boss.transform.GetChild(0).gameObject;
        Vector3 start = s.Player.transform.position, boss_start = boss.transform.position;

        // Right on the axis: along the path toward tile 7, attacking as it goes
        Input.Set_Axis("Horizontal", 1f);
        Host.Run(0.5f);
        Vector3 to7 = Find("Our_ObjPath_7").transform.position;
        // Only checks that the player got at least 0.1 units (0.01 squared) closer to tile 7. It
        // does not check the player reached the tile.
        Assert.True((s.Player.transform.position - to7).sqrMagnitude < (start - to7).sqrMagnitude - 0.01f);
        GameObject attack = Find("AttackSpirit_0(Clone)");
        // The attack is spawned by the running attack table. The test reads its damage rather than
        // fixing it, since the table may add bonuses.
        int damage = attack.GetComponent<Player_AttackPrefab_Script>().Attack_Damage;
        Assert.True(damage >= 10);

        // The boss's trigger: its health falls by the damage through its defence (100 on Hard: half)
        Host.Send(attack, "OnTriggerEnter", Col(colider));
        Host.Frame();
        // Integer halving through defence 100. For example, damage 15 gives 7, so the boss shows
        // 993.
        int left = 1000 - damage / 2;
        Assert.Equal(left, s.Boss_Hp.Health_CurrentVal);
        Assert.Equal(left.ToString(), s.Boss_Health_Text.text);
        Assert.Equal((damage / 2).ToString(), Find("Boss_Damage_Text(Clone)").GetComponent<Text>().text);
        // Unity's overloaded == reports a destroyed object as null, so this proves the attack was
        // removed after the hit.
        Assert.True(attack == null);
        Assert.Equal(1, PlayEtc_Pot_Com_Ski_Script.Combo_Number);

        // Standing still: the barrier is up; the boss's touch takes a tenth of the health a tick
        Input.Set_Axis("Horizontal", 0f);
        Host.Run(1f);
        Assert.True(s.Player_Hp.Barrier_Obj.activeSelf);
        // Contact is held for 0.2 s between enter and exit. The loss is read only after the exit
        // and another 0.5 s, so no further ticks can land.
        Host.Send(s.Player_Colider, "OnTriggerEnter", Col(colider));
        Host.Run(0.2f);
        Host.Send(s.Player_Colider, "OnTriggerExit", Col(colider));
        Host.Run(0.5f);
        // 250 − 200 = 50, which is two tenths (2 × 25) of the 250 maximum taken while in contact.
        Assert.Equal(200, s.Player_Hp.Health_CurrentVal);
        Assert.Equal("200/250", s.Player_Hp.Health_Text.text);
        // Lowering the barrier below its full 160 lets one second of standing still show the
        // regrowth, 100 to 101.
        s.Player_Hp.Barrier_CurrentVal = 100;
        Host.Run(1f);
        Assert.Equal(101, s.Player_Hp.Barrier_CurrentVal);

        // The boss wanders its path
        Host.Run(6f);
        Assert.NotEqual(boss_start, boss.transform.position);

        // At 0 health the boss ends the game as a victory
        s.Boss_Hp.Health_CurrentVal = 0;
        Host.Frame();
        Assert.True(s.PlayManager.Game_Victory);
        Assert.True(s.PlayManager.Player_Ani.GetBool("Player_Victory"));
        Assert.False(boss.GetComponent<Entire_Enemy_Move>().enabled);
        Assert.False(s.Boss_Skill.enabled);
        Assert.False(s.Player_Move.enabled);
        // The win is recorded in PlayerPrefs under the fight key for stage index 0 (stage 1).
        Assert.Equal(1, PlayerPrefs.GetInt("KillTheBoss_Fight_0"));
        // The reward panel appears only after about 3 s; checking at 3.1 s leaves a small margin.
        Host.Run(3.1f);
        Assert.True(s.PlayManager.Game_RewardObj.activeSelf);
        No_Errors();
    }

    [Fact]
    public void Combat_instinct_follows_the_boss_health_alone()
    {
        // A 50 percent bonus setting, read when the scene starts, so it must be set before the
        // Play_Scene is built.
        PlayerPrefs.SetInt("Combat Instinct Value", 50);
        var s = new Play_Scene(10);
        s.Support.Etc_Prefab_Array[6] = Bridge_Prefab();
        s.Start();
        var bridge = Find("Etc_Obj_1").transform.GetChild(0).GetComponent<Enemy_Hpbar_Script>();

        // The bridge also carries an Enemy_Hpbar_Script. Halving its health and asserting no bonus
        // shows the bonus ignores other enemy health bars.
        bridge.Health_CurrentVal = 1; // the bridge at half, the boss whole: no bonus
        Host.Frame();
        // Combat_Instinct_AddDamge is static, so its value is shared by every Enemy_Hpbar_Script
        // in the scene. It is read here after one frame.
        Assert.Equal(0, Enemy_Hpbar_Script.Combat_Instinct_AddDamge);
        Assert.False(s.Player_Hp.Passive_4_CombatInstinct.activeSelf);

        // The bridge is restored to full first, so only the boss's drop to 500 of 1000 can cause
        // the 5.
        bridge.Health_CurrentVal = 2; // the boss at half: the bonus, a half of the sword's 10
        s.Boss_Hp.Health_CurrentVal = 500;
        Host.Run(0.1f);
        Assert.Equal(5, Enemy_Hpbar_Script.Combat_Instinct_AddDamge);
        Assert.True(s.Player_Hp.Passive_4_CombatInstinct.activeSelf);
        No_Errors();
    }

    [Fact]
    public void Boss_skills()
    {
        var s = new Play_Scene(1);
        // Every boss skill is made a player-targeted slow of value 2 that spawns a Slow_Effect.
        // Whichever skill the table picks then behaves the same, and the later assertions do not
        // depend on the pick.
        foreach (GameObject p in s.Boss_Skill_Prefab.Skill_Prefab)
        {
            var k = p.GetComponent<Boss_SkillPrefab_Script>();
            k.SKill_ImpactType = _Skill_ImpactLink.Slow;
            k.Skill_TargetType = _Skill_Target.Player;
            k.Skill_Impact_Value = 2f;
            k.Create_Prefab = Play_Scene.Effect_Prefab("Slow_Effect");
        }
        s.Start();
        Animator ani = s.Boss_Skill.Boss_Ani;

        // After 5 s the table picks a skill, waits, then fires from Skill_Prefab
        Host.Run(4.9f);
        // Skill_Random 0 means nothing is picked yet. Up to 4.9 s no pick has been made, and
        // Run_Until then allows 0.5 s more, so the pick falls between 4.9 and 5.4 s.
        Assert.Equal(0, s.Boss_Skill.Skill_Random);
        Run_Until(() => s.Boss_Skill.Skill_Random != 0, 0.5f);
        int first = s.Boss_Skill.Skill_Random;
        // The animator bool for the picked skill turns on before the projectile exists. The shot
        // follows within 3 s.
        Assert.True(ani.GetBool("Boss_Skill_" + first));
        GameObject shot = null;
        Run_Until(() => (shot = First_Shot(1, 0, 1, 2)) != null, 3f);
        Host.Frame();

        // A hit on the standing player: the barrier takes it, the slow applies and its effect follows, then ends
        Host.Send(shot, "OnTriggerEnter", Col(s.Player_Colider));
        // The standing player's barrier starts at 160, and a projectile hits for 90-120, so the
        // barrier ends between 40 and 70 while health stays at 250.
        Assert.InRange(s.Player_Hp.Barrier_CurrentVal, 160 - 120, 160 - 90);
        Assert.Equal(250, s.Player_Hp.Health_CurrentVal);
        // A slow value of 2 gives 0.2 as the movement factor. After the 2.1 s run it returns to 1,
        // and the effect object is gone.
        Assert.Equal(0.2f, s.Player_Move.TrapMove_Speed);
        Host.Frame();
        Assert.True(shot == null);
        Assert.Equal("Defend", Find("Player_Barrier_Text(Clone)").GetComponent<Text>().text);
        GameObject effect = Find("Slow_Effect(Clone)");
        // Moving the player and running one frame shows the slow effect is re-placed at the
        // collider each frame, not left where it spawned.
        s.Player.transform.position += new Vector3(0.5f, 0f, 0f);
        Host.Frame();
        Assert.Equal(s.Player_Colider.transform.position, effect.transform.position);
        Host.Run(2.1f);
        Assert.True(effect == null);
        Assert.Equal(1f, s.Player_Move.TrapMove_Speed);

        // On the move the barrier is down: the health takes it, through the armour's defence
        Input.Set_Axis("Horizontal", 1f);
        Run_Until(() => (shot = First_Shot(1, 0, 1, 2)) != null, 15f);
        Host.Frame();
        Host.Send(shot, "OnTriggerEnter", Col(s.Player_Colider));
        // The hit is divided by 1.03 and cut to an integer: 90 / 1.03 = 87.4 and 120 / 1.03 =
        // 116.5. Health therefore ends between 250 − 116 = 134 and 250 − 87 = 163.
        Assert.InRange(s.Player_Hp.Health_CurrentVal, 250 - (int)(120 / 1.03f), 250 - (int)(90 / 1.03f));

        // And the loop goes on: another pick
        Run_Until(() => s.Boss_Skill.Skill_Random == 0, 5f);
        Run_Until(() => s.Boss_Skill.Skill_Random != 0, 10f);
        No_Errors();
    }

    [Fact]
    public void Boss_tile_skill_lands_on_a_tile_of_the_path()
    {
        var s = new Play_Scene(1);
        // Prefab index 2 becomes a guided shot that ends at a transform point and spawns
        // Tile_Blast there.
        var k = s.Boss_Skill_Prefab.Skill_Prefab[2].GetComponent<Boss_SkillPrefab_Script>();
        k.Skill_DestroyType = _Skill_Destory.Trans_Point;
        k.Skill_MoveType = _Skill_Move.Guided_Trans;
        k.Skill_Guided_Value = 50f;
        k.Create_Prefab = Host.Prefab("Tile_Blast");
        s.Start();

        // Up to 60 s of frames may pass before skill 3 is picked. The fixed Random seed makes the
        // wait the same on every run.
        Run_Until(() => s.Boss_Skill.Skill_Random == 3, 60f);
        GameObject shot = null;
        Run_Until(() => (shot = First_Shot(1, 2)) != null, 3f);
        Transform tile = shot.GetComponent<Boss_SkillPrefab_Script>().Target_Trans;
        Assert.StartsWith("Our_ObjPath_", tile.name);
        Vector3 at = tile.position;
        GameObject blast = null;
        Run_Until(() => (blast = Find("Tile_Blast(Clone)")) != null, 10f);
        // A squared distance under 1E-4 means the blast landed within 0.01 units of the target
        // tile's position.
        Assert.True((blast.transform.position - at).sqrMagnitude < 1E-4f);
        No_Errors();
    }

    [Fact]
    public void Boss_laser_aims_from_the_eyes()
    {
        var s = new Play_Scene(12);
        s.Support.Etc_Prefab_Array[6] = Bridge_Prefab();
        Transform sprite = s.Boss_Prefab.transform.GetChild(0).GetChild(0);
        // The eyes are added under the boss prefab's first grandchild, which is the parent the
        // assertion at 325 expects.
        Host.Prefab("Boss_RightEye", sprite).transform.localPosition = new Vector3(0.3f, 0.5f, 0f);
        Host.Prefab("Boss_LeftEye", sprite).transform.localPosition = new Vector3(-0.3f, 0.5f, 0f);
        // Boss 12's skill 1 is replaced by a Skull with a Boss_Colider child that has an
        // Entire_AutoLook. The laser test does not depend on what that skill does.
        GameObject skull = s.Boss_Skill_Prefab.Skill_Prefab[1] = Host.Prefab("Skull"); // its skill 1 raises a skull
        Host.Prefab("Boss_Colider", skull.transform).AddComponent<Entire_AutoLook>();
        GameObject laser = s.Boss_Skill_Prefab.Skill_Prefab[3];
        laser.AddComponent<LineRenderer>();
        laser.AddComponent<Laser_Line>().LineRenderer = laser.GetComponent<LineRenderer>();
        s.Start();

        Run_Until(() => s.Boss_Skill.Skill_Random == 3, 60f);
        GameObject end = null;
        Run_Until(() => (end = Find("Boss_12_Skill_3(Clone)")) != null, 3f);
        // The laser's end marker lands on path tile 2.
        Assert.Equal(s.Path.Move_Tile_Num[2].transform.position, end.transform.position);
        Transform eye = end.GetComponent<Laser_Line>().Target_Tran;
        Assert.Equal("Boss_RightEye", eye.name);
        Assert.Same(s.Boss.transform.GetChild(0).GetChild(0), eye.parent);

        // 1.5 s on, a beam from the eye toward the laser's end
        GameObject beam = null;
        Run_Until(() => (beam = Find("Boss_12_Skill_4(Clone)")) != null, 2f);
        Vector3 dir = (end.transform.position - beam.transform.position).normalized;
        // The beam's local down axis must point at the laser's end. A squared error under 1E-3
        // allows about 0.03 between the unit vectors.
        Assert.True((beam.transform.rotation * Vector3.down - dir).sqrMagnitude < 1E-3f);
        No_Errors();
    }

    static Stage_Feature_Script Feature(_Stag_Feature kind, string trap = "")
    {
        // A feature object that is inactive until activated, with a trigger sphere. Trap_Prefab is
        // set to the object itself, so any copy the feature makes is a copy of this same object.
        GameObject go = Play_Scene.Obj("Feature_" + kind, null, typeof(Stage_Feature_Script), typeof(SpriteRenderer), typeof(SphereCollider));
        var f = go.GetComponent<Stage_Feature_Script>();
        f.Enum_Stage_Feature = kind;
        f.Trap_Name = trap;
        f.Trap_Prefab = go;
        return f;
    }

    [Fact]
    public void Stage_hazards()
    {
        var s = new Play_Scene(10);
        s.Support.Etc_Prefab_Array[6] = Bridge_Prefab();
        s.Start();
        // The table is switched off so no boss projectile can change the health or speed figures
        // checked below.
        s.Boss_Skill.enabled = false; // the boss's own skills are tested on their own
        Collider player = Col(s.Player), colider = Col(s.Player_Colider);

        // Slow ground: slower while on it, back to 1 when off; thorns: 5 off the health
        Stage_Feature_Script slow = Feature(_Stag_Feature.Slow), thorn = Feature(_Stag_Feature.Thorn);
        // For a Slow feature, Stage_Index is taken straight as the speed factor while the player
        // stays on it.
        slow.Stage_Index = 0.6f;
        slow.gameObject.Activate(); thorn.gameObject.Activate();
        Host.Send(slow.gameObject, "OnTriggerStay", player);
        Assert.Equal(0.6f, s.Player_Move.TrapMove_Speed);
        Host.Send(slow.gameObject, "OnTriggerExit", player);
        Assert.Equal(1f, s.Player_Move.TrapMove_Speed);
        Host.Send(thorn.gameObject, "OnTriggerEnter", colider);
        // The thorns take 5: 250 → 245.
        Assert.Equal(245, s.Player_Hp.Health_CurrentVal);

        // The bridge breaks after the player has crossed it twice: the path is cut at tiles 4-6
        GameObject bridge = Find("Etc_Obj_1").transform.GetChild(0).gameObject;
        // The first exit leaves tile 4 still linked forward. The bridge breaks only on the second
        // exit, when its health of 2 has run out.
        Host.Send(bridge, "OnTriggerExit", colider);
        Host.Frame();
        Assert.NotNull(s.Path.Move_Tile_Num[4].GetComponent<WayPoint_Serve_Script>().Path_Advance);
        Host.Send(bridge, "OnTriggerExit", colider);
        Host.Frame();
        Assert.True(bridge == null);
        Assert.NotNull(Find("Bridge_Break(Clone)"));
        // After the break both ends of the gap are unlinked: tile 4 has no Path_Advance and tile 6
        // has no Path_Backward.
        Assert.Null(s.Path.Move_Tile_Num[4].GetComponent<WayPoint_Serve_Script>().Path_Advance);
        Assert.Null(s.Path.Move_Tile_Num[6].GetComponent<WayPoint_Serve_Script>().Path_Backward);

        // Day and night every 20 s: the creating one starts its skill table at dawn and stops it at night
        Stage_Feature_Script day = Feature(_Stag_Feature.DayNight, "DayNight_Create");
        var table = day.gameObject.AddComponent<Boss_SkillTable_Script>();
        // The table starts disabled; the night cycle is what switches it on at dawn.
        table.Enum_Boss = _Boss.Boss_1; table.Enum_Unit = _Unit.Etc_Ene; table.enabled = false;
        table.Boss_Ani = day.gameObject.AddComponent<Animator>();
        table.Skill_Prefab = s.Boss_Skill_Prefab.Skill_Prefab;
        // A stage feature table is wired by hand the way Start wires the boss's own: same skill
        // prefabs, the scene's path, and no voice clips.
        table.Boss_Colider = day.gameObject; table.Map_Tile = s.Path; table.Boss_Voice_Sound = new AudioClip[0];
        day.gameObject.Activate();
        SpriteRenderer sky = day.GetComponent<SpriteRenderer>();
        // The first dawn comes at 20 s. The sky's alpha then fades in over about 2 s, and 20 s
        // later night disables the table and fades the sky out again.
        Host.Run(20.1f);
        Assert.True(table.enabled);
        Host.Run(2f);
        Assert.True(sky.color.a > 0.95f);
        Host.Run(20f);
        Assert.False(table.enabled);
        Host.Run(2f);
        Assert.True(sky.color.a < 0.05f);
        No_Errors();
    }

    [Fact]
    public void Moving_platform_and_stage_object()
    {
        var s = new Play_Scene(10);
        s.Support.Etc_Prefab_Array[6] = Bridge_Prefab();
        s.Start();
        GameObject our4 = Find("Our_ObjPath_4"), our5 = Find("Our_ObjPath_5");

        // A platform that shuttles between two tiles, carries the player and links itself into the path
        GameObject a = Play_Scene.Obj("Rail_A", null, typeof(WayPoint_Etc_Script), typeof(SphereCollider)).Activate();
        GameObject b = Play_Scene.Obj("Rail_B", null, typeof(WayPoint_Etc_Script), typeof(SphereCollider)).Activate();
        a.transform.position = our4.transform.position + new Vector3(0f, 1f, 0f);
        b.transform.position = our5.transform.position + new Vector3(0f, 1f, 0f);
        a.GetComponent<WayPoint_Etc_Script>().Path_Advance = b;
        GameObject p = Play_Scene.Obj("Platform", null, typeof(Entire_Etc_Move), typeof(SphereCollider));
        p.tag = "Etc_Line";
        var m = p.GetComponent<Entire_Etc_Move>();
        // Speed 1, and a drive time of 2 s between direction changes.
        m.StageBoss_Speed = 1f; m.StageBoss_DriTime = 2f;
        m.Advance_Path = "Our_ObjPath_4"; m.Advance_Path2 = "Rail_A";
        p.transform.position = a.transform.position;
        p.Activate();
        // Both directions are sent by hand. The rail passes its Path_Advance (b) to the platform,
        // and the platform links itself in as tile 4's Path_Advance.
        Host.Send(a, "OnTriggerEnter", Col(p));
        Assert.Same(b, m.Path_Advance);
        Host.Send(p, "OnTriggerEnter", Col(a));
        Assert.Same(p, our4.GetComponent<WayPoint_Serve_Script>().Path_Advance);
        Host.Run(1.5f);
        // Direction is 1 at 1.5 s and −1 at 3.5 s, so it flipped once the 2 s drive time ran out.
        Assert.Equal(1, m.Direction_Random);
        Host.Run(2f);
        Assert.Equal(-1, m.Direction_Random);
        Host.Run(0.5f);
        // After 0.5 s heading back, the platform is 0.6-0.8 units from rail A (squared 0.36-0.64),
        // and nearer to B than A is.
        Assert.InRange((p.transform.position - a.transform.position).sqrMagnitude, 0.36f, 0.64f);
        Assert.True((p.transform.position - b.transform.position).sqrMagnitude < (a.transform.position - b.transform.position).sqrMagnitude);
        Host.Send(p, "OnTriggerStay", Col(s.Player));
        // While the player stays on the platform, its position is copied onto the player each stay
        // message.
        Assert.Equal(p.transform.position, s.Player.transform.position);
        // Leaving rail A removes the platform from tile 4's forward link again.
        Host.Send(p, "OnTriggerExit", Col(a));
        Assert.Null(our4.GetComponent<WayPoint_Serve_Script>().Path_Advance);

        // A stage object with its health bar loses health to boss projectiles and breaks
        GameObject box = Play_Scene.Obj("Stage_Object", null, typeof(Etc_Hpbar_Script), typeof(SphereCollider));
        box.tag = "Etc_Tag";
        var hp = box.GetComponent<Etc_Hpbar_Script>();
        hp.Canvas_Parent_Obj = s.Canvas_Parent; hp.HpBar_Prefab = Play_Scene.Bar_Prefab("Box_Bar");
        hp.Damage_Text_Prefab = Play_Scene.Text_Prefab("Box_Text"); hp.Health_MaxVal = 150f;
        box.Activate();
        Host.Frame();
        // Two hits of 90-120 against 150: the first leaves 30-60, and the second takes the box
        // below zero, so it is destroyed.
        for (int i = 0; i < 2; i++)
        {
            // A copy of boss skill 0 is spawned, and one frame runs its setup before the trigger
            // is sent.
            GameObject shot = Object.Instantiate(s.Boss_Skill_Prefab.Skill_Prefab[0], new Vector3(0f, 3f, 0f), Quaternion.identity);
            Host.Frame();
            Host.Send(shot, "OnTriggerEnter", Col(box));
            Host.Frame();
            Assert.True(shot == null);
            if (i == 0) Assert.InRange(hp.Health_CurrentVal, 150 - 120, 150 - 90);
        }
        Assert.True(box == null);
        No_Errors();
    }

    [Fact]
    public void Smog_cave_and_railway()
    {
        // Smog (as stage 16's prefab 8, at the centre): one of its three clouds from the left edge every 5 s, drifting right
        var s = new Play_Scene(16);
        GameObject smog = Host.Prefab("Smog");
        var f = smog.AddComponent<Stage_Feature_Script>();
        f.Enum_Stage_Feature = _Stag_Feature.Smog;
        f.Map_Create_Prefab = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            f.Map_Create_Prefab[i] = Play_Scene.Skill_Prefab("Smog_" + i);
            f.Map_Create_Prefab[i].GetComponent<Boss_SkillPrefab_Script>().DeadLimit = new Vector2(9f, 5f);
        }
        s.Support.Etc_Prefab_Array[8] = smog;
        s.Start();
        s.Boss_Skill.enabled = false;
        System.Func<GameObject> cloud = () => Find("Smog_0(Clone)") ?? Find("Smog_1(Clone)") ?? Find("Smog_2(Clone)");
        GameObject first = cloud();
        Vector3 at = first.transform.position;
        float speed = first.GetComponent<Boss_SkillPrefab_Script>().Skill_Speed;
        // Clouds start at x = −8 and z = −0.5, at a random height that the next assertion bounds.
        Assert.Equal(new Vector3(-8f, at.y, -0.5f), at);
        Assert.InRange(at.y, -3.6f, 3.7f);
        Assert.InRange(speed, 0.3f, 0.6f);
        Assert.Equal(90f, first.transform.rotation.eulerAngles.z, 3);
        // Renaming the first cloud hides it from cloud(), so the next lookup finds only a newer
        // cloud.
        first.name = "Cloud_1";
        Host.Run(4.8f);
        Assert.Null(cloud());
        // Over the 4.8 s run the cloud moved right by between 4.7 and 4.9 times its speed, with
        // its height unchanged.
        Assert.InRange(first.transform.position.x - at.x, speed * 4.7f, speed * 4.9f);
        Assert.Equal(at.y, first.transform.position.y, 3);
        Run_Until(() => cloud() != null, 0.5f);
        // The second cloud appears between 5 and 5.1 s after the scene loaded.
        Assert.InRange(Time.timeSinceLevelLoad, 5f, 5.1f);
        No_Errors();

        // Cave (as stage 22's prefab 12, four of them): a hit by a weapon or a boss projectile puts its light out and darkens all;
        // the light comes back 0.02 a tenth of a second while the dark fades 4 of 255 a step
        Host.Reset();
        s = new Play_Scene(22);
        GameObject cave = Host.Prefab("Cave");
        cave.AddComponent<SphereCollider>();
        f = cave.AddComponent<Stage_Feature_Script>();
        f.Enum_Stage_Feature = _Stag_Feature.Cave;
        f.Map_Create_Prefab = new[] { Host.Prefab("Light", cave.transform), Host.Prefab("Dark", cave.transform) };
        f.Map_Create_Prefab[1].AddComponent<SpriteRenderer>();
        s.Support.Etc_Prefab_Array[12] = cave;
        s.Start();
        s.Boss_Skill.enabled = false;
        Transform cave_obj = Find("Etc_Obj_1").transform.GetChild(0), light = cave_obj.GetChild(0);
        SpriteRenderer dark = cave_obj.GetChild(1).GetComponent<SpriteRenderer>();
        Assert.Equal(new Vector3(1f, 1f, 1f), light.localScale);
        Assert.Equal(0f, dark.color.a);
        Host.Send(cave_obj.gameObject, "OnTriggerEnter", Col(s.Player_Colider)); // the player's body: nothing
        Assert.Equal(1f, light.localScale.x);
        GameObject shot = Object.Instantiate(s.Boss_Skill_Prefab.Skill_Prefab[0], new Vector3(0f, 3f, 0f), Quaternion.identity);
        shot.tag = "Enemy_Common_Offset";
        Host.Send(cave_obj.gameObject, "OnTriggerEnter", Col(shot));
        // The hit flattens the light's x and y scale to 0 and sets the dark sprite fully opaque.
        Assert.Equal(new Vector3(0f, 0f, 1f), light.localScale);
        Assert.Equal(1f, dark.color.a);
        Host.Run(1f);
        // The light's regrown scale divided by 0.02 gives the number of regrowth steps taken in
        // one second.
        int steps = (int)System.Math.Round(light.localScale.x / 0.02f);
        Assert.InRange(steps, 7, 10);
        // Each step also takes 4 off the dark's 255. For example, 10 steps give 215 / 255 ≈ 0.843.
        Assert.Equal((255 - 4 * steps) / 255f, dark.color.a, 4);
        Host.Run(6f);
        Assert.Equal(new Vector3(1f, 1f, 1f), light.localScale);
        Assert.True(dark.color.a < 0.25f);
        No_Errors();

        // Railway (stage 25): every 10 s from 5 s a car leaves the rail's first tile (20) down the line, its own
        // wandering cancelled; it faces the tile it heads for and is gone at the line's end (tile 27)
        Host.Reset();
        s = new Play_Scene(25);
        GameObject car = Host.Prefab("Rail_Car");
        car.tag = "Enemy_Line";
        car.AddComponent<SphereCollider>();
        // Drive time 2 s for the car's own wandering. The railway is expected to override it.
        car.AddComponent<Entire_Enemy_Move>().StageBoss_DriTime = 2f;
        f = car.AddComponent<Stage_Feature_Script>();
        f.Enum_Stage_Feature = _Stag_Feature.Railway;
        f.Trap_Name = "Rail_Wheel";
        Host.Prefab("Wheel", car.transform).AddComponent<Entire_AutoLook>().Enum_Unit = _Unit.Monster;
        GameObject rail = Host.Prefab("Railway");
        f = rail.AddComponent<Stage_Feature_Script>();
        f.Enum_Stage_Feature = _Stag_Feature.Railway;
        f.Trap_Prefab = car;
        // Stage 25's rail goes in slot 13; its Trap_Prefab is the car it launches.
        s.Support.Etc_Prefab_Array[13] = rail;
        s.Start();
        s.Boss_Skill.enabled = false;
        GameObject[] tiles = s.Path.Move_Tile_Num;
        Run_Until(() => (car = Find("Rail_Car(Clone)")) != null, 5.1f);
        Assert.InRange(Time.timeSinceLevelLoad, 5f, 5.1f);
        // The first car leaves tile 20 between 5 and 5.1 s after load.
        Assert.Equal(tiles[20].transform.position, car.transform.position);
        var move = car.GetComponent<Entire_Enemy_Move>();
        speed = move.Random_Speed;
        Assert.InRange(speed, 0.5f, 1.8f);
        Assert.Equal(-1, move.Direction_Random);
        // Entering tile 20 sends the car on toward tile 21.
        Host.Send(tiles[20], "OnTriggerEnter", Col(car));
        float gap = Mathf.Sqrt((tiles[21].transform.position - car.transform.position).sqrMagnitude);
        Host.Run(0.3f);
        Assert.Same(tiles[21].transform, car.transform.GetChild(0).GetComponent<Entire_AutoLook>().Target_Pos);
        // The distance to tile 21 shrinks by speed × 0.3 in 0.3 s. For example, speed 1 closes 0.3
        // units.
        Assert.Equal(gap - speed * 0.3f, Mathf.Sqrt((tiles[21].transform.position - car.transform.position).sqrMagnitude), 3);
        Host.Run(1.5f);
        Assert.Equal(-1, move.Direction_Random);
        // 1.8 s in, direction and speed are still as set at launch.
        Assert.Equal(speed, move.Random_Speed);
        // Tile 27 ends the line: entering it destroys the car by the next frame.
        Host.Send(tiles[27], "OnTriggerEnter", Col(car));
        Host.Frame();
        Assert.True(car == null);
        Run_Until(() => Find("Rail_Car(Clone)") != null, 10f);
        // The next car comes 10 s after the first, between 15 and 15.1 s.
        Assert.InRange(Time.timeSinceLevelLoad, 15f, 15.1f);
        No_Errors();
    }

    /// <summary>A player attack of the given damage, started, at the boss.</summary>
    static GameObject Attack_At(Play_Scene s, int damage, bool big = false)
    {
        // Spawned below the boss. The frame lets its setup run before the damage is overwritten.
        GameObject a = Object.Instantiate(s.Player_Attack.AttackSpirit_Prfefab[0], new Vector3(0f, -3f, 0f), Quaternion.identity);
        // The damage is set after spawning, so any bonus the scene applies at spawn is replaced by
        // this exact value.
        a.GetComponent<Player_AttackPrefab_Script>().Attack_Damage = damage;
        a.GetComponent<Player_AttackPrefab_Script>().Big_Text = big;
        Host.Frame();
        Host.Send(a, "OnTriggerEnter", Col(s.Boss.transform.GetChild(0).gameObject));
        return a;
    }

    [Theory]
    [InlineData("Easy", "40", 71, 50)]
    [InlineData("Normal", "70", 58, 80)]
    [InlineData("Hard", "100", 50, 100)]
    public void Damage_and_defence_follow_the_difficulty(string level, string defence, int taken, int skill_damage)
    {
        // The defence shown depends on the level: Easy 40, Normal 70, Hard 100.
        var s = new Play_Scene(1, level).Start();
        Assert.Equal(defence, s.Boss_Defense_Text.text);
        Attack_At(s, 100);
        // The expected losses fit 100 / (1 + defence / 100) cut to an integer: 100 / 1.4 = 71, 100
        // / 1.7 = 58 and 100 / 2 = 50.
        Assert.Equal(1000 - taken, s.Boss_Hp.Health_CurrentVal);
        GameObject shot = Object.Instantiate(s.Boss_Skill_Prefab.Skill_Prefab[0], new Vector3(0f, 3f, 0f), Quaternion.identity);
        Host.Frame();
        // Skill 0's damage also depends on the level: 50, 80 or 100.
        Assert.Equal(skill_damage, shot.GetComponent<Boss_SkillPrefab_Script>().Skill_Damage);
        No_Errors();
    }

    [Fact]
    public void Crits_and_dodges()
    {
        PlayerPrefs.SetInt("Raid Value", 10001);   // every attack a critical
        PlayerPrefs.SetInt("Deadly Value", 200);   // at twice the damage
        PlayerPrefs.SetInt("Chance rabbit Value", 10001); // every projectile dodged
        var s = new Play_Scene(1).Start();
        Input.Set_Axis("Horizontal", 1f);
        GameObject attack = null;
        Run_Until(() => (attack = Find("AttackSpirit_0(Clone)")) != null, 1f);
        // The sword's 10 doubled by the 200 setting gives 20.
        Assert.Equal(2 * 10, attack.GetComponent<Player_AttackPrefab_Script>().Attack_Damage);
        Input.Set_Axis("Horizontal", 0f);
        Attack_At(s, 40, true);
        // The fixed 40 goes through the defence of 100 as 20, so 1000 − 20 = 980.
        Assert.Equal(980, s.Boss_Hp.Health_CurrentVal);
        Assert.Contains("CRITICAL", Find("Boss_Big_Text(Clone)").GetComponent<Text>().text);

        GameObject shot = Object.Instantiate(s.Boss_Skill_Prefab.Skill_Prefab[0], new Vector3(0f, 3f, 0f), Quaternion.identity);
        Host.Frame();
        Host.Send(shot, "OnTriggerEnter", Col(s.Player_Colider));
        // The dodge leaves both values untouched: health 250, barrier 160.
        Assert.Equal(new[] { 250, 160 }, new[] { s.Player_Hp.Health_CurrentVal, s.Player_Hp.Barrier_CurrentVal });
        Assert.Equal("Miss", Find("Player_Miss_Text(Clone)").GetComponent<Text>().text);
        No_Errors();
    }

    [Fact]
    public void Death_stops_the_fight_and_time_out_loses()
    {
        var s = new Play_Scene(1).Start();
        // Health set directly to 0; the next frame runs the death handling.
        s.Player_Hp.Health_CurrentVal = 0;
        Host.Frame();
        Assert.True(s.PlayManager.Player_Ani.GetBool("Player_Death"));
        Assert.False(s.Player_Move.enabled);
        Assert.False(s.Boss_Skill.enabled);
        Assert.False(s.Player_Colider.GetComponent<CapsuleCollider>().enabled);
        Host.Run(1.1f);
        Assert.True(s.PlayManager.Restart_Popup_Obj.activeSelf);
        // Dying opens the restart popup but does not set Game_Lose. That flag is for running out
        // of time.
        Assert.False(s.PlayManager.Game_Lose);

        Host.Reset();
        var t = new Play_Scene(1).Start();
        // With 1 left, the tick at about 2.3 s brings the clock to 0 and the game is lost.
        t.PlayManager.PlayTime_Val = 1;
        Host.Run(2.5f);
        Assert.Equal("0", t.PlayManager.PlayTime_Text.text);
        Assert.True(t.PlayManager.Game_Lose);
        Assert.False(t.PlayManager.Game_Victory);
        Assert.False(t.Player_Move.enabled);
    }
}
