// The play scene "KillTheBoss_PlayStage" as the game's code reaches it, for a given stage: the PlayManager object,
// the player, the path group with its tile prefab, the canvas with the HUD at the children SceneSupport_Auto
// reaches, the door, the main camera, SceneSupport_Auto, and the boss prefab registered where the game loads it.
// Build it, change what a test needs (Inspector fields, prefabs, saves), then Start() it as Unity loads the scene.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the play scene's objects in the constructor, wires their Inspector fields by hand, and
/// keeps the pieces in public fields so a test can read or change them. Nothing in the scene runs
/// until Start(). Every root made through Obj stays inactive until then, so no Awake runs while the
/// constructor is still wiring fields.
/// </summary>
public class Play_Scene
{
    /// <summary>
    /// The stage number passed to the constructor. It picks the boss prefab's name, its registered
    /// path and the boss's enum values.
    /// </summary>
    public readonly int Stage;
    public GameObject Manager, Player, Player_Colider, Path_Group, Canvas, Canvas_Parent, Camera_Obj, Support_Obj;
    public PlayManager PlayManager;
    public Talk_Box_Script Talk;
    public SceneSupport_Auto Support;
    public Entire_Player_Move Player_Move;
    public Player_Hpbar_Script Player_Hp;
    public Player_AttackTable_Script Player_Attack;
    public WayPoint_Top_Script Path;
    public PlayEtc_Pot_Com_Ski_Script Etc;
    public PlayReward Reward;
    public Door_Script Door;
    public Text Boss_Health_Text, Boss_Defense_Text;
    /// <summary>The boss prefab (registered as Play_Resources/Boss_Prefab/Boss_Obj_Group(Boss_N)), its skill table and skill prefabs.</summary>
    public GameObject Boss_Prefab;
    /// <summary>
    /// The skill table component on the boss prefab, set by Make_Boss. Boss_Skill returns the one
    /// on the spawned boss instead, so changes made here only reach bosses spawned from the prefab
    /// afterwards.
    /// </summary>
    public Boss_SkillTable_Script Boss_Skill_Prefab;
    /// <summary>The boss in the scene after Start().</summary>
    public GameObject Boss { get { return Support.Boss_Obj; } }
    /// <summary>
    /// Child 0 under the boss is Boss_Colider, because Make_Boss creates it first under the root.
    /// </summary>
    public Enemy_Hpbar_Script Boss_Hp { get { return Boss.transform.GetChild(0).GetComponent<Enemy_Hpbar_Script>(); } }
    /// <summary>
    /// Index 1 under the collider is Boss_Skill, because Make_Boss creates Boss_Sprite (index 0)
    /// before it. Swapping those two Host.Prefab calls would make this return the sprite's missing
    /// component instead.
    /// </summary>
    public Boss_SkillTable_Script Boss_Skill { get { return Boss.transform.GetChild(0).GetChild(1).GetComponent<Boss_SkillTable_Script>(); } }

    /// <summary>
    /// Sets the global state first, then builds the objects. Level defaults to "Hard", and a test
    /// can pass another level string for PlayManager.Stage_Level.
    /// </summary>
    public Play_Scene(int stage, string level = "Hard")
    {
        Stage = stage;
        // What the boot, the intro and the lobby leave before the scene
        PlayerPrefs.SetInt("PlayStage_Num", stage);
        PlayManager.Stage_Level = level;
        // Static fields keep their values between tests in one process, so each scene resets them
        // here rather than inheriting the last test's values.
        Intro_Script.Static_Speed_Float = 1f;
        Intro_Script.Static_Volume_Int = 1;
        Intro_Script.Static_BGM_Bool = true;
        Profile_Panel.Init_Game(); // a first save (gear No_1) unless the test seeded its own
        // Cleared for the same reason: a buff or item flag left true by an earlier test would
        // otherwise carry into this scene.
        Main_UnityAds.Goblin_Buff = false;
        Profile_Panel.ItemSet_Bool = false;

        Camera_Obj = Obj("Main Camera", null, typeof(Camera));
        // The "MainCamera" tag is what Unity's Camera.main looks for. At z = -10 the camera sits
        // in front of objects at z = 0.
        Camera_Obj.tag = "MainCamera";
        Camera_Obj.transform.position = new Vector3(0f, 0f, -10f);
        Door = Door_Of_Scene();

        // Canvas: 0 Canvas_Parent, 3/1/1-3 boss bar shadow, bar, health text, 3/2/0 boss defence text
        Canvas = Obj("Canvas", null);
        // Canvas children in order are Canvas_Parent, HUD_1 and HUD_2. These fillers put Boss_UI
        // at index 3. Objects added to the canvas later (the player bar, texts, PlayEtc and so on)
        // come after index 3, so they don't shift it.
        Canvas_Parent = Obj("Canvas_Parent", Canvas.transform);
        Obj("HUD_1", Canvas.transform); Obj("HUD_2", Canvas.transform);
        Transform boss_ui = Obj("Boss_UI", Canvas.transform).transform;
        // Boss_Face is index 0 under Boss_UI, so the bar is index 1 and Boss_Defense is index 2.
        // Under the bar, Back is index 0, which puts Shadow, Bar and Health_Text at 1 to 3.
        Obj("Boss_Face", boss_ui);
        Transform bar = Obj("Boss_HpBar", boss_ui).transform;
        Obj("Back", bar); Obj("Shadow", bar, typeof(Image)); Obj("Bar", bar, typeof(Image));
        // Kept as fields so a test can read the boss's health and defence text straight from the
        // HUD.
        Boss_Health_Text = Obj("Health_Text", bar, typeof(Text)).GetComponent<Text>();
        Boss_Defense_Text = Obj("Text", Obj("Boss_Defense", boss_ui).transform, typeof(Text)).GetComponent<Text>();

        // The player: root with the move script, child 0 the collider with health, attacks and aim
        Player = Obj("Player_Obj_Group", null, typeof(Entire_Player_Move), typeof(SphereCollider));
        Player.tag = "Player";
        // Player is not among the roots Start() activates, so it stays inactive after Start()
        // unless something else turns it on.
        Player.SetActive(false);
        Player_Colider = Obj("Player_Colider", Player.transform, typeof(Player_Hpbar_Script), typeof(Player_AttackTable_Script),
            typeof(Entire_AutoLook), typeof(CapsuleCollider), typeof(AudioSource));
        Player_Colider.tag = "Player_Tag";
        // One Animator is shared: the move script, the health script and PlayManager all receive
        // this same player_ani.
        Animator player_ani = Obj("Player_Sprite", Player_Colider.transform, typeof(Animator)).GetComponent<Animator>();
        Player_Move = Player.GetComponent<Entire_Player_Move>();
        Player_Move.Player_Colider = Player_Colider;
        Player_Move.Player_Ani = player_ani;
        // The Left and Right renderers are children of the root, not of the collider, so they come
        // after Player_Colider in the root's child order.
        Player_Move.Left_SpriteRenderer = Obj("Left", Player.transform, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
        Player_Move.Right_SpriteRenderer = Obj("Right", Player.transform, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
        Player_Colider.GetComponent<Entire_AutoLook>().Enum_Unit = _Unit.Player;
        Player_Colider.GetComponent<Entire_AutoLook>().Enum_Look = _Look.Trace;

        Player_Hp = Player_Colider.GetComponent<Player_Hpbar_Script>();
        Player_Hp.Canvas_Parent_Obj = Canvas_Parent;
        // Bar_Prefab gives each bar a "HpBar_Controll" child with an Image.
        Player_Hp.Barrier_Prefab = Bar_Prefab("Player_Barrier_Bar");
        Player_Hp.Shield_Obj = Obj("Shield", Player_Colider.transform);
        Player_Hp.Barrier_Obj = Obj("Barrier", Player_Colider.transform, typeof(SpriteRenderer));
        Player_Hp.HealthBar_Controll = Obj("Player_Bar", Canvas.transform, typeof(Image)).GetComponent<Image>();
        Player_Hp.HealthBar_Controll_Shadow = Obj("Player_Bar_Shadow", Canvas.transform, typeof(Image)).GetComponent<Image>();
        Player_Hp.Health_Text = Obj("Player_Health_Text", Canvas.transform, typeof(Text)).GetComponent<Text>();
        // The shield's Animator is added directly to the Shield object, and the hit Animator goes
        // on the camera object.
        Player_Hp.Player_Barrier_ani = Player_Hp.Shield_Obj.AddComponent<Animator>();
        Player_Hp.Player_Ani = player_ani;
        Player_Hp.Player_Hit_Ani = Camera_Obj.AddComponent<Animator>();
        Player_Hp.Damage_Text_Prefab = Text_Prefab("Player_Damage_Text");
        Player_Hp.Potion_Text_Prefab = Text_Prefab("Player_Potion_Text");
        Player_Hp.Barrier_Text_Prefab = Text_Prefab("Player_Barrier_Text");
        Player_Hp.Miss_Text_Prefab = Text_Prefab("Player_Miss_Text");
        Player_Hp.Death_Blood_Prefab = Host.Prefab("Player_Death_Blood");
        Player_Hp.Passive_1_Lifeanddeath = Obj("Passive_1", Player_Colider.transform);
        Player_Hp.Passive_2_Patience = Obj("Passive_2", Player_Colider.transform, typeof(Animator)).GetComponent<Animator>();
        Player_Hp.Passive_4_CombatInstinct = Obj("Passive_4", Player_Colider.transform);
        Player_Hp.Passive_5_Conversion = Obj("Passive_5", Player_Colider.transform, typeof(Animator)).GetComponent<Animator>();
        Player_Hp.Barrier_Passive_Prefab = Effect_Prefab("Barrier_Passive");

        Player_Attack = Player_Colider.GetComponent<Player_AttackTable_Script>();
        Player_Attack.Player_Hpbar_Script = Player_Hp;
        Player_Attack.Attack_Position = Obj("Attack_Position", Player_Colider.transform);
        Player_Attack.Passive_3_Hopefullytheblood = Obj("Passive_3", Player_Colider.transform, typeof(Animator)).GetComponent<Animator>();
        // Writes indexes 0 to 2 into arrays the attack table already holds. This assumes each
        // array has at least three slots, or the loop throws IndexOutOfRangeException.
        for (int i = 0; i < 3; i++)
        {
            Player_Attack.Afterimage_Prefab[i] = Host.Prefab("Afterimage_" + i);
            // The three basic attack prefabs are typed Attack. Both skill prefabs below use
            // Skill_No2.
            Player_Attack.AttackSpirit_Prfefab[i] = Attack_Prefab("AttackSpirit_" + i, _PlayerAttack_Type.Attack);
        }
        Player_Attack.Attack_of_beginner = Attack_Prefab("Attack_of_beginner", _PlayerAttack_Type.Skill_No2);
        Player_Attack.Attack_of_beginner_Serve = Host.Prefab("Attack_of_beginner_Serve");
        Player_Attack.Shadow_in_the_heavens = Attack_Prefab("Shadow_in_the_heavens", _PlayerAttack_Type.Skill_No2);

        // The path group and its tile prefab
        Path_Group = Obj("Path_Obj_Group", null, typeof(WayPoint_Top_Script));
        // Like Player, the path group is not activated by Start().
        Path_Group.SetActive(false);
        Path = Path_Group.GetComponent<WayPoint_Top_Script>();
        // Components added to the tile prefab are copied into every tile instantiated from it.
        Path.Tile_Prefab = Host.Prefab("WayPoint_Tile");
        Path.Tile_Prefab.AddComponent<WayPoint_Serve_Script>();
        Path.Tile_Prefab.AddComponent<SphereCollider>();
        Path.Player_Obj = Player;

        // PlayManager (disabled until SceneSupport_Auto starts it), the talk boxes, and the HUD it drives
        Manager = Obj("PlayManager", null, typeof(PlayManager), typeof(Talk_Box_Script), typeof(AudioSource));
        PlayManager = Manager.GetComponent<PlayManager>();
        // Awake still runs when Manager is activated in Start(), because Unity calls Awake on
        // disabled components. Start and Update wait until something enables it.
        PlayManager.enabled = false;
        Talk = Manager.GetComponent<Talk_Box_Script>();
        Talk.enabled = false;
        Talk.Player_Obj = Player;
        Talk.Talk_Prefab = Host.Prefab("Talk_Box");
        // Adding a RectTransform replaces the prefab's Transform. This happens before the TalkText
        // child is parented to it.
        Talk.Talk_Prefab.AddComponent(typeof(RectTransform));
        Talk.Talk_Prefab.AddComponent<Image>();
        Host.Prefab("TalkText", Talk.Talk_Prefab.transform).AddComponent<Text>();
        // Fills four slots of the component's own TalkBox_Sprite array with blank sprites.
        for (int i = 0; i < 4; i++) Talk.TalkBox_Sprite[i] = new Sprite();
        Transform hud = Canvas.transform;
        PlayManager.Player_Move = Player;
        PlayManager.Player_Attack = Player_Colider;
        PlayManager.Player_Ani = player_ani;
        // The BGM AudioSource sits on a child of Manager, apart from the AudioSource on Manager
        // itself.
        PlayManager.AudioSource = Obj("BGM", Manager.transform, typeof(AudioSource)).GetComponent<AudioSource>();
        PlayManager.PlayTime_Obj = Obj("PlayTime", hud, typeof(RectTransform));
        PlayManager.PlayTime_Text = UI_Text("PlayTime_Text", PlayManager.PlayTime_Obj.transform);
        PlayManager.PlayStage_Text = UI_Text("PlayStage_Text", hud);
        PlayManager.PlayStage_Text2 = UI_Text("PlayStage_Text2", hud);
        PlayManager.BossName_Text = UI_Text("BossName_Text", hud);
        PlayManager.Level_Text = UI_Text("Level_Text", hud);
        // Passing false leaves the panel inactive even after the canvas is activated. Option,
        // Pause, Restart_Popup and the three StageLevel_Post objects are built the same way.
        PlayManager.Ready_Panel = Obj("Ready_Panel", hud, false);
        PlayManager.Option_Obj = Obj("Option", hud, false, typeof(Image), typeof(Animator));
        PlayManager.Option_Ani = PlayManager.Option_Obj.GetComponent<Animator>();
        PlayManager.Resume_Obj = Obj("Resume", PlayManager.Option_Obj.transform, typeof(RectTransform), typeof(Image), typeof(Button));
        PlayManager.Quit_Obj = Obj("Quit", PlayManager.Option_Obj.transform, typeof(RectTransform), typeof(Image), typeof(Button));
        PlayManager.Time_Obj = Obj("Time", hud);
        PlayManager.Pause_Obj = Obj("Pause", hud, false);
        PlayManager.Door_Script = Door;
        PlayManager.Restart_Popup_Obj = Obj("Restart_Popup", hud, false);
        PlayManager.Restart_Button = Obj("Restart_Button", PlayManager.Restart_Popup_Obj.transform, typeof(Image), typeof(Button));
        PlayManager.Restart_Text = UI_Text("Restart_Text", PlayManager.Restart_Popup_Obj.transform);
        PlayManager.Revive_Text = UI_Text("Revive_Text", PlayManager.Restart_Popup_Obj.transform);
        PlayManager.Revive_Dia_Text = UI_Text("Revive_Dia_Text", PlayManager.Restart_Popup_Obj.transform);
        PlayManager.Blue_Revive_Gauge = Obj("Blue_Revive_Gauge", PlayManager.Restart_Popup_Obj.transform, typeof(Image)).GetComponent<Image>();
        // The three difficulty posts go into indexes 0 to 2 of the StageLevel_Post array.
        for (int i = 0; i < 3; i++) PlayManager.StageLevel_Post[i] = Obj("StageLevel_Post_" + i, hud, false);

        // The reward box (inactive until the game ends; its parts in Reward_Parts) and the potion/combo/skill HUD
        PlayManager.Game_RewardObj = Obj("Game_Reward", hud, false, typeof(PlayReward), typeof(AudioSource));
        Reward = PlayManager.Game_RewardObj.GetComponent<PlayReward>();
        Reward.enabled = false;
        Reward.PlayManager = PlayManager;
        Reward.Player_Hpbar_Script = Player_Hp;
        GameObject etc = Obj("PlayEtc", hud, typeof(PlayEtc_Pot_Com_Ski_Script), typeof(AudioSource));
        Etc = etc.GetComponent<PlayEtc_Pot_Com_Ski_Script>();
        // PlayEtc itself stays active under the canvas. Only its script is disabled, so its Awake
        // runs in Start() but its Start and Update wait until it is enabled.
        Etc.enabled = false;
        Reward.PlayEtc_Pot_Com_Ski_Script = Etc;
        Player_Attack.PlayEtc_Pot_Com_Ski_Script = Etc;
        Etc.Player_HpObj = Player_Colider;
        Etc.Player_AttackTable_Script = Player_Attack;
        Etc.Player_Hpbar_Script = Player_Hp;
        Etc.WayPoint_Top_Script = Path;
        Etc.Player_Move_Obj = Player;
        Etc.Potion_Controll = Obj("Potion_Controll", etc.transform, typeof(Image)).GetComponent<Image>();
        Etc.Poiton_NumText = UI_Text("Potion_Number", etc.transform);
        Etc.Combo_NumObj = Obj("Combo", etc.transform, typeof(RectTransform));
        Etc.Combo_NumText = UI_Text("Combo_Text", Etc.Combo_NumObj.transform);
        Etc.Skill_Deepen_Obj = Obj("Skill_Deepen", etc.transform);
        Etc.Skill_Icon = Obj("Skill_Icon", etc.transform, typeof(Image)).GetComponent<Image>();
        // The "Deepen" icon, gauge and button sit under Skill_Deepen, so toggling that one object
        // shows or hides all three together.
        Etc.Skill_Icon_Deepen = Obj("Skill_Icon_Deepen", Etc.Skill_Deepen_Obj.transform, typeof(Image)).GetComponent<Image>();
        Etc.Skill_Controll = Obj("Skill_Controll", etc.transform, typeof(Image)).GetComponent<Image>();
        Etc.Skill_Controll_Deepen = Obj("Skill_Controll_Deepen", Etc.Skill_Deepen_Obj.transform, typeof(Image)).GetComponent<Image>();
        Etc.Player_Potion_ani = Obj("Potion_Button", etc.transform, typeof(Animator), typeof(Button)).GetComponent<Animator>();
        Etc.Player_Skill_ani = Obj("Skill_Button", etc.transform, typeof(Animator), typeof(Button)).GetComponent<Animator>();
        Etc.Player_Skill_ani_Deepen = Obj("Skill_Button_Deepen", Etc.Skill_Deepen_Obj.transform, typeof(Animator), typeof(Button)).GetComponent<Animator>();
        Etc.Player_Potion_Base_Prefab = Effect_Prefab("Player_Potion_Base");
        Etc.WayTrap_Obj = Host.Prefab("WayTrap");
        Etc.Skill_No1_Prefab = Effect_Prefab("Skill_No1"); Etc.Skill_No8_Prefab = Effect_Prefab("Skill_No8");

        // SceneSupport_Auto and what it reaches
        Support_Obj = Obj("SceneSupport", null, typeof(SceneSupport_Auto), typeof(SpriteRenderer));
        Support = Support_Obj.GetComponent<SceneSupport_Auto>();
        Support.Door_Script = Door;
        Support.BackGroud = Support_Obj.GetComponent<SpriteRenderer>();
        Support.Player_Obj = Player;
        Support.Path_Obj = Path_Group;
        Support.Canvas_Obj = Canvas;
        Support.Boss_Picture = Obj("Boss_Picture", Canvas.transform, typeof(Image)).GetComponent<Image>();
        Support.PlayReward = Reward;
        Support.PlayManager = PlayManager;
        Support.PlayEtc_Pot_Com_Ski_Script = Etc;
        Support.Talk_Box_Script = Talk;
        // Etc_Obj_Parent is a separate root, and Start() activates it explicitly.
        Support.Etc_Obj_Parent = Obj("Etc_Obj_Parent", null);
        Support.Etc_Obj_Box = Host.Prefab("Etc_Obj_Box");
        // Eighteen slots, of which only 0 (tutorial) and 3 (rock) are filled here. Every other
        // slot stays null.
        Support.Etc_Prefab_Array = new GameObject[18];
        Support.Etc_Sprite_Array = new Sprite[] { new Sprite(), new Sprite(), new Sprite() };
        GameObject tutorial = Host.Prefab("Tutorial");
        // The tutorial prefab gets its script, and its point prefab gets a Glow child with an
        // Animator, before being stored in slot 0.
        tutorial.AddComponent<Tutorial_Script>().Point_Prefab = Host.Prefab("Tutorial_Point");
        tutorial.GetComponent<Tutorial_Script>().Boss_Attack_Prefab = Host.Prefab("Tutorial_Boss_Attack");
        Host.Prefab("Glow", tutorial.GetComponent<Tutorial_Script>().Point_Prefab.transform).AddComponent<Animator>();
        Support.Etc_Prefab_Array[0] = tutorial;
        // Chained assignment: the rock prefab goes into slot 3 and is also kept as rock for
        // configuring below.
        GameObject rock = Support.Etc_Prefab_Array[3] = Host.Prefab("Stage_3_Rock"); // stage 3's three stage objects
        var rock_hp = rock.AddComponent<Enemy_Hpbar_Script>();
        // The rock takes damage like other units, with 100 maximum health and its own bar and
        // damage text prefabs.
        rock_hp.Enum_Unit = _Unit.Etc_Ene; rock_hp.Health_MaxVal = 100f;
        rock_hp.HpBar_Prefab = Bar_Prefab("Rock_Bar"); rock_hp.Damage_Text_Prefab = Text_Prefab("Rock_Text");
        Reward_Parts();

        // Built last, so Boss_Skill_Prefab is set before the constructor returns.
        Boss_Prefab = Make_Boss(stage);
        // For stage 2, for example, the path is
        // "Play_Resources/Boss_Prefab/Boss_Obj_Group(Boss_2)".
        Host.Register_Prefab("Play_Resources/Boss_Prefab/Boss_Obj_Group(Boss_" + stage + ")", Boss_Prefab);
    }

    /// <summary>The result window's parts: the result box (the boss's portrait and name copied from the HUD, records,
    /// experience, rank, gold, stars), the reward box with three cards, the Yes/No and notice popups, and the item
    /// prefabs of Play_Resources/Item_Prefab the cards load.</summary>
    void Reward_Parts()
    {
        // rb is the Game_Reward object, and Result_Box is its first child.
        Transform rb = PlayManager.Game_RewardObj.transform, result = Obj("Result_Box", rb, typeof(Image), typeof(Animator)).transform;
        // Item_Create is added at run time onto the still-inactive reward object.
        Reward.Item_Create = rb.gameObject.AddComponent<Item_Create>();
        Reward.Result_Box = result.gameObject;
        Reward.ResultBoxImage = result.GetComponent<Image>();
        Reward.Result_Box_ani = result.GetComponent<Animator>();
        // The original portrait and boss name are the HUD objects themselves, so the result box
        // copies whatever they hold when it reads them.
        Reward.Original_Boss_Picture = Support.Boss_Picture;
        Reward.Original_Boss_Name = PlayManager.BossName_Text;
        Reward.ResultTextImage = UI_Image("Result_Text", result);
        Reward.Boss_Picture = UI_Image("Boss_Picture", result);
        Reward.Boss_Name = UI_Text("Boss_Name", result);
        Reward.Star_Obj = Obj("Star", result, false, typeof(Image));
        Reward.Clear_CutOjb = Obj("Clear_Cut", result, false);
        // Record name texts fill indexes 0 to 2 of the component's Record_Text_Array.
        for (int i = 0; i < 3; i++) Reward.Record_Text_Array[i] = UI_Text("Record_Name_" + i, result);
        Reward.Record_Text_1 = UI_Text("Record_1", result);
        Reward.Record_Text_2 = UI_Text("Record_2", result);
        Reward.Record_Text_3 = UI_Text("Record_3", result);
        Reward.Exp_Gauge_BackImage = UI_Image("Exp_Back", result);
        Reward.Exp_Gauge_Image = UI_Image("Exp_Gauge", result);
        Reward.Total_Exp_Text = UI_Text("Total_Exp", result);
        Reward.Plus_Exp_Text = UI_Text("Plus_Exp", result);
        Reward.Result_RankSprite = UI_Image("Rank", result);
        Reward.Result_Gold_Text = UI_Text("Gold", result);
        Reward.Result_BonusGold_Text = UI_Text("Bonus_Gold", result);
        Reward.Touch_ResultMent_Text = UI_Text("Touch_Result", result);
        // Gathers six sprite arrays the component already holds and fills every slot of each with
        // a blank sprite. Each array's length is taken as it stands.
        foreach (Sprite[] sprites in new[] { Reward.ResultBoxSprite, Reward.ResultTextSprite, Reward.Star_Sprite, Reward.Exp_Gauge_Sprite, Reward.Rank_Sprite, Reward.slotSprite })
            for (int i = 0; i < sprites.Length; i++) sprites[i] = new Sprite();

        // The assignment sits inside the expression, so Reward_Box is stored and its transform is
        // used in one step. The box starts inactive.
        Transform box = (Reward.Reward_Box = Obj("Reward_Box", rb, false, typeof(Animator))).transform;
        Reward.Reward_Box_ani = box.GetComponent<Animator>();
        Reward.Touch_RewardMent_Text = UI_Text("Touch_Reward", box);
        Reward.Onemore_Text = UI_Text("OneMore_Text", box);
        Reward.OneMore_Dia = Obj("OneMore_Dia", box);
        // A fresh list replaces whatever PlayReward held. The loop adds three cards in order, so
        // card i sits at index i.
        Reward.allSlots_Base = new System.Collections.Generic.List<GameObject>();
        for (int i = 0; i < 3; i++)
        {
            // Each card has a Reward_Slot, with ItemImage as child 0 and ItemValue as child 1.
            GameObject card = Obj("Card_" + i, box, typeof(Image), typeof(Button), typeof(Animator), typeof(Reward_Slot));
            UI_Image("ItemImage", card.transform);
            UI_Text("ItemValue", card.transform);
            Reward.allSlots_Base.Add(card);
        }
        Reward.Popup_Obj = Obj("Popup", rb, false);
        Reward.YesNo_Popup = Obj("YesNo_Popup", Reward.Popup_Obj.transform, false);
        // The Yes button is created but not stored in any field.
        Obj("Yes_Button", Reward.YesNo_Popup.transform, typeof(Image), typeof(Button));
        Reward.YesNo_Text = UI_Text("YesNo_Text", Reward.YesNo_Popup.transform);
        Reward.Notice_Popup = Obj("Notice_Popup", Reward.Popup_Obj.transform, false);
        Reward.Notice_Text = UI_Text("Notice_Text", Reward.Notice_Popup.transform);
        Reward.Loading_Text = UI_Text("Loading_Text", rb);

        Game_Test.Register_Items();
    }

    /// <summary>Loads the scene as Unity does: every root object active, then one frame (Awake, Start).</summary>
    public Play_Scene Start()
    {
        // Activates the roots in this order, so components under Manager get Awake before
        // SceneSupport_Auto does. The Player, path group and door roots are not on this list.
        foreach (GameObject go in new[] { Camera_Obj, Canvas, Manager, Support.Etc_Obj_Parent, Support_Obj }) go.SetActive(true);
        // Host.Frame() then advances one frame.
        Host.Frame();
        return this;
    }

    /// <summary>The boss prefab: Entire_Enemy_Move on its root; child 0 "Boss_Colider" (aim, health, collider tagged
    /// Enemy_Tag), its child 0 the visuals with "Boss_Head_Top", its child 1 the skill table with eight projectiles.</summary>
    GameObject Make_Boss(int stage)
    {
        // The root is tagged "Enemy_Line" and the collider child "Enemy_Tag", so lookups by either
        // tag find different objects.
        GameObject root = Host.Prefab("Boss_Obj_Group(Boss_" + stage + ")");
        root.tag = "Enemy_Line";
        var move = root.AddComponent<Entire_Enemy_Move>();
        // The root's SphereCollider is added but disabled.
        root.AddComponent<SphereCollider>().enabled = false;
        // Speed 1, drift time 2 and maximum speed 1.2 are fixed for every stage.
        move.StageBoss_Speed = 1f; move.StageBoss_DriTime = 2f; move.Boss_MaxSpeed = 1.2f;
        // Casts the stage int straight to _Stage, relying on the enum's numeric values lining up
        // with stage numbers.
        move.Enum_Stage = (_Stage)stage; move.Enum_Unit = _Unit.Boss;

        GameObject colider = Host.Prefab("Boss_Colider", root.transform);
        colider.tag = "Enemy_Tag";
        GameObject sprite = Host.Prefab("Boss_Sprite", colider.transform);
        // This one Animator is given to the move script, the health script and the skill table.
        Animator ani = sprite.AddComponent<Animator>();
        Host.Prefab("Boss_Head_Top", sprite.transform);
        move.Boss_Ani = ani;
        var look = colider.AddComponent<Entire_AutoLook>();
        look.Enum_Unit = _Unit.Boss; look.Enum_Look = _Look.Trace;
        var hp = colider.AddComponent<Enemy_Hpbar_Script>();
        colider.AddComponent<CapsuleCollider>();
        colider.AddComponent<AudioSource>();
        hp.Enum_Unit = _Unit.Boss;
        hp.HpBar_Prefab = Bar_Prefab("Boss_Mini_Bar");
        // Health 1000 and defence 100 are the values tests start from.
        hp.Health_MaxVal = 1000f;
        hp.Enemy_Defense = 100f;
        hp.Damage_Text_Prefab = Text_Prefab("Boss_Damage_Text");
        hp.Big_Text_Prefab = Text_Prefab("Boss_Big_Text");
        hp.Potion_Text_Prefab = Text_Prefab("Boss_Potion_Text");
        hp.Boss_Ani = ani;

        GameObject skill = Host.Prefab("Boss_Skill", colider.transform);
        skill.AddComponent<AudioSource>();
        Boss_Skill_Prefab = skill.AddComponent<Boss_SkillTable_Script>();
        // Math.Max turns stage 0 into "Boss_1", while stage 4 gives "Boss_4". Enum.Parse throws
        // ArgumentException when _Boss has no member of that name.
        Boss_Skill_Prefab.Enum_Boss = (_Boss)Enum.Parse(typeof(_Boss), "Boss_" + Math.Max(stage, 1));
        Boss_Skill_Prefab.Enum_Unit = _Unit.Boss;
        Boss_Skill_Prefab.Boss_Colider = colider;
        Boss_Skill_Prefab.Entire_Enemy_Move = move;
        Boss_Skill_Prefab.Enemy_Hpbar_Script = hp;
        Boss_Skill_Prefab.Entire_AutoLook = look;
        Boss_Skill_Prefab.Boss_Ani = ani;
        // An empty array, so the table holds no voice clips.
        Boss_Skill_Prefab.Boss_Voice_Sound = new AudioClip[0];
        Boss_Skill_Prefab.Skill_Prefab = new GameObject[8];
        // For stage 2 this makes "Boss_2_Skill_0" through "Boss_2_Skill_7", filling all eight
        // slots.
        for (int i = 0; i < 8; i++) Boss_Skill_Prefab.Skill_Prefab[i] = Skill_Prefab("Boss_" + stage + "_Skill_" + i);
        return root;
    }

    /// <summary>A boss projectile: moves down its own axis, hits the player for 100 (before the difficulty).</summary>
    public static GameObject Skill_Prefab(string name, int damage = 100)
    {
        GameObject p = Host.Prefab(name);
        p.AddComponent<SphereCollider>();
        p.AddComponent<AudioSource>();
        var s = p.AddComponent<Boss_SkillPrefab_Script>();
        s.This_Sprite = p.AddComponent<SpriteRenderer>();
        s.Prefab_Sprite = new[] { new Sprite() };
        // DeadLimit is set to (7, 4) for every projectile.
        s.DeadLimit = new Vector2(7f, 4f);
        s.Skill_Damage = damage;
        s.Skill_Speed = 3f;
        // The three player-hit prefabs and the barrier and destroy prefabs are named from the
        // projectile's name. For example, "Boss_2_Skill_0" gets "Boss_2_Skill_0_Hit_0" through
        // "_Hit_2".
        s.PlayerHit_Healt_Prfeab = new[] { Host.Prefab(name + "_Hit_0"), Host.Prefab(name + "_Hit_1"), Host.Prefab(name + "_Hit_2") };
        s.PlayerHit_Barrier_Prefab = Host.Prefab(name + "_Barrier_Hit");
        s.SkillDestory_Prefab = Host.Prefab(name + "_Destroy");
        return p;
    }

    /// <summary>A player attack: flies up its own axis and hits what it meets.</summary>
    public static GameObject Attack_Prefab(string name, _PlayerAttack_Type type)
    {
        GameObject p = Host.Prefab(name);
        p.AddComponent<SphereCollider>();
        var a = p.AddComponent<Player_AttackPrefab_Script>();
        a.PlayerAttack_Type = type;
        // Speed 5 and Attack_Hp 1 are fixed. Only the name and type vary.
        a.Attack_Speed = 5;
        a.Attack_Hp = 1;
        // Fills indexes 0 to 2 of the component's BossHit_Prefab array, named like
        // "AttackSpirit_1_Hit_0".
        for (int i = 0; i < 3; i++) a.BossHit_Prefab[i] = Host.Prefab(name + "_Hit_" + i);
        a.Offset_Prefab = Host.Prefab(name + "_Offset");
        // The component's gameObject is p itself.
        return a.gameObject;
    }

    /// <summary>An effect that follows its target (Boss_SkillEffect_Script).</summary>
    public static GameObject Effect_Prefab(string name)
    {
        GameObject p = Host.Prefab(name);
        p.AddComponent<Boss_SkillEffect_Script>();
        return p;
    }

    /// <summary>A floating text (Text with Effect_Text_Script).</summary>
    public static GameObject Text_Prefab(string name)
    {
        GameObject p = Host.Prefab(name);
        // The RectTransform goes on before the Text, so the Text is added to a UI-shaped object.
        p.AddComponent(typeof(RectTransform));
        p.AddComponent<Text>();
        p.AddComponent<Effect_Text_Script>();
        return p;
    }

    /// <summary>A small health bar for the canvas, with its "HpBar_Controll" image.</summary>
    public static GameObject Bar_Prefab(string name)
    {
        GameObject p = Host.Prefab(name);
        p.AddComponent(typeof(RectTransform));
        // The "HpBar_Controll" child is part of the prefab, so every bar instantiated from it
        // carries this child with its Image.
        GameObject c = Host.Prefab("HpBar_Controll", p.transform);
        c.AddComponent(typeof(RectTransform));
        c.AddComponent<Image>();
        return p;
    }

    /// <summary>An active scene object under the parent (inactive if active is false).</summary>
    public static GameObject Obj(string name, Transform parent, bool active, params Type[] components)
    {
        // A new GameObject is active by default. Deactivating it first keeps AddComponent from
        // firing Awake or OnEnable before the fields are set.
        var go = new GameObject(name);
        go.SetActive(false);
        // Only children are turned back on. A root stays inactive whatever active says until
        // Start() activates it, and a child set active still waits for its root. For example,
        // Obj("Canvas", null) stays off until Start(), while Obj("Ready_Panel", hud, false) stays
        // off even after that.
        if (parent != null) go.transform.SetParent(parent);
        foreach (Type t in components) go.AddComponent(t);
        if (active && parent != null) go.SetActive(true);
        return go;
    }
    /// <summary>
    /// The overload without the bool always asks for an active object, subject to the root rule
    /// above.
    /// </summary>
    public static GameObject Obj(string name, Transform parent, params Type[] components) { return Obj(name, parent, true, components); }

    /// <summary>
    /// Both helpers make an active child with one UI component and return that component.
    /// </summary>
    static Text UI_Text(string name, Transform parent) { return Obj(name, parent, typeof(Text)).GetComponent<Text>(); }
    static Image UI_Image(string name, Transform parent) { return Obj(name, parent, typeof(Image)).GetComponent<Image>(); }

    static Door_Script Door_Of_Scene()
    {
        // The door is built as its own root. Start() does not activate it, but its Loading_Text
        // child is set active under it.
        GameObject door = Obj("Door", null, typeof(CanvasGroup), typeof(Animator), typeof(AudioSource), typeof(Door_Script));
        door.GetComponent<Door_Script>().Loading_Text = Obj("Loading_Text", door.transform, typeof(Text)).GetComponent<Text>();
        Door_Script.Door_Bool = true; // the door the lobby closed on its way here
        return door.GetComponent<Door_Script>();
    }
}
