// Masteries (scene KillTheBoss_Characteristic) and achievements (scene KillTheBoss_Achievment):
// the scenes' objects are built here as the Unity scenes hold them, and the jobs run through the game's classes.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Mastery_Achievement_Tests : Game_Test
{
    /// <summary>
    /// Titles of the 21 slots of each type, in slot order. Masteries hands them to the slots, and
    /// the saved keys read below, such as Character Point and Character Open, end in them.
    /// </summary>
    static readonly string[][] Titles = {
        new[] { "Force", "Attachment", "Robust stamina", "Basic training", "Ruse", "Disarming", "Evolving armor", "Custom made", "Life and death", "Triangle boomerang", "Super strength", "Destroy", "Patience", "Hopefully the blood", "Gates of hell", "Penetrate", "Immunity", "Combat Instinct", "Annual ring", "Crazy Explosion", "Conversion" },
        new[] { "Shield", "Stubborn", "Iron jail", "Double pace", "Flags of the battlefield", "Rapid sword", "Repair", "Corsair", "Self repair", "Repetition", "Opponent fathom", "Skin Craftsman", "One shot two kill", "Results of training", "Warrior", "Trap", "Showdown", "Explosives", "Eunuch", "Reward of losing", "Cumulative explosion" },
        new[] { "Bonus", "Select", "Chance rabbit", "Strike", "Long war", "What scratch", "Collector", "Raid", "Catalysis", "Deadly", "Emergency Potion", "Gash", "Fracture", "Lucky dream", "Lucky pocket", "Recovery", "Joke", "Double Track", "Blacksmith", "Craftsmanship", "Compensation of Position" } };
    /// <summary>
    /// Type names in row order: 0 STRENGTH, 1 AGILITY, 2 LUCK, the same order Slot indexes.
    /// </summary>
    static readonly string[] Types = { "STRENGTH", "AGILITY", "LUCK" };
    // The skill slots, as Character_Manager.ImproveButton_Check lists them.
    static readonly int[][] Skill_1 = { new[] { 5, 9 }, new[] { 4, 8 }, new[] { 3, 10 } };
    /// <summary>
    /// Slot indices within a row that hold a second-kind skill; index 14 is one in every type.
    /// </summary>
    static readonly int[][] Skill_2 = { new[] { 14, 19 }, new[] { 14, 20 }, new[] { 14, 17 } };

    /// <summary>
    /// When true, Ui builds objects through Host.Prefab and does not activate them; the prefab
    /// builders set it and clear it again.
    /// </summary>
    static bool assets;

    // ---------------------------------------------------------------- host side: scene building

    /// <summary>A UI object (RectTransform) with the given components: active in the scene, or part of a prefab.</summary>
    static GameObject Ui(string name, Transform parent, params Type[] components)
    {
        GameObject go = assets ? Host.Prefab(name, parent) : Make(name, parent);
        go.AddComponent(typeof(RectTransform));
        foreach (Type t in components) go.AddComponent(t);
        // Scene objects are activated here, while prefab objects keep whatever state Host.Prefab
        // gave them.
        if (!assets) go.SetActive(true);
        return go;
    }

    /// <summary>Sets the Inspector's UI references still empty: texts, images, buttons, scroll views, and panels
    /// (an Image with four children holding Image, Button and Text, for the popups' GetChild(n) buttons).</summary>
    static void Fill(Component c)
    {
        // Reflection over public instance fields fills only those typed Text, Image, Button,
        // ScrollRect or GameObject, or arrays of these. References already set are kept, so
        // callers assign the ones they need first. Array fields must already hold an array; each
        // null element becomes a part named by field and index, such as Achiev_Trophy0.
        foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            Type t = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
            if (t != typeof(Text) && t != typeof(Image) && t != typeof(Button) && t != typeof(ScrollRect) && t != typeof(GameObject)) continue;
            // The cast makes the check use UnityEngine.Object's equality, under which a destroyed
            // object also counts as null.
            if (!f.FieldType.IsArray) { if ((UnityEngine.Object)f.GetValue(c) == null) f.SetValue(c, Part(f.Name, c.transform, t)); continue; }
            var a = (Array)f.GetValue(c);
            for (int i = 0; i < a.Length; i++) if (a.GetValue(i) == null) a.SetValue(Part(f.Name + i, c.transform, t), i);
        }
    }

    static object Part(string name, Transform parent, Type t)
    {
        // A component type gets its own bare UI object. A GameObject field gets a panel with four
        // children, each carrying Image, Button and Text, so popup code reaching for GetChild(1)
        // or GetChild(3) finds a button.
        if (t != typeof(GameObject)) return Ui(name, parent).AddComponent(t);
        GameObject panel = Ui(name, parent, typeof(Image));
        for (int i = 0; i < 4; i++) Ui(name + "_" + i, panel.transform, typeof(Image), typeof(Button), typeof(Text));
        return panel;
    }

    /// <summary>The floating gain/loss text prefab.</summary>
    static GameObject Text_Prefab()
    {
        // assets is reset right after, so later Ui calls build scene objects again.
        assets = true;
        GameObject p = Ui("Text_Prefab", null, typeof(Text), typeof(Outline));
        assets = false;
        return p;
    }

    /// <summary>
    /// Starts from a fresh game, then sets the level, one less as TotalLevel, the unspent levels,
    /// and gold also recorded as cumulative gold gained. Character_Ver 2 keeps the masteries from
    /// being converted, which the old-save fact triggers with 1.
    /// </summary>
    static void Save(int level, int remain, int gold)
    {
        Profile_Panel.Init_Game();
        PlayerPrefs.SetInt("KillTheBoss_Player_Level", level);
        PlayerPrefs.SetInt("KillTheBoss_TotalLevel", level - 1);
        PlayerPrefs.SetInt("KillTheBoss_RemainLevel", remain);
        PlayerPrefs.SetInt("KillTheBoss_Gold", gold);
        PlayerPrefs.SetInt("KillTheBoss_GAIN_CumulativeGOLD", gold);
        PlayerPrefs.SetInt("KillTheBoss_Character_Ver", 2);
    }

    /// <summary>The Characteristic scene: the manager, its 63 slots (21 a type) and the hidden profile panel it computes with.</summary>
    static Character_Manager Masteries()
    {
        // References are set before Fill, so it keeps them and only makes the missing UI parts.
        Door_Script door = Make_Door();
        GameObject profile = Make("Profile_Panel", null, typeof(AudioSource), typeof(Profile_Panel));
        GameObject text = Text_Prefab();
        GameObject go = Make("Character_Manager", null, typeof(AudioSource), typeof(Character_Manager));
        var m = go.GetComponent<Character_Manager>();
        m.Door_Script = door; m.Profile_Panel = profile; m.Text_Prefab = text;
        Fill(m);
        GameObject[][] rows = { m.Strength_Obj, m.Agility_Obj, m.Luck_Obj };
        // Builds 63 slots, each with a Point child at index 0 and a Mask child at index 1; the
        // skill fact reads child 1 to see whether a slot is masked.
        for (int t = 0; t < 3; t++)
            for (int i = 0; i < 21; i++)
            {
                GameObject s = Ui(Titles[t][i], go.transform, typeof(Image), typeof(AudioSource), typeof(Character_Slot));
                GameObject point = Ui("Point", s.transform, typeof(Text));
                Ui("Mask", s.transform, typeof(Image));
                var c = s.GetComponent<Character_Slot>();
                // Slot_Lv puts three slots in a tier: index 5 gives 5/3+1 = 2, and index 18 gives
                // tier 7. Each point adds Puls_Value 2 to the title's Value key, as Force goes
                // from 8 to 12 after two points.
                c.Charac_Title = Titles[t][i]; c.Charac_Type = Types[t]; c.Puls_Value = 2; c.Slot_Lv = i / 3 + 1;
                c.CurrentPoint_Obj = point; c.CurrentPoint_Text = point.GetComponent<Text>();
                // A slot is a skill of a kind when its index is in that type's Skill_1 or Skill_2
                // list; STRENGTH index 5, Disarming, is one.
                c.Skill_Slot_1 = Array.IndexOf(Skill_1[t], i) >= 0; c.Skill_Slot_2 = Array.IndexOf(Skill_2[t], i) >= 0;
                c.Text_Prefab = text; c.Gold_Point = m.Gold_Point; c.Character_Manager = go; c.Profile_Panel = profile;
                rows[t][i] = s;
            }
        // The manager is activated and one frame run, so it has shown its first slot, Force,
        // before the fact checks it.
        go.Activate();
        Host.Frame();
        return m;
    }

    /// <summary>
    /// type is 0 STRENGTH, 1 AGILITY or 2 LUCK; i is the index in that row.
    /// </summary>
    static Character_Slot Slot(Character_Manager m, int type, int i)
    {
        return new[] { m.Strength_Obj, m.Agility_Obj, m.Luck_Obj }[type][i].GetComponent<Character_Slot>();
    }

    static int Gold { get { return PlayerPrefs.GetInt("KillTheBoss_Gold"); } }
    static int Remain { get { return PlayerPrefs.GetInt("KillTheBoss_RemainLevel"); } }
    static int Points(string title) { return PlayerPrefs.GetInt("Character Point " + title); }

    /// <summary>
    /// Opens the deepen popup for a type and presses its child 3, the confirming button among the
    /// four Part made.
    /// </summary>
    static void Deepen(Character_Manager m, string type)
    {
        m.Deepen_Popup(type);
        m.CharacterNotice_Popup.transform.GetChild(3).GetComponent<Button>().onClick.Invoke();
    }

    // ---------------------------------------------------------------- masteries

    [Fact]
    public void Masteries_open_improve_undo_reset_deepen()
    {
        // Level 12 with 11 unspent levels and 300000 gold.
        Save(12, 11, 300000);
        Character_Manager m = Masteries();

        Assert.Equal(9, Slot(m, 2, 20).Max_Point);
        Assert.Equal(7, Slot(m, 2, 20).Learn_LevelValue);
        Assert.Equal(21, Slot(m, 1, 19).NeedMin_TypeLevel);
        Assert.Equal("11EA", m.RemainLevel_Text.text);
        Assert.Equal("Force", m.Charac_Name_Text.text);
        Assert.Equal(8, PlayerPrefs.GetInt("Force Value"));

        m.Imporve_Button();                                    // open Force: one level spent
        Assert.Equal("Open", PlayerPrefs.GetString("Character Open Force"));
        Assert.Equal(10, Remain);
        Assert.Equal(1, PlayerPrefs.GetInt("STRENGTH Entire Point"));
        Assert.Equal("50", m.Improve_Gold_Text.text);

        m.Imporve_Button();                                    // (1+1)^3*25*(0+2)-350
        m.Imporve_Button();                                    // (1+1)^3*25*(1+2)-350
        // Opening took no gold, and the two points cost 50 and 250 by the formulas above, 300 in
        // all; Force Value climbs 2 a point, from 8 to 12.
        Assert.Equal(300000 - 50 - 250, Gold);
        Assert.Equal(2, Points("Force"));
        Assert.Equal(12, PlayerPrefs.GetInt("Force Value"));
        Assert.Equal("2/3", Slot(m, 0, 0).CurrentPoint_Text.text);

        // Undo takes back only the last point and its 250.
        m.Undo_Button();
        Assert.Equal(300000 - 50, Gold);
        Assert.Equal(1, Points("Force"));

        // Reset, confirmed by the YesNo popup's child 1, returns all gold and levels and closes
        // the slot.
        m.Reset_Popup();
        m.YesNo_Popup.transform.GetChild(1).GetComponent<Button>().onClick.Invoke();
        Assert.Equal(300000, Gold);
        Assert.Equal(0, Points("Force"));
        Assert.Equal(11, Remain);
        Assert.Equal("", PlayerPrefs.GetString("Character Open Force"));
        Assert.Equal(8, PlayerPrefs.GetInt("Force Value"));

        // Deepening LUCK costs 250000, leaving 50000. It marks the type Free, swaps its deepen
        // object for the free one and closes the character popup.
        Deepen(m, "LUCK");
        Assert.Equal(50000, Gold);
        Assert.Equal("Free", PlayerPrefs.GetString("KillTheBoss_DeepenLUCK"));
        Assert.True(m.CharcDeep_Free_Obj[2].activeSelf);
        Assert.False(m.CharcDeep_Obj[2].activeSelf);
        Assert.False(m.CharacterPopup_Obj.activeSelf);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Refusals_without_gold_levels_or_the_type_level()
    {
        // One unspent level and 40 gold: enough to open a slot, not to buy a point.
        Save(12, 1, 40);
        Character_Manager m = Masteries();

        m.Imporve_Button();                                    // opening Force costs no gold
        m.Imporve_Button();                                    // a point costs 50: refused
        Assert.False(m.ImproveButton_Bool);
        Assert.Equal(40, Gold);
        Assert.Equal(0, Points("Force"));
        Assert.Equal(0, Remain);

        Slot(m, 0, 1).SlotDetail_Button();                     // no level left to open another
        Assert.False(m.ImproveButton_Bool);
        m.Imporve_Button();
        Assert.Equal("", PlayerPrefs.GetString("Character Open Attachment"));

        Slot(m, 1, 3).SlotDetail_Button();                     // needs one AGILITY level first
        Assert.False(Slot(m, 1, 3).Slot_EnableBool);
        // Opening Force gave STRENGTH one level, so STRENGTH's tier-2 slot is enabled while
        // AGILITY's is not.
        Assert.True(Slot(m, 0, 3).Slot_EnableBool);

        Deepen(m, "AGILITY");                                  // 250000 gold: refused with a notice
        Assert.Equal(40, Gold);
        Assert.Equal("", PlayerPrefs.GetString("KillTheBoss_DeepenAGILITY"));
        Assert.True(m.Notice_Popup.activeSelf);
        Assert.Equal(Json_Translation_Script.Translation_Main_Etc(31), m.Notice_Text.text);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Top_tier_needs_deepening_and_deepening_another_relocks_it()
    {
        // Level 33 with 20 unspent levels and STRENGTH already 21 points deep, with 1000 gold
        // spent in it.
        Save(33, 20, 600000);
        PlayerPrefs.SetInt("STRENGTH Entire Point", 21);
        PlayerPrefs.SetInt("STRENGTH Entire Gold", 1000);
        Character_Manager m = Masteries();

        // Slot 18 is tier 7: the type level allows it, but improving stays off until STRENGTH is
        // deepened.
        Slot(m, 0, 18).SlotDetail_Button();
        Assert.True(Slot(m, 0, 18).Slot_EnableBool);
        Assert.False(m.ImproveButton_Bool);

        Deepen(m, "STRENGTH");
        Slot(m, 0, 18).SlotDetail_Button();
        m.Imporve_Button();
        Assert.Equal("Open", PlayerPrefs.GetString("Character Open Annual ring"));
        // Opening Annual ring spends seven levels, from 20 to 13.
        Assert.Equal(13, Remain);

        Deepen(m, "AGILITY");                                  // STRENGTH is reset (its gold back) and locked again
        Assert.Equal("Lock", PlayerPrefs.GetString("KillTheBoss_DeepenSTRENGTH"));
        Assert.Equal("Free", PlayerPrefs.GetString("KillTheBoss_DeepenAGILITY"));
        Assert.Equal("", PlayerPrefs.GetString("Character Open Annual ring"));
        Assert.Equal(20, Remain);
        // Both deepenings cost 250000, 500000 together, and STRENGTH's reset returns the 1000
        // spent in it.
        Assert.Equal(600000 - 500000 + 1000, Gold);
        Assert.True(m.CharcDeep_Obj[0].activeSelf);
        Assert.False(m.CharcDeep_Free_Obj[0].activeSelf);
        Slot(m, 0, 18).SlotDetail_Button();
        Assert.False(m.ImproveButton_Bool);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void One_skill_of_a_kind_and_undo_kept_for_slots_that_rest_on_it()
    {
        Save(12, 11, 1000);
        Character_Manager m = Masteries();
        m.Imporve_Button();                                    // Force
        Slot(m, 2, 0).SlotDetail_Button();                     // Bonus: LUCK 1
        m.Imporve_Button();
        Slot(m, 0, 5).SlotDetail_Button();                     // Disarming, a skill
        m.Imporve_Button();
        // Force and Bonus open for one level each and Disarming, on tier 2, for two, so 11 drops
        // to 7.
        Assert.Equal(7, Remain);
        // Child 1 is the Mask: the held skill is unmasked, while Strike, LUCK's skill of the same
        // kind, is masked.
        Assert.False(Slot(m, 0, 5).transform.GetChild(1).gameObject.activeSelf);
        Assert.True(Slot(m, 2, 3).transform.GetChild(1).gameObject.activeSelf);

        Slot(m, 2, 3).SlotDetail_Button();                     // Strike is open to LUCK 1, but another skill is held
        Assert.True(Slot(m, 2, 3).Slot_EnableBool);
        Assert.False(m.ImproveButton_Bool);

        Slot(m, 0, 0).SlotDetail_Button();                     // Disarming needs STRENGTH 1 besides itself: Force stays
        Assert.False(m.UndoButton_Bool);
        m.Undo_Button();
        Assert.Equal("Open", PlayerPrefs.GetString("Character Open Force"));

        // Undoing Disarming itself closes it and returns its two levels, from 7 to 9.
        Slot(m, 0, 5).SlotDetail_Button();
        m.Undo_Button();
        Assert.Equal("", PlayerPrefs.GetString("Character Open Disarming"));
        Assert.Equal(9, Remain);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Old_save_is_reset_to_its_levels_and_low_levels_lock_the_trees()
    {
        // A version-1 save at level 8 with Force opened, two points bought and 300 gold spent.
        Save(8, 0, 5000);
        PlayerPrefs.SetInt("KillTheBoss_Character_Ver", 1);
        PlayerPrefs.SetString("Character Open Force", "Open");
        PlayerPrefs.SetInt("Character Point Force", 2);
        PlayerPrefs.SetInt("STRENGTH Entire Point", 1);
        PlayerPrefs.SetInt("STRENGTH Entire Gold", 300);
        Character_Manager m = Masteries();
        // At level 8 the first tree's scroll is disabled.
        Assert.False(m.Character_Scroll[0].enabled);

        // The conversion runs within 0.5 s. It sets version 2 and clears all points and openings,
        // sets TotalLevel and the unspent levels to 7 (the level less one), and returns the 300
        // gold, from 5000 to 5300.
        Host.Run(0.5f);
        Assert.Equal(2, PlayerPrefs.GetInt("KillTheBoss_Character_Ver"));
        Assert.Equal(7, Remain);
        Assert.Equal(7, PlayerPrefs.GetInt("KillTheBoss_TotalLevel"));
        Assert.Equal(0, PlayerPrefs.GetInt("STRENGTH Entire Point"));
        Assert.Equal(0, Points("Force"));
        Assert.Equal(5300, Gold);
        Assert.Equal("7EA", m.RemainLevel_Text.text);
        Assert.Empty(Host.Errors);
    }

    // ---------------------------------------------------------------- achievements

    /// <summary>A profile panel (the scene's HUD) whose Start runs: texts, images, points and the floating text.</summary>
    static Profile_Panel Profile()
    {
        GameObject go = Make("Profile_Panel", null, typeof(AudioSource), typeof(Profile_Panel));
        var p = go.GetComponent<Profile_Panel>();
        // Profile_Circle_Sprite gets a two-element array; Fill does not touch Sprite fields.
        p.Text_Prefab = Text_Prefab();
        p.Profile_Circle_Sprite = new Sprite[2];
        Fill(p);
        go.Activate();
        return p;
    }

    static Sprite[] Sprites(string name, int n)
    {
        var s = new Sprite[n];
        // Loads Achiev/ plus name plus i from Resources, for i from 0 to n-1.
        for (int i = 0; i < n; i++) s[i] = Resources.Load<Sprite>("Achiev/" + name + i);
        return s;
    }

    /// <summary>The achievement slot prefab: mark, title, reward (its icon resized for Etc), gauge, button, daily tag, five trophies.</summary>
    static GameObject Slot_Prefab()
    {
        assets = true;
        GameObject p = Ui("Achievment_Slot", null);
        var s = p.AddComponent<Achievment_Slot>();
        s.Achiev_Mark = Ui("Mark", p.transform).AddComponent<Image>();
        s.Achiev_Title = Ui("Title", p.transform).AddComponent<Text>();
        s.Reward_Image = Ui("Icon", Ui("Reward", p.transform).transform).AddComponent<Image>();
        // Allocated with five null elements so that Fill makes the five trophy images.
        s.Achiev_Trophy = new Image[5];
        Fill(s);
        assets = false;
        return p;
    }

    static Achievment_Manager Achievements()
    {
        Door_Script door = Make_Door();
        Profile_Panel profile = Profile();
        GameObject go = Make("Achievment_Manager", null, typeof(AudioSource), typeof(Achievment_Manager));
        // General, the list the slots go into, has to sit under the manager's first child, where
        // General below looks for it.
        Ui("General", Ui("Scroll", go.transform).transform);
        var m = go.GetComponent<Achievment_Manager>();
        m.Profile_Panel = profile; m.Door_Script = door; m.AchievmentPrefab = Slot_Prefab();
        m.Achiev_Mark = Sprites("Mark", 4); m.Achiev_Trophy = Sprites("Trophy", 2);
        m.Gauge_Image = Sprites("Gauge", 3); m.Reward_Image = Sprites("Reward", 4);
        Fill(m);
        go.Activate();
        Host.Frame();
        return m;
    }

    /// <summary>
    /// The list is reached through child 0 of the manager, the Scroll object.
    /// </summary>
    static Transform General(Achievment_Manager m) { return m.transform.GetChild(0).FindChild("General"); }

    /// <summary>
    /// Matches by translated title text and returns null when no slot has it. The list is searched
    /// on each call, since receiving a reward replaces the slot.
    /// </summary>
    static Achievment_Slot Find(Achievment_Manager m, int title)
    {
        foreach (Transform t in General(m))
            if (t.GetComponent<Achievment_Slot>().Achiev_Title.text == Json_Translation_Script.Translation_Achive(title)) return t.GetComponent<Achievment_Slot>();
        return null;
    }

    /// <summary>
    /// Position in the General list, or -1 when the slot is not in it; the sort checks compare
    /// these positions.
    /// </summary>
    static int Index(Achievment_Manager m, Achievment_Slot s)
    {
        for (int i = 0; i < General(m).childCount; i++) if (General(m).GetChild(i) == s.transform) return i;
        return -1;
    }

    /// <summary>
    /// The button must be enabled. 1.1 s of run time covers the receive animation, after which the
    /// slot has been replaced, so callers look it up again with Find.
    /// </summary>
    static void Receive(Achievment_Slot s)
    {
        Assert.True(s.Receive_Btn.enabled);
        s.Receive_Btn.onClick.Invoke();
        Host.Run(1.1f);
    }

    /// <summary>
    /// Time left to midnight as HH:MM, with minutes truncated: at 13:45:30 it is 36870 s, shown as
    /// 10:14.
    /// </summary>
    static string Countdown(DateTime now)
    {
        int left = 86400 - now.Hour * 3600 - now.Minute * 60 - now.Second;
        return (left / 3600).ToString("00") + ":" + (left / 60 % 60).ToString("00");
    }

    [Fact]
    public void Achievements_list_countdown_and_receive()
    {
        Profile_Panel.Init_Game();
        PlayerPrefs.SetInt("KillTheBoss_Fight_0", 3);          // daily: three fights won
        PlayerPrefs.SetInt("KillTheBoss_Growth_7", 3);         // STRENGTH level 3
        DateTime before = DateTime.Now;
        Achievment_Manager m = Achievements();
        // The time taken before or after building is accepted, in case a minute turns while the
        // scene starts.
        Assert.Contains(m.Achiev_Time_Text.text, new[] { Countdown(before), Countdown(DateTime.Now) });

        // 44 slots, with the daily for three fights won listed first and ready to receive for +4.
        Assert.Equal(44, General(m).childCount);
        Achievment_Slot daily = General(m).GetChild(0).GetComponent<Achievment_Slot>();
        Assert.Equal(Json_Translation_Script.Translation_Achive(2), daily.Achiev_Title.text);
        Assert.Equal(Json_Translation_Script.Translation_Achive(36), General(m).GetChild(4).GetComponent<Achievment_Slot>().Achiev_Title.text);
        Assert.True(daily.Achiev_Daily.activeSelf);
        Assert.Equal("Receive", daily.Gauge_Text.text);
        Assert.Equal("+4", daily.Reward_Text.text);

        Receive(daily);
        // The +4 lifts activity to 14 and counts one daily in Etc_0 and one trophy. The list keeps
        // its 44 slots, and the daily, now Complete, shows the filled trophy at index 2.
        Assert.Equal(14, PlayerPrefs.GetInt("KillTheBoss_Activity"));
        Assert.Equal("Complete", PlayerPrefs.GetString("KillTheBoss_Fight_0_Clear"));
        Assert.Equal(1, PlayerPrefs.GetInt("KillTheBoss_Etc_0"));
        Assert.Equal("1", m.Total_Trophy_Text.text);
        Assert.Equal(44, General(m).childCount);
        daily = Find(m, 2);
        Assert.Equal("Complete", daily.Gauge_Text.text);
        Assert.False(daily.Receive_Btn.enabled);
        Assert.Same(m.Achiev_Trophy[1], daily.Achiev_Trophy[2].sprite);

        Receive(Find(m, 36));
        // STRENGTH level 3 earns its first step's 100 gold and first trophy; the next step asks
        // for 6.
        Assert.Equal(100, PlayerPrefs.GetInt("KillTheBoss_Gold"));
        Assert.Equal(1, PlayerPrefs.GetInt("KillTheBoss_Growth_7_Trophy_Value"));
        Achievment_Slot growth = Find(m, 36);
        Assert.Equal("3/6", growth.Gauge_Text.text);
        Assert.Equal(Json_Translation_Script.Translation_Achive(46) + "6", growth.Gauge_Title.text);
        Assert.Same(m.Achiev_Trophy[1], growth.Achiev_Trophy[0].sprite);
        Assert.Same(m.Achiev_Trophy[0], growth.Achiev_Trophy[1].sprite);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Potions_diamonds_and_the_last_trophy()
    {
        Profile_Panel.Init_Game();
        // One Living_1, 500 counted in Etc_8, and Fight_2 already holding all five trophies.
        PlayerPrefs.SetInt("KillTheBoss_Living_1", 1);
        PlayerPrefs.SetInt("KillTheBoss_Etc_8", 500);
        PlayerPrefs.SetInt("KillTheBoss_Fight_2", 500);
        PlayerPrefs.SetInt("KillTheBoss_Fight_2_Trophy_Value", 5);
        Achievment_Manager m = Achievements();

        Achievment_Slot done = Find(m, 11);                    // all five trophies: complete, last in its mark
        Assert.Equal("Complete", done.Gauge_Text.text);
        Assert.False(done.Receive_Btn.enabled);
        Assert.True(Index(m, done) > Index(m, Find(m, 12)));

        // Receiving the Living_1 step gives one potion; the next step needs 2.
        Receive(Find(m, 50));
        Assert.Equal(1, PlayerPrefs.GetInt("KillTheBoss_Potion_Number"));
        Assert.Equal("1/2", Find(m, 50).Gauge_Text.text);

        Achievment_Slot etc = Find(m, 77);
        // Etc slots show Reward_Image[3]. The first step pays 5 diamonds, and the second receipt
        // brings KillTheBoss_Total_Receive to 2.
        Assert.Same(m.Reward_Image[3], etc.Reward_Image.sprite);
        Receive(etc);
        Assert.Equal(5, PlayerPrefs.GetInt("KillTheBoss_Dia"));
        Assert.Equal("Receive", Find(m, 77).Gauge_Text.text);   // 500 counted: the next step is ready too
        Assert.Equal("+10", Find(m, 77).Reward_Text.text);
        Assert.Equal(2, PlayerPrefs.GetInt("KillTheBoss_Total_Receive"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Daily_missions_reset_when_the_date_changes()
    {
        Profile_Panel.Init_Game();
        int today = DateTime.Now.Month * 100 + DateTime.Now.Day;
        // Daily_OffLine holds month*100+day. It is set to a date other than today (1231 when today
        // is 101, else 101), so entering starts a new day.
        PlayerPrefs.SetInt("Daily_OffLine", today == 101 ? 1231 : 101);
        PlayerPrefs.SetInt("KillTheBoss_Fight_0", 3);
        PlayerPrefs.SetString("KillTheBoss_Fight_0_Clear", "Complete");
        PlayerPrefs.SetInt("KillTheBoss_Etc_0", 2);
        Achievment_Manager m = Achievements();

        // Either date is accepted in case midnight passes during the run.
        Assert.Contains(PlayerPrefs.GetInt("Daily_OffLine"), new[] { today, DateTime.Now.Month * 100 + DateTime.Now.Day });
        Assert.Equal("Open", PlayerPrefs.GetString("Daily_Popup"));
        // The new day empties the daily counter and resets the daily slot: 0/3, an empty gauge, no
        // receive button and an empty trophy.
        Assert.Equal(0, PlayerPrefs.GetInt("KillTheBoss_Etc_0"));
        Achievment_Slot daily = Find(m, 2);
        Assert.Equal("0/3", daily.Gauge_Text.text);
        Assert.Equal(0f, daily.Gauge_Image.fillAmount);
        Assert.False(daily.Receive_Btn.enabled);
        Assert.Same(m.Achiev_Trophy[0], daily.Achiev_Trophy[2].sprite);

        DateTime start = DateTime.Now;                         // the countdown ticks each second
        Host.Run(120f, 1f);
        // The expected texts cover the countdown 119 or 120 s after the start, or with the clock
        // read after the run.
        Assert.Contains(m.Achiev_Time_Text.text, new[] { Countdown(start.AddSeconds(120)), Countdown(start.AddSeconds(119)), Countdown(DateTime.Now.AddSeconds(120)) });
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Gauge_empties_while_the_reward_is_received()
    {
        Profile_Panel.Init_Game();
        PlayerPrefs.SetInt("KillTheBoss_Living_0", 1);
        Achievment_Manager m = Achievements();
        // Title 4 is the daily that one Living_0 completes; clicking disables its button at once.
        Achievment_Slot daily = Find(m, 4);
        daily.Receive_Btn.onClick.Invoke();
        Assert.False(daily.Receive_Btn.enabled);

        // Halfway through, the gauge is draining. After 1.1 s the old slot is destroyed, which
        // Unity's equality reports as null, a new Complete slot replaces it, and the potion count
        // reads 2.
        Host.Run(0.5f);
        Assert.InRange(daily.Gauge_Image.fillAmount, 0.01f, 0.99f);
        Host.Run(0.6f);
        Assert.True(daily == null);
        Assert.Equal("Complete", Find(m, 4).Gauge_Text.text);
        Assert.Equal(2, PlayerPrefs.GetInt("KillTheBoss_Potion_Number"));
        Assert.Empty(Host.Errors);
    }
}
