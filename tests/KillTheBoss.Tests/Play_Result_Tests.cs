// Play scene, jobs J38-J41: potion and skills, revive and pause, result and rewards, tutorial and talk bubbles.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Play_Result_Tests : Game_Test
{
    public Play_Result_Tests()
    {
        Main_UnityAds.Goblin_Buff = false;
        Profile_Panel.ItemSet_Bool = false;
        PlayManager.Stage_Level = "Easy";
    }

    /// <summary>The Inspector fields a test leaves unset: a child of that name for a Text, Image or Animator, an inactive
    /// child with an Image and an Animator for a GameObject, placeholders in the sprite arrays, texts in a Text array.</summary>
    static void Wire(MonoBehaviour mb)
    {
        foreach (FieldInfo f in mb.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            Type t = f.FieldType;
            if (f.IsDefined(typeof(HideInInspector))) continue;
            object v = f.GetValue(mb);
            if (v is Sprite[] sprites)
                for (int i = 0; i < sprites.Length; i++) sprites[i] = Resources.Load<Sprite>(f.Name + i);
            else if (v is Text[] texts)
                for (int i = 0; i < texts.Length; i++) texts[i] = Add<Text>(f.Name + i, mb.transform);
            else if (v is GameObject[] objects)
                for (int i = 0; i < objects.Length; i++) objects[i] = Make(f.Name + i, mb.transform, typeof(SpriteRenderer));
            else if (v == null && (t == typeof(Text) || t == typeof(Image) || t == typeof(Animator) || t == typeof(AudioSource) || t == typeof(SpriteRenderer)))
            {
                GameObject go = Make(f.Name, mb.transform, typeof(RectTransform));
                f.SetValue(mb, go.AddComponent(t));
                go.SetActive(true);
            }
            else if (v == null && t == typeof(GameObject))
                f.SetValue(mb, Make(f.Name, mb.transform, typeof(RectTransform), typeof(Image), typeof(Animator), typeof(SpriteRenderer)));
        }
    }

    /// <summary>The result window (PlayManager.Game_RewardObj, inactive): PlayReward with its boxes, popups and three cards.</summary>
    static PlayReward Make_Reward(PlayManager pm, Enemy_Hpbar_Script boss, Player_Hpbar_Script player, PlayEtc_Pot_Com_Ski_Script etc, int stage)
    {
        GameObject go = Make("Game_Reward", null, typeof(AudioSource), typeof(PlayReward), typeof(Item_Create));
        PlayReward r = go.GetComponent<PlayReward>();
        r.PlayManager = pm; r.Enemy_Total_Damage = boss; r.Player_Hpbar_Script = player; r.PlayEtc_Pot_Com_Ski_Script = etc;
        r.Stage_Number = stage;
        r.Item_Create = go.GetComponent<Item_Create>();
        Wire(r);
        r.Result_Box.SetActive(true);
        r.OneMore_Dia.SetActive(true);
        Make("Yes_Button", r.YesNo_Popup.transform, typeof(Button)).Activate();
        r.allSlots_Base = new System.Collections.Generic.List<GameObject>();
        for (int i = 0; i < 3; i++)
        {
            GameObject card = Make("Card_" + i, r.Reward_Box.transform, typeof(Image), typeof(Button), typeof(Animator), typeof(Reward_Slot)).Activate();
            Add<Image>("ItemImage", card.transform);
            Add<Text>("ItemValue", card.transform);
            r.allSlots_Base.Add(card);
        }
        foreach (string type in new[] { "1_Sword", "2_Shield", "3_Armor", "4_Materials" })
            for (int n = 0; n < 36; n++)
            {
                GameObject item = Host.Prefab(type.Substring(2) + "-" + (WeaponName)n);
                Item it = item.AddComponent<Item>();
                it.Type = (WeaponType)Enum.Parse(typeof(WeaponType), type.Substring(2));
                it.Name = (WeaponName)n;
                it.spriteNeutral = Resources.Load<Sprite>(item.name);
                Host.Register_Prefab("Play_Resources/Item_Prefab/" + type + "_Item/" + item.name, item);
            }
        return r;
    }

    /// <summary>The PlayManager object with its Talk_Box_Script (inactive), the camera, the canvas and the door.</summary>
    static PlayManager Make_Manager(_Stage stage)
    {
        GameObject cam = Make("Main Camera", null, typeof(Camera));
        cam.tag = "MainCamera";
        cam.Activate();
        Make("Canvas_Parent", null, typeof(RectTransform)).Activate();
        GameObject go = Make("PlayManager", null, typeof(AudioSource), typeof(PlayManager), typeof(Talk_Box_Script));
        PlayManager pm = go.GetComponent<PlayManager>();
        pm.Enum_Stage = stage;
        pm.PlayTime_Val = 150;
        pm.Door_Script = Make_Door();
        pm.Restart_Button = Make("Restart_Button", go.transform, typeof(Button)).Activate();
        Talk_Box_Script talk = go.GetComponent<Talk_Box_Script>();
        talk.Enum_Stage = stage;
        talk.Talk_Prefab = Host.Prefab("Talk_Box");
        talk.Talk_Prefab.AddComponent<Image>();
        Host.Prefab("TalkText", talk.Talk_Prefab.transform).AddComponent<Text>();
        Wire(pm);
        Wire(talk);
        return pm;
    }

    /// <summary>The fighters of a PlayManager: the player (Player_Move, its Player_Colider with health, attack and its floating
    /// texts) and the boss, whose moves and skills stand still (inactive); the talk bubbles follow them. Health 1000, barrier 100.</summary>
    static Player_Hpbar_Script Make_Fighters(PlayManager pm)
    {
        PlayerPrefs.SetString("KillTheBoss_Sword_ItemName", "No_1");
        PlayerPrefs.SetInt("KillTheBoss_Armor_Fitness", 1000);
        PlayerPrefs.SetInt("KillTheBoss_Shield_Shield", 100);
        GameObject move = Make("Player_Move", null, typeof(Entire_Player_Move));
        GameObject col = Make("Player_Colider", move.transform, typeof(CapsuleCollider), typeof(AudioSource), typeof(Player_Hpbar_Script), typeof(Player_AttackTable_Script)).Activate();
        move.GetComponent<Entire_Player_Move>().Player_Colider = col;
        Player_Hpbar_Script hp = col.GetComponent<Player_Hpbar_Script>();
        hp.Canvas_Parent_Obj = GameObject.Find("Canvas_Parent");
        hp.Barrier_Prefab = Host.Prefab("Barrier_Bar");
        hp.Barrier_Prefab.AddComponent<RectTransform>();
        Host.Prefab("HpBar_Controll", hp.Barrier_Prefab.transform).AddComponent<Image>();
        GameObject text = Host.Prefab("Effect_Text");
        text.AddComponent<Text>();
        text.AddComponent<Effect_Text_Script>();
        hp.Damage_Text_Prefab = hp.Potion_Text_Prefab = hp.Barrier_Text_Prefab = hp.Miss_Text_Prefab = text;
        hp.Death_Blood_Prefab = Host.Prefab("Blood");
        Wire(hp);
        Wire(col.GetComponent<Player_AttackTable_Script>());
        Wire(move.GetComponent<Entire_Player_Move>());
        GameObject fx = Host.Prefab("Skill_Effect");
        fx.AddComponent<Boss_SkillEffect_Script>();
        PlayEtc_Pot_Com_Ski_Script etc = Make("PlayEtc", null, typeof(AudioSource), typeof(PlayEtc_Pot_Com_Ski_Script)).GetComponent<PlayEtc_Pot_Com_Ski_Script>();
        etc.Player_Potion_Base_Prefab = etc.Skill_No1_Prefab = etc.Skill_No4_Prefab = etc.Skill_No6_Prefab = etc.Skill_No8_Prefab = fx;
        etc.Player_HpObj = col;
        etc.Player_Hpbar_Script = hp;
        etc.Player_AttackTable_Script = col.GetComponent<Player_AttackTable_Script>();
        etc.Player_AttackTable_Script.PlayEtc_Pot_Com_Ski_Script = etc;
        etc.Player_Move_Obj = move;
        Wire(etc);
        etc.gameObject.SetActive(true);
        pm.Player_Move = move;
        pm.Player_Attack = col;
        pm.Player_Ani = hp.Player_Ani;
        pm.Boss_Move = Make("Boss_Obj_Group", null, typeof(Entire_Enemy_Move));
        Make("Boss_Colider", pm.Boss_Move.transform, typeof(CapsuleCollider));
        pm.Boss_Skill = Make("Boss_Skill", pm.Boss_Move.transform, typeof(AudioSource), typeof(Boss_SkillTable_Script));
        Talk_Box_Script talk = pm.GetComponent<Talk_Box_Script>();
        talk.Player_Obj = col;
        talk.Boss_Obj = pm.Boss_Move;
        move.SetActive(true);
        return hp;
    }

    /// <summary>A fight's end without the scene: the PlayManager, boss, player and combo as PlayReward reads them.</summary>
    static PlayReward Result_Of(bool victory, int stage, int boss_max, int boss_left, int time_left, int damage_taken)
    {
        PlayManager pm = Make("PlayManager", null, typeof(PlayManager)).GetComponent<PlayManager>();
        pm.Game_Victory = victory; pm.Game_Lose = !victory; pm.PlayTime_Val = time_left;
        Enemy_Hpbar_Script boss = Make("Boss", null, typeof(Enemy_Hpbar_Script)).GetComponent<Enemy_Hpbar_Script>();
        boss.Health_MaxVal = boss_max; boss.Health_CurrentVal = boss_left;
        Player_Hpbar_Script player = Make("Player", null, typeof(Player_Hpbar_Script)).GetComponent<Player_Hpbar_Script>();
        player.Damage_Amount = damage_taken;
        PlayEtc_Pot_Com_Ski_Script etc = Make("Etc", null, typeof(PlayEtc_Pot_Com_Ski_Script)).GetComponent<PlayEtc_Pot_Com_Ski_Script>();
        PlayReward r = Make_Reward(pm, boss, player, etc, stage);
        r.gameObject.SetActive(true);
        Host.Run(3f);
        return r;
    }

    static int Rank(PlayReward r) { return Array.IndexOf(r.Rank_Sprite, r.Result_RankSprite.sprite); }

    /// <summary>Touch on the result box: the three cards are dealt and shuffled; the box's animation event makes them choosable.</summary>
    static void Deal(PlayReward r)
    {
        r.Main_Move();
        Host.Run(4f);
        Host.Send(r.gameObject, "Reward_Card_AniEdit");
    }

    static string Cards(PlayReward r)
    {
        var cards = r.allSlots_Base.ConvertAll(c => c.GetComponent<Reward_Slot>()).ConvertAll(s => s.CurrentItem.GetHashCode() + "x" + s.Slot_Value);
        cards.Sort();
        return string.Join(",", cards);
    }

    static void Click(GameObject go) { go.GetComponent<Button>().onClick.Invoke(); }

    [Fact]
    public void J38_Potion_and_skills()
    {
        PlayerPrefs.SetInt("KillTheBoss_Potion_Number", 2);
        PlayerPrefs.SetInt("Catalysis Value", 50);
        PlayerPrefs.SetInt("Character Point Disarming", 1);
        PlayerPrefs.SetInt("Disarming Value", 3);
        PlayerPrefs.SetInt("Penetrate Value", 12);
        PlayerPrefs.SetInt("Character Point Crazy Explosion", 1);
        PlayerPrefs.SetInt("Crazy Explosion Value", 7);
        PlayManager pm = Make_Manager(_Stage.Stage_3);
        Player_Hpbar_Script hp = Make_Fighters(pm);
        pm.gameObject.SetActive(true);
        Host.Run(1f);
        PlayEtc_Pot_Com_Ski_Script etc = GameObject.Find("PlayEtc").GetComponent<PlayEtc_Pot_Com_Ski_Script>();

        // A potion heals 50 (5% of 1000) every half second for 5 s, then cools down for 10 s
        hp.Health_CurrentVal = 300;
        etc.Potion_Button();
        Assert.Equal(1, PlayerPrefs.GetInt("KillTheBoss_Potion_Number"));
        Assert.Equal("1", etc.Poiton_NumText.text);
        Host.Run(2.1f);
        Assert.Equal(500, hp.Health_CurrentVal);
        etc.Potion_Button();
        Assert.Equal(1, PlayerPrefs.GetInt("KillTheBoss_Potion_Number"));
        Host.Run(4f);
        Assert.Equal(800, hp.Health_CurrentVal);
        Host.Run(5f);
        Assert.Equal(800, hp.Health_CurrentVal);
        etc.Potion_Button();
        Assert.Equal(0, PlayerPrefs.GetInt("KillTheBoss_Potion_Number"));
        Host.Run(11f);
        etc.Potion_Button();
        Assert.Equal(0, PlayerPrefs.GetInt("KillTheBoss_Potion_Number"));

        // Disarming (the skill of the saved mastery points): the boss's defence ignored for 3 s, then Penetrate again
        Assert.Equal(1, PlayerPrefs.GetInt("KillTheBoss_SkillType"));
        etc.Skill_Button();
        Assert.Equal(100, Player_Hpbar_Script.Penetrate);
        Assert.Equal(1f, Player_Hpbar_Script.Player_Defense);
        Host.Run(3.1f);
        Assert.Equal(12, Player_Hpbar_Script.Penetrate);

        // Crazy Explosion (deepened): 50 of the player's health for 7 more damage
        int health = hp.Health_CurrentVal;
        etc.Skill_Button_Deepen();
        Assert.Equal(health - 50, hp.Health_CurrentVal);
        Assert.Equal(7, PlayEtc_Pot_Com_Ski_Script.Skill_No8_AddDamage);
        Assert.Equal(50, hp.Damage_Amount);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void J39_Revive_pause_resume_and_quit()
    {
        Intro_Script.Static_Speed_Float = 1.25f;
        PlayManager pm = Make_Manager(_Stage.Stage_3);
        Player_Hpbar_Script hp = Make_Fighters(pm);
        pm.gameObject.SetActive(true);
        PlayerPrefs.SetInt("KillTheBoss_Dia", 6);
        Host.Run(3f);

        // At 0 health the revive offer, for 5 diamonds
        hp.Health_CurrentVal = 0;
        Host.Run(1.1f);
        Assert.True(pm.Restart_Popup_Obj.activeSelf);
        Assert.Equal("5", pm.Revive_Dia_Text.text);
        Assert.Equal("Revive", pm.Revive_Text.text);
        Assert.False(pm.Boss_Skill.GetComponent<Boss_SkillTable_Script>().enabled);
        Assert.False(pm.Player_Move.GetComponent<Entire_Player_Move>().enabled);
        Click(pm.Restart_Button);
        Assert.False(pm.Restart_Popup_Obj.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("KillTheBoss_Dia"));
        Assert.True(pm.Boss_Move.GetComponent<Entire_Enemy_Move>().enabled);
        Assert.True(pm.Player_Move.GetComponent<Entire_Player_Move>().enabled);
        Assert.True(pm.Player_Move.transform.FindChild("Player_Colider").GetComponent<CapsuleCollider>().enabled);
        Host.Run(1f);
        Assert.Equal(1000, hp.Health_CurrentVal);

        // Pause stops time and says so; resume brings back the speed setting
        pm.Pause_Button();
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal("PAUSE", pm.PlayTime_Text.text);
        Assert.True(pm.Option_Obj.activeSelf);
        int left = pm.PlayTime_Val;
        Host.Run(5f);
        Assert.Equal(left, pm.PlayTime_Val);
        pm.Resume_Button();
        Assert.Equal(1.25f, Time.timeScale);
        Assert.Equal(left.ToString(), pm.PlayTime_Text.text);
        Host.Run(0.5f);
        Assert.False(pm.Option_Obj.activeSelf);

        // Quit: the stage is recorded, the door leaves for the lobby, no reward
        pm.Pause_Button();
        pm.Quit_Button();
        Assert.Equal(1f, Time.timeScale);
        Host.Run(0.4f);
        Assert.False(PlayReward.RecentPlay_Result);
        Assert.Equal(4, PlayReward.RecentPlay_StageNum);
        Assert.True(pm.Door_Script.gameObject.activeSelf);
        Host.Send(pm.Door_Script.gameObject, "Door_Close_AniEdit");
        Assert.Equal("KillTheBoss_Main", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        Assert.False(pm.Game_RewardObj.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("KillTheBoss_Gold"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Revive_costs_5_then_3_more_and_the_window_ends_in_a_loss_without_them()
    {
        PlayManager pm = Make_Manager(_Stage.Stage_3);
        Player_Hpbar_Script hp = Make_Fighters(pm);
        pm.gameObject.SetActive(true);
        PlayerPrefs.SetInt("KillTheBoss_Dia", 10);
        Host.Run(3f);
        hp.Health_CurrentVal = 0;
        Host.Run(1.1f);
        Click(pm.Restart_Button);
        Assert.Equal(5, PlayerPrefs.GetInt("KillTheBoss_Dia"));
        Host.Run(1f);

        hp.Health_CurrentVal = 0;
        Host.Run(1.1f);
        Assert.Equal("8", pm.Revive_Dia_Text.text);
        Click(pm.Restart_Button);
        Assert.Equal(5, PlayerPrefs.GetInt("KillTheBoss_Dia"));
        Assert.True(pm.Restart_Popup_Obj.activeSelf);
        Assert.False(pm.Player_Move.GetComponent<Entire_Player_Move>().enabled);
        Host.Run(10f);
        Assert.True(pm.Restart_Popup_Obj.activeSelf);
        Host.Run(8f); // 500 steps of 0.01, at most one a frame (30 a second here)
        Assert.False(pm.Restart_Popup_Obj.activeSelf);
        Assert.True(pm.Game_Lose);
        Assert.False(pm.Game_Victory);
        Assert.True(pm.Game_RewardObj.activeSelf);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void J40_Victory_result_and_reward_card()
    {
        foreach (string type in new[] { "Sword", "Shield", "Armor", "Materials" }) PlayerPrefs.SetInt("slots_" + type, 10);
        PlayerPrefs.SetString("content_Materials", "0");
        PlayManager pm = Make_Manager(_Stage.Stage_3);
        Player_Hpbar_Script hp = Make_Fighters(pm);
        Enemy_Hpbar_Script boss = Make("Boss", null, typeof(Enemy_Hpbar_Script)).GetComponent<Enemy_Hpbar_Script>();
        boss.Health_MaxVal = 1000;
        PlayReward r = Make_Reward(pm, boss, hp, GameObject.Find("PlayEtc").GetComponent<PlayEtc_Pot_Com_Ski_Script>(), 3);
        pm.Game_RewardObj = r.gameObject;
        pm.gameObject.SetActive(true);
        Host.Run(10f);

        // The boss at 0 health: victory, the result 3 s later
        pm.Game_Victory = true;
        pm.Game_Finish_Method();
        Assert.False(pm.Player_Move.GetComponent<Entire_Player_Move>().enabled);
        Host.Run(3.1f);
        Assert.True(r.Clear_CutOjb.activeSelf);
        Assert.InRange(Rank(r), 0, 4);
        Assert.True(PlayerPrefs.GetInt("KillTheBoss_Gold") > 0);
        Assert.Equal(3, PlayerPrefs.GetInt("KillTheBoss_ClearStage"));
        Assert.True(PlayerPrefs.GetInt("3EasyClear") > 0);
        Assert.Equal("Touch a card to take your reward", r.Touch_ResultMent_Text.text);

        // Three cards; the chosen one goes into its bag, then the door back to the lobby
        Deal(r);
        Assert.False(r.Result_Box.activeSelf);
        Assert.True(r.Reward_Box.activeSelf);
        Click(r.allSlots_Base[1]);
        Reward_Slot card = r.allSlots_Base[1].GetComponent<Reward_Slot>();
        Item item = card.CurrentItem;
        r.Main_Move();
        Assert.Equal("0-" + item.Name + "-" + item.Type + "-" + item.Grade + "-" + card.Slot_Value + ";", PlayerPrefs.GetString("content_" + item.Type));
        Host.Run(0.5f);
        Assert.True(pm.Door_Script.gameObject.activeSelf);
        Host.Send(pm.Door_Script.gameObject, "Door_Close_AniEdit");
        Assert.Equal("KillTheBoss_Main", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void J41_Tutorial_stage_and_talk_bubbles()
    {
        PlayManager pm = Make_Manager(_Stage.Tutorial);
        Player_Hpbar_Script hp = Make_Fighters(pm);
        PlayReward r = Make_Reward(pm, Make("Boss", null, typeof(Enemy_Hpbar_Script)).GetComponent<Enemy_Hpbar_Script>(), hp, GameObject.Find("PlayEtc").GetComponent<PlayEtc_Pot_Com_Ski_Script>(), 0);
        r.Enemy_Total_Damage.Health_MaxVal = 100;
        pm.Game_RewardObj = r.gameObject;
        WayPoint_Top_Script path = Make("Path_Obj_Group", null, typeof(WayPoint_Top_Script)).GetComponent<WayPoint_Top_Script>();
        path.Move_Tile_Num = new GameObject[12];
        for (int i = 0; i < 12; i++) path.Move_Tile_Num[i] = Make("Our_ObjPath_" + i, null).Activate();
        pm.gameObject.SetActive(true);
        Host.Frame();

        // As SceneSupport_Auto does for stage 0
        GameObject prefab = Host.Prefab("Tutorial");
        Tutorial_Script tutorial = prefab.AddComponent<Tutorial_Script>();
        tutorial.Point_Prefab = Host.Prefab("Point");
        Host.Prefab("Glow", tutorial.Point_Prefab.transform).AddComponent<Animator>();
        tutorial.Boss_Attack_Prefab = Host.Prefab("Boss_Attack");
        tutorial = UnityEngine.Object.Instantiate(prefab).GetComponent<Tutorial_Script>();
        tutorial.Player_Obj = pm.Player_Move;
        tutorial.Player_AttackTable = pm.Player_Attack;
        tutorial.WayPoint_Top_Script = path;
        Talk_Box_Script talk = tutorial.Talk_Box_Script = pm.GetComponent<Talk_Box_Script>();
        Func<string> said = () => talk.Instantiate_PlayerTalk.transform.FindChild("TalkText").GetComponent<Text>().text;
        Action<int> reach = tile => { pm.Player_Move.GetComponent<Entire_Player_Move>().Path_Backward = path.Move_Tile_Num[tile]; Host.Frame(); };

        Host.Run(3.1f);
        Assert.Equal("Move to the glowing point.", said());
        Assert.False(pm.Player_Attack.GetComponent<Player_AttackTable_Script>().enabled);
        reach(9); reach(3);
        Assert.Equal("Move to the glowing point.", said());
        reach(0);
        Assert.Equal("My sword attacks when I get close. Go on!", said());
        Assert.True(pm.Player_Attack.GetComponent<Player_AttackTable_Script>().enabled);
        reach(6);
        Assert.Equal("Wait! The boss is about to attack.", said());
        Assert.False(pm.Player_Move.GetComponent<Entire_Player_Move>().enabled);
        Host.Run(6.1f);
        Assert.Equal("My shield blocked the blows.", said());
        Host.Run(3f);
        Assert.Equal("Now go and beat the boss!", said());
        Assert.True(pm.Player_Move.GetComponent<Entire_Player_Move>().enabled);
        reach(0);
        Assert.True(pm.Game_Victory);
        Host.Run(3.1f);
        Assert.True(r.gameObject.activeSelf);
        Assert.Equal("Touch to continue", r.Touch_ResultMent_Text.text);
        r.Main_Move();
        Host.Run(0.5f);
        Host.Send(pm.Door_Script.gameObject, "Door_Close_AniEdit");
        Assert.Equal("KillTheBoss_Main", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        Assert.Empty(Host.Errors);

        // Stage 3: the boss speaks after 3 s, the player after 5 s, each bubble turned toward the screen's middle
        Host.Reset();
        pm = Make_Manager(_Stage.Stage_3);
        Make_Fighters(pm);
        talk = pm.GetComponent<Talk_Box_Script>();
        pm.Player_Move.transform.position = new Vector3(1f, 1f, 0f);
        talk.Boss_Obj.transform.position = new Vector3(-1f, -1f, 0f);
        pm.gameObject.SetActive(true);
        Host.Run(3.1f);
        Assert.StartsWith("Stage 3, boss line", talk.Instantiate_BossTalk.transform.FindChild("TalkText").GetComponent<Text>().text);
        Assert.Null(talk.Instantiate_PlayerTalk);
        Host.Run(2f);
        Assert.StartsWith("Stage 3, player line", said());
        Host.Run(0.5f);
        Assert.Same(talk.TalkBox_Sprite[0], talk.Instantiate_PlayerTalk.GetComponent<Image>().sprite);
        Assert.Same(talk.TalkBox_Sprite[2], talk.Instantiate_BossTalk.GetComponent<Image>().sprite);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Rank_stars_and_records_follow_the_score_against_the_boss_health()
    {
        // Stage 3, boss 1000: score = 700 + 2 x time left - 2.3 x damage taken; S >= 1100, A >= 900, B >= 650, C >= 250
        int[,] fights = { { 225, 0 }, { 150, 0 }, { 25, 0 }, { 0, 130 }, { 0, 261 } };
        int[] stars = { 3, 3, 2, 1, 1 };
        string[] records = { "_SLank", "_ALank", "_BLank", "_CLank", "_DLank" };
        for (int i = 0; i < 5; i++)
        {
            Host.Reset(); PlayerPrefs.DeleteAll();
            PlayReward r = Result_Of(true, 3, 1000, 0, fights[i, 0], fights[i, 1]);
            Assert.Equal(i, Rank(r));
            Assert.Equal(1, PlayerPrefs.GetInt("KillTheBoss_3" + records[i]));
            Assert.Equal(stars[i], PlayerPrefs.GetInt("3EasyClear"));
            Assert.Same(r.Star_Sprite[stars[i]], r.Star_Obj.GetComponent<Image>().sprite);
            Assert.True(r.Star_Obj.activeSelf);
            Assert.Equal(3, PlayerPrefs.GetInt("KillTheBoss_ClearStage"));
        }
        // A better rank raises the stars kept; a worse one keeps them
        PlayerPrefs.SetInt("3EasyClear", 3);
        Result_Of(true, 3, 1000, 0, 25, 0);
        Assert.Equal(3, PlayerPrefs.GetInt("3EasyClear"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Gold_and_experience_by_difficulty_and_rank()
    {
        // Stage 3: gold index 3^1.5 + 45, x1 / x1.4 / x2 by difficulty, x2.3 (S) / x1.7 (A) / x0.8 (D) by rank
        string[] levels = { "Easy", "Normal", "Hard" };
        int[,] fights = { { 225, 0 }, { 150, 0 }, { 0, 261 } };
        int[] gold = { 115, 119, 80 }, exp = { 12, 15, 15 };
        for (int i = 0; i < 3; i++)
        {
            Host.Reset(); PlayerPrefs.DeleteAll();
            PlayerPrefs.SetInt("KillTheBoss_Gold", 1000); PlayerPrefs.SetInt("KillTheBoss_CurrentExp_Max", 50);
            PlayManager.Stage_Level = levels[i];
            PlayReward r = Result_Of(true, 3, 1000, 0, fights[i, 0], fights[i, 1]);
            Assert.Equal(1000 + gold[i], PlayerPrefs.GetInt("KillTheBoss_Gold"));
            Assert.Equal(gold[i].ToString(), r.Result_Gold_Text.text);
            Assert.Equal(exp[i], PlayerPrefs.GetInt("KillTheBoss_CurrentExp_Value"));
            Assert.Equal(exp[i] + "/50", r.Total_Exp_Text.text);
        }
        // Defeat: rank F, no experience, a third of the gold index for the share of the boss's health taken
        Host.Reset(); PlayerPrefs.DeleteAll(); PlayManager.Stage_Level = "Easy";
        PlayReward lost = Result_Of(false, 3, 1000, 400, 100, 0);
        Assert.Equal(5, Rank(lost));
        Assert.Equal(10, PlayerPrefs.GetInt("KillTheBoss_Gold"));
        Assert.Equal(0, PlayerPrefs.GetInt("KillTheBoss_CurrentExp_Value"));
        Assert.Equal(0, PlayerPrefs.GetInt("3EasyClear"));
        Assert.Equal(0, PlayerPrefs.GetInt("KillTheBoss_ClearStage"));
        Assert.False(lost.Clear_CutOjb.activeSelf);
        // Treasure hunt (+10%) and the goblin buff (+50%, shown as a bonus)
        Host.Reset(); PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("Bonus Value", 10); Main_UnityAds.Goblin_Buff = true;
        PlayReward buffed = Result_Of(true, 3, 1000, 0, 225, 0);
        Assert.Equal("126", buffed.Result_Gold_Text.text);
        Assert.Equal("+Bonus 63", buffed.Result_BonusGold_Text.text);
        Assert.Equal(189, PlayerPrefs.GetInt("KillTheBoss_Gold"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Reward_shuffle_costs_5_diamonds_and_is_refused_without_them()
    {
        PlayReward r = Result_Of(true, 3, 1000, 0, 225, 0);
        Deal(r);
        Click(r.allSlots_Base[0]);
        Assert.Same(r.allSlots_Base[0].GetComponent<Reward_Slot>(), r.Reward_Slot_Copy);
        Assert.False(r.Card_Select_Bool);
        string dealt = Cards(r);

        PlayerPrefs.SetInt("KillTheBoss_Dia", 4);
        r.Reward_Shuffle_Purchase();
        Assert.True(r.Notice_Popup.activeSelf);
        Assert.False(r.YesNo_Popup.activeSelf);
        Assert.Equal("Not enough diamonds.", r.Notice_Text.text);
        Assert.Equal(4, PlayerPrefs.GetInt("KillTheBoss_Dia"));
        Assert.False(r.Card_Select_Bool);

        PlayerPrefs.SetInt("KillTheBoss_Dia", 7);
        r.Reward_Shuffle_Purchase();
        Assert.Equal("Shuffle the reward cards for 5 diamonds?", r.YesNo_Text.text);
        Click(r.YesNo_Popup.transform.FindChild("Yes_Button").gameObject);
        Assert.Equal(2, PlayerPrefs.GetInt("KillTheBoss_Dia"));
        Assert.True(r.Card_Select_Bool);
        Assert.False(r.Card_Shuffle_Bool);
        Assert.False(r.OneMore_Dia.activeSelf);
        Host.Run(3.1f);
        Host.Send(r.gameObject, "Reward_Card_AniEdit");
        Assert.Equal(dealt, Cards(r));

        // The second choice is the last one
        Click(r.allSlots_Base[2]);
        Assert.Same(r.allSlots_Base[2].GetComponent<Reward_Slot>(), r.Reward_Slot_Copy);
        Assert.Equal("Touch to continue", r.Touch_RewardMent_Text.text);
        Click(r.allSlots_Base[1]);
        Assert.Same(r.allSlots_Base[2].GetComponent<Reward_Slot>(), r.Reward_Slot_Copy);
        Assert.Empty(Host.Errors);
    }
}
