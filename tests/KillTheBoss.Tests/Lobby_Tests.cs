/*
 * Drives the lobby scene set up by Lobby_Scene through its player-facing flows, checking both what
 * is on screen and what is left in PlayerPrefs. Each test seeds PlayerPrefs, calls Lobby() to
 * build and start the scene, then acts through button callbacks, animation events sent with
 * Host.Send, and simulated time from Host.Run or Host.Frame. A scene change goes through the door:
 * a navigation call only picks the target, and Door_Closed delivers the closing event and reports
 * which scene became active. PlayerPrefs survive repeated Lobby() calls within one test, so
 * counters such as the tutorial step carry from one visit to the next. Every test ends by
 * requiring Host.Errors to be empty.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class Lobby_Tests : Lobby_Scene
{
    /// <summary>The door's closing animation ends: the next scene loads.</summary>
    string Door_Closed()
    {
        // Tests can read Door.Next_Scene before this call to see the chosen target while the lobby
        // is still the active scene; only this event makes the switch.
        Host.Send(Door.gameObject, "Door_Close_AniEdit");
        return SceneManager.GetActiveScene().name;
    }

    [Fact]
    public void Lobby_start_up_and_HUD()
    {
        // Main_Coordinate_X holds the lobby background's scroll position; the 1000 seeded here
        // must come back as the background's localPosition.x after start-up.
        PlayerPrefs.SetFloat("Main_Coordinate_X", 1000f);
        // Two swords in the index-Name-Type-Grade-Value; form. With a sword bag of 8, this leaves
        // 6 empty slots and the text 2/8.
        PlayerPrefs.SetString("content_Sword", "0-No_1-Sword-Common-0;3-No_2-Sword-Rare-1;");
        PlayerPrefs.SetInt("KillTheBoss_Potion_Number", 3);

        Lobby();

        Assert.Equal(1000f, Main.Main_Scroll_Coordinate_BG.transform.localPosition.x);
        Assert.Equal("Inventory", Main.Inventory_Text.text);
        Assert.Equal("Masteries", Main.Masteries_Text.text);
        Assert.Same(Json_Translation_Script.English_FONTH_Font, Main.Inventory_Text.font);
        Assert.True(Door.gameObject.activeSelf);
        Assert.True(Door.GetComponent<Animator>().GetBool("Open_The_Door"));
        // Etc_1 is the tutorial step. A first visit sets it to 1, and the navigation test advances
        // it from there.
        Assert.Equal(1, PlayerPrefs.GetInt("KillTheBoss_Etc_1"));
        Assert.Equal(6, PlayerPrefs.GetInt("emptySlots_Sword"));
        Assert.Equal("2/8", UIBox.Sword_Text.text);
        Assert.Equal("1/8", UIBox.Armor_Text.text);
        Assert.Equal("0/30", UIBox.Materials_Text.text);
        Assert.Equal("3", UIBox.Potion_Text.text);
        // With the default language the link button shows Url_Sprite[1]; under Korean the daily
        // notice test expects index 0.
        Assert.Same(Main.Url_Sprite[1], Main.Naver_or_Facebook.sprite);
        Assert.True(Main.Achievment_Point.activeSelf); // the first visit earns "First steps"
        Assert.False(Main.Masteries_Point.activeSelf);
        Assert.False(Main.Main_Popup_Obj.activeSelf);
        Assert.False(Smelt.Smelt_Time_Obj.activeSelf);
        Assert.True(!Main.Main_Bg_Obj[0].activeSelf && Main.Main_Bg_Obj[2].activeSelf && !Main.Main_Bg_Obj[3].activeSelf);
        Assert.NotNull(GameObject.Find("Main_Audio(Clone)"));

        // The door is opened first, because the Escape press and the navigation calls are only
        // checked once Door_Open_AniEdit has been sent.
        Host.Send(Door.gameObject, "Door_Open_AniEdit");
        // Escape from the lobby targets the intro scene and leaves the audio object alive across
        // the switch, unlike SceneLoad_Intro in the navigation test.
        Input.Press(KeyCode.Escape);
        Host.Frame();
        Assert.Equal("KillTheBoss_Intro", Door.Next_Scene);
        Assert.Equal("KillTheBoss_Intro", Door_Closed());
        Assert.NotNull(GameObject.Find("Main_Audio(Clone)"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Achievement_toasts_on_entry()
    {
        // Four counters are raised to 1000, yet only three toasts appear, so there is not one
        // toast per counter; Living_1's clear flag is checked on its own as NotReceive.
        foreach (string a in new[] { "Fight_1", "Fight_2", "Growth_1", "Living_1" }) PlayerPrefs.SetInt("KillTheBoss_" + a, 1000);

        Lobby();

        Transform parent = Main.Achiev_Parent.transform;
        Assert.Equal(3, parent.childCount);
        // In each toast, child 1 holds the title Text and child 0 the mark Image.
        Assert.Equal(new[] { "Challenger", "Victor", "Sharp" }, new[] { 0, 1, 2 }.Select(i => parent.GetChild(i).GetChild(1).GetComponent<Text>().text));
        Assert.Same(Main.Achievment_Manager.Achiev_Mark[1], parent.GetChild(2).GetChild(0).GetComponent<Image>().sprite);
        Assert.True(parent.GetChild(0).GetComponent<LayoutElement>().enabled);
        Assert.True(Main.Achievment_Point.activeSelf);
        Assert.Equal("NotReceive", PlayerPrefs.GetString("KillTheBoss_Living_1_Clear"));

        // The toasts fade in one after another. At 1.4 s the first is still at alpha 0; at 2.3 s
        // it is above 0.9 while the third has not started; by 8.3 s all three objects are
        // destroyed.
        Host.Run(1.4f);
        Assert.Equal(0f, parent.GetChild(0).GetComponent<CanvasGroup>().alpha);
        Host.Run(0.9f);
        Assert.True(parent.GetChild(0).GetComponent<CanvasGroup>().alpha > 0.9f);
        Assert.Equal(0f, parent.GetChild(2).GetComponent<CanvasGroup>().alpha);
        Host.Run(6f);
        Assert.Equal(0, parent.childCount);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Level_up_box_pays_its_gold()
    {
        // Level 2 with 30 EXP gains exactly one level. The box reports level 3 with 5 EXP carried
        // over against the new maximum, plus a 200 gold reward, and a masteries point appears.
        PlayerPrefs.SetInt("KillTheBoss_Player_Level", 2);
        PlayerPrefs.SetInt("KillTheBoss_CurrentExp_Value", 30);

        Lobby();

        Assert.Equal(3, PlayerPrefs.GetInt("KillTheBoss_Player_Level"));
        Assert.True(Main.LevelUp_Box.activeSelf);
        // While the box is open, HomeKey_Controll is false; LevelUp_BoxOff turns it back on.
        Assert.False(Profile_Panel.HomeKey_Controll);
        Assert.Equal("3", Main.LevelUp_Text.text);
        Assert.Equal("EXP 5/" + PlayerPrefs.GetInt("KillTheBoss_CurrentExp_Max"), Main.LevelUp_Exp.text);
        Assert.Equal("+200", Main.LevelUp_Gold_Text.text);
        Assert.True(Main.Masteries_Point.activeSelf);

        // The gold is paid only when the box closes. Afterwards the saved gold and Gold_Text both
        // read 200, and a +200 Text is added under Gold_Point.
        Main.LevelUp_BoxOff();

        Assert.False(Main.LevelUp_Box.activeSelf);
        Assert.True(Profile_Panel.HomeKey_Controll);
        Assert.Equal(200, PlayerPrefs.GetInt("KillTheBoss_Gold"));
        Assert.Equal("200", Profile.Gold_Text.text);
        Assert.Equal("+200", Profile.Gold_Point.transform.GetChild(0).GetComponent<Text>().text);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Navigation_steps_the_tutorial_and_closes_the_door()
    {
        (Action<Main_Scene_Button> click, string scene, int step)[] moves =
        {
            (b => b.Move_Characteristic(), "KillTheBoss_Characteristic", 1),
            (b => b.Move_Inventory(), "KillTheBoss_Inventory", 2),
            (b => b.Move_ItemStore(), "KillTheBoss_ItemStore", 2),
            (b => b.Move_Characteristic(), "KillTheBoss_Characteristic", 3),
            (b => b.Move_ItemStore(), "KillTheBoss_ItemStore", 4),
            (b => b.Move_CashStore(), "KillTheBoss_CashStore", 5),
            (b => b.Move_Inventory(), "KillTheBoss_Inventory", 5),
            (b => b.Move_Achievment(), "KillTheBoss_Achievment", 5),
            (b => b.Move_Encyclopedia(), "KillTheBoss_Encyclopedia", 5),
            (b => b.Move_Main(), "KillTheBoss_Main", 5),
        };
        // Each row holds the button call, the scene the door should load, and the tutorial step
        // expected after it. The first visit sets the step to 1, and only the expected order moves
        // it: Inventory 1→2, Characteristic 2→3, ItemStore 3→4, CashStore 4→5. Out-of-order visits
        // (the first Characteristic, the first ItemStore) and every visit after 5 leave it
        // unchanged.
        foreach (var m in moves)
        {
            Lobby();
            Host.Send(Door.gameObject, "Door_Open_AniEdit");
            // The background sits at -700 while the saved value is 0, so the assert can tell
            // whether the click stores the current scroll. Most buttons save -700; Encyclopedia
            // and Main leave 0.
            Main.Main_Scroll_Coordinate_BG.transform.localPosition = new Vector3(-700f, 0f, 0f);
            PlayerPrefs.SetFloat("Main_Coordinate_X", 0f);
            m.click(Buttons);
            Assert.Equal(m.step, PlayerPrefs.GetInt("KillTheBoss_Etc_1"));
            Assert.Equal(m.scene.EndsWith("Encyclopedia") || m.scene.EndsWith("Main") ? 0f : -700f, PlayerPrefs.GetFloat("Main_Coordinate_X"));
            Assert.Equal(m.scene, Door_Closed());
        }

        Lobby();
        Host.Send(Door.gameObject, "Door_Open_AniEdit");
        // Leaving for the intro through SceneLoad_Intro, unlike Escape, destroys the lobby audio
        // object and clears Main_Audio_Bool.
        Main.SceneLoad_Intro();
        Host.Frame();
        Assert.Null(GameObject.Find("Main_Audio(Clone)"));
        Assert.False(Main_Manager.Main_Audio_Bool);
        Assert.Equal("KillTheBoss_Intro", Door_Closed());
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Daily_notice_links_GameDuck_and_coupon_panel()
    {
        // Korean becomes the device language, and its translation tables are filled with the
        // English entries so every lookup under Korean still returns a text.
        Json_Translation_Script.Device_Language = "Korean";
        Json_Translation_Script.Multilingual_Json_Dictionary_Main_Etc = new() { ["Korean"] = Json_Translation_Script.English_Json_Dictionary_Main_Etc["English"] };
        Json_Translation_Script.Multilingual_Json_Dictionary_Achive = new() { ["Korean"] = Json_Translation_Script.English_Json_Dictionary_Achive["English"] };
        // On entry under Korean, the daily notice opens, shows Popup_Sprite[0] and blocks the home
        // key.
        Lobby();
        var notice = Main.Main_Popup_Obj.GetComponent<Main_Popup>();
        Assert.True(Main.Main_Popup_Obj.activeSelf);
        Assert.False(Profile_Panel.HomeKey_Controll);
        Assert.Same(notice.Popup_Sprite[0], notice.Popup_Image.sprite);
        Assert.Same(Main.Url_Sprite[0], Main.Naver_or_Facebook.sprite);

        // Both link calls are recorded in Host.Opened_Urls. The notice closes through a short
        // animation, so its object is checked only after 0.3 s, when Daily_Popup has been saved as
        // Close.
        notice.Main_Popup_Url();
        Main.Naver_or_Facebook_Button();
        notice.Main_Popup_off();
        Host.Run(0.3f);
        Assert.False(Main.Main_Popup_Obj.activeSelf);
        Assert.Equal("Close", PlayerPrefs.GetString("Daily_Popup"));
        Assert.True(Profile_Panel.HomeKey_Controll);

        // The coupon panel blocks the home key while open and gives it back on close, in the same
        // way as the notice.
        Main.Coupon_Button();
        Assert.True(Main.Coupon_Panel.activeSelf);
        Assert.False(Profile_Panel.HomeKey_Controll);
        Main.Coupon_Panel_off();
        Assert.False(Main.Coupon_Panel.activeSelf);
        Assert.True(Profile_Panel.HomeKey_Controll);

        // With Main_Popup_Bool set, the next entry does not open the notice.
        Main_Popup.Main_Popup_Bool = true;
        Lobby();
        Assert.False(Main.Main_Popup_Obj.activeSelf);
        // Under English, Naver_or_Facebook_Button opens a different target. The expected list
        // holds, in call order, the notice link, the Korean button target, the English button
        // target and the GameDuck_Button target.
        Json_Translation_Script.Device_Language = "English";
        Main.Naver_or_Facebook_Button();
        Main.GameDuck_Button();
        Assert.Equal(new[] { "http://cafe.example/KillTheBoss", "http://cafe.example/KillTheBoss",
            "https://community.example/groups/killtheboss/?ref=bookmarks", "market://details?id=com.rsupport.gameduck" }, Host.Opened_Urls);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Smelting_countdown()
    {
        // 125 s are left of a 250 s shield smelt, so the gauge shows 0.5 and the text starts at
        // 02M. After 60 s it starts at 01M, and after 130 s in total the 125 s have run out and it
        // reads Complete.
        PlayerPrefs.SetInt("SmeltTime_Shield", Now_Secs() + 125);
        PlayerPrefs.SetFloat("SmeltTotalTime_Shield", 250f);

        Lobby();

        Assert.True(Smelt.Smelt_Time_Obj.activeSelf);
        Assert.Same(Smelt.PhasicType_Sprite[1], Smelt.PhasicType_Image.sprite);
        Assert.StartsWith("02M 0", Smelt.Smelt_Time_Text.text);
        Assert.Equal(0.5f, Smelt.Smelt_Time_Gague.fillAmount, 1);
        Host.Run(60f, 0.5f);
        Assert.StartsWith("01M 0", Smelt.Smelt_Time_Text.text);
        Host.Run(70f, 0.5f);
        Assert.Equal("Complete", Smelt.Smelt_Time_Text.text);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Stage_map_locks_and_stars()
    {
        // Stage 1's stars: child 0 takes Star_Sprite[3] from Easy=3, child 1 takes Star_Sprite[2]
        // from Normal=2, and child 2 takes Star_Sprite[0] because there is no Hard clear.
        PlayerPrefs.SetInt("1EasyClear", 3);
        PlayerPrefs.SetInt("1NormalClear", 2);
        PlayerPrefs.SetInt("2EasyClear", 1);
        PlayerPrefs.SetInt("3EasyClear", 1);
        // Stage 4's gate counts difficulty clears, not stars. These four keys give 4 of the 5
        // needed, shown in red; the star-gate test sets five keys and gets 5/5 in green.
        PlayerPrefs.SetInt("KillTheBoss_ClearStage", 3);

        Lobby();

        Transform stars = Stages[1].transform.GetChild(1);
        Assert.Equal(new[] { 3, 2, 0 }.Select(i => Stages[1].Star_Sprite[i]), new[] { 0, 1, 2 }.Select(i => stars.GetChild(i).GetComponent<Image>().sprite));
        Assert.False(Stages[4].transform.GetChild(1).GetChild(0).GetComponent<Image>().enabled);
        Assert.True(Stages[4].StageLock_Obj.activeSelf);
        Assert.Equal("<color=#d7422eff>4</color>/5", Stages[4].StageLock_Text.text);
        Assert.False(Stages[3].StageLock_Obj.activeSelf);
        // Stage 5 is tinted grey. Clicks on the gated stage 4 and on stage 5 open no detail box,
        // while stage 1 opens one.
        Assert.Equal(new Color(100 / 255f, 100 / 255f, 100 / 255f, 1f), Stages[5].GetComponent<Image>().color);

        foreach (int n in new[] { 4, 5 })
        {
            Stages[n].GetComponent<Button>().onClick.Invoke();
            Assert.False(Stages[n].Stage_Box.activeSelf);
        }
        Stages[1].GetComponent<Button>().onClick.Invoke();
        Assert.True(Stages[1].Stage_Box.activeSelf);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Stage_detail_and_start_a_fight()
    {
        // Stage 2 with only Easy cleared opens on Normal, with Hard locked. The Normal boss has
        // 140 defense; switching to Easy shows 80.
        PlayerPrefs.SetInt("2EasyClear", 1);
        PlayerPrefs.SetInt("1EasyClear", 1);
        Lobby();
        Host.Send(Door.gameObject, "Door_Open_AniEdit");

        Stages[2].GetComponent<Button>().onClick.Invoke();
        Host.Frame();

        Assert.Equal(2, PlayerPrefs.GetInt("PlayStage_Num"));
        Assert.Equal("Normal", PlayManager.Stage_Level);
        Assert.Equal("Stage 2", Detail.Stage_Name_Text.text);
        Assert.Equal("Boss 2", Detail.Boss_Name_Text.text);
        Assert.Equal("2,000", Detail.Boss_Health_Text.text);
        Assert.Equal("140", Detail.Boss_Defense_Text.text);
        Assert.Equal("Reward", Detail.Reward_Text.text);
        Assert.True(Detail.Normal_Button.activeSelf && Detail.Hard_Lock.activeSelf);
        Detail.Stage_Level_Easy();
        Assert.Equal("Easy", PlayManager.Stage_Level);
        Assert.Equal("80", Detail.Boss_Defense_Text.text);

        (string key, int value, int text)[] refusals = { ("emptySlots_Shield", 0, 3), ("KillTheBoss_Activity", 0, 4), ("KillTheBoss_Current_Weight", 99, 6) };
        // Each case sets one key to a failing value, checks the notice text and that the door
        // stays inactive, then restores the value so the next case fails only on its own key: no
        // free shield slot gives text 3, no activity flags text 4, weight 99 text 6.
        foreach (var r in refusals)
        {
            int keep = PlayerPrefs.GetInt(r.key);
            PlayerPrefs.SetInt(r.key, r.value);
            Detail.Move_Play_Stage();
            Assert.True(Detail.Notice_Popup.activeSelf);
            Assert.Equal(Json_Translation_Script.Translation_Main_Etc(r.text), Detail.Notice_Text.text);
            Assert.False(Door.gameObject.activeSelf);
            PlayerPrefs.SetInt(r.key, keep);
        }

        // A start with every check passing spends one activity flag, leaving 9. It counts the
        // first fight and disables the start button against a second press before the door loads
        // PlayStage.
        Detail.Move_Play_Stage();
        Assert.Equal(9, PlayerPrefs.GetInt("KillTheBoss_Activity"));
        Assert.Equal(1, PlayerPrefs.GetInt("KillTheBoss_Fight_1"));
        Assert.False(Detail.PlayStart_Button.enabled);
        Assert.Equal("KillTheBoss_PlayStage", Door_Closed());
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Ad_buff_and_goblin_buff()
    {
        Lobby();
        Button ad = Ads.UnityAds_Obj.GetComponent<Button>();
        Ads.BuffAni_Check();

        // With no ad made ready through Advertisement.Ready_For_Test, the click grants nothing.
        ad.onClick.Invoke();
        Assert.Equal("", PlayerPrefs.GetString("KillTheBoss_UnityAds"));
        Assert.False(Main_UnityAds.Goblin_Buff);

        // A finished ad stores Ad_buff, adds one to each of three counters, sets Goblin_Buff and
        // shows +2 on attack.
        Advertisement.Ready_For_Test(ShowResult.Finished);
        ad.onClick.Invoke();
        Assert.Equal("Ad_buff", PlayerPrefs.GetString("KillTheBoss_UnityAds"));
        Assert.Equal(1, PlayerPrefs.GetInt("KillTheBoss_Growth_0"));
        Assert.Equal(1, PlayerPrefs.GetInt("KillTheBoss_Etc_7"));
        Assert.Equal(1, PlayerPrefs.GetInt("KillTheBoss_TotalAds"));
        Assert.True(Main_UnityAds.Goblin_Buff);
        Assert.Equal("+2", Profile.AtkPower_Buff_Text.text);

        // Clearing the key and checking again drops Goblin_Buff; the next ad click then asks 50
        // diamonds in place of an ad.
        PlayerPrefs.SetString("KillTheBoss_UnityAds", "");
        Ads.BuffAni_Check();
        Assert.False(Main_UnityAds.Goblin_Buff);
        Button yes = Ads.YesNo_Popup.transform.GetChild(1).GetComponent<Button>();
        ad.onClick.Invoke();
        Assert.Equal("Buy the goblin buff for 50 diamonds?", Ads.YesNo_Text.text);
        yes.onClick.Invoke();
        Assert.Equal("Not enough diamonds.", Ads.Notice_Text.text);
        Assert.Equal("", PlayerPrefs.GetString("KillTheBoss_UnityAds"));

        // 60 diamonds cover the 50 price, leaving 10.
        Profile.Entire_Dia_Plus(60);
        yes.onClick.Invoke();
        Assert.Equal(10, PlayerPrefs.GetInt("KillTheBoss_Dia"));
        Assert.Equal("Goblin_buff", PlayerPrefs.GetString("KillTheBoss_UnityAds"));
        Assert.True(Main_UnityAds.Goblin_Buff);
        Host.Frame();
        Assert.Contains(Ads.Goblin_bufftime_Text.text, new[] { "30M 00S", "29M 59S" });
        // Bought while the ad cooldown runs: one second off the goblin's 30 minutes each second
        string start = Ads.Goblin_bufftime_Text.text;
        Host.Run(10f);
        Assert.Equal(start == "30M 00S" ? "29M 50S" : "29M 49S", Ads.Goblin_bufftime_Text.text);

        // A buff that started 1800 s ago, the full 30 minutes, has run out, so the check clears
        // both the saved key and the flag.
        PlayerPrefs.SetInt("Goblin_bufftime", Now_Secs() - 1800);
        Ads.BuffAni_Check();
        Assert.Equal("", PlayerPrefs.GetString("KillTheBoss_UnityAds"));
        Assert.False(Main_UnityAds.Goblin_Buff);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Profile_panel_stats_money_flags_and_level()
    {
        // Catalysis Value is already 30 before the lobby loads.
        Assert.Equal(30, PlayerPrefs.GetInt("Catalysis Value"));
        PlayerPrefs.SetInt("Basic training Value", 5);
        PlayerPrefs.SetInt("Robust stamina Value", 40);
        PlayerPrefs.SetInt("Super strength Value", 2);
        PlayerPrefs.SetInt("KillTheBoss_Activity", 5);
        // 2500 s since the flag time earns two 20-minute flags (5 to 7) with 100 s over. The next
        // flag is therefore 1100 s away, and the timer reads 18:20.
        PlayerPrefs.SetInt("Time_Spend_Flag", Now_Secs() - 2500);

        Lobby();

        Assert.Equal("15", Profile.AtkPower_Text.text);
        Assert.Equal(5, PlayerPrefs.GetInt("KillTheBoss_Value_AtkPower"));
        Assert.Equal("290", Profile.Fitness_Text.text);
        Assert.Equal("160", Profile.Shield_Text.text);
        Assert.Equal("4/10", Profile.Weight_Text.text);
        Assert.Equal("161", Profile.MoveSpeed_Text.text);
        Assert.Equal("", Profile.AtkPower_Buff_Text.text);
        Assert.Equal("7", Profile.Activity_Text.text);
        Assert.Equal("1", Profile.Profile_Level_Text.text);
        Assert.Equal("EXP 0/5", Profile.Profile_Exp_Text.text);
        Host.Frame();
        Assert.StartsWith("18:", Profile.Activity_Time_Text.text);

        // 100 gained then 30 spent leaves 70. Each change adds a child under Gold_Point, +100 and
        // then -30 in red, and both are gone after 1.3 s.
        Profile.Entire_Gold_Plus(100);
        Profile.Entire_Gold_Minus(30);
        Profile.Entire_Dia_Plus(20);
        Assert.Equal("70", Profile.Gold_Text.text);
        Assert.Equal("20", Profile.Dia_Text.text);
        Assert.Equal(new[] { "+100", "-30" }, new[] { 0, 1 }.Select(i => Profile.Gold_Point.transform.GetChild(i).GetComponent<Text>().text));
        Assert.Equal(new Color(200 / 255f, 53 / 255f, 53 / 255f, 1f), Profile.Gold_Point.transform.GetChild(1).GetComponent<Text>().color);
        Host.Run(1.3f);
        Assert.Equal(0, Profile.Gold_Point.transform.childCount);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Profile_guards_gold_caps_the_level_and_asks_a_review_when_out_of_flags()
    {
        PlayerPrefs.SetInt("KillTheBoss_Gold", 500); // more than was ever gained
        // Level 40 is shown as 33, with no EXP figure.
        PlayerPrefs.SetInt("KillTheBoss_Player_Level", 40);
        PlayerPrefs.SetInt("KillTheBoss_Activity", 0);
        // With no flags left and none due yet, a prompt opens showing message 40.
        PlayerPrefs.SetInt("Time_Spend_Flag", Now_Secs());

        Lobby();

        // Saved gold above the cumulative gain is reset to 0 on entry, which is why Seed in the
        // shop tests keeps the two equal.
        Assert.Equal(0, PlayerPrefs.GetInt("KillTheBoss_Gold"));
        Assert.Equal("0", Profile.Gold_Text.text);
        Assert.Equal("33", Profile.Profile_Level_Text.text);
        Assert.Equal("-", Profile.Profile_Exp_Text.text);
        Assert.True(Profile.Review_Tutorials_Obj.activeSelf && Profile.YesNo_Review.activeSelf);
        Assert.Equal(Json_Translation_Script.Translation_Main_Etc(40), Profile.Review_Text.text);

        // The prompt's second child is the yes button. Answering fills the flags to 10 with the
        // timer at Max, marks the key Complete and opens exactly one URL.
        Profile.YesNo_Review.transform.GetChild(1).GetComponent<Button>().onClick.Invoke();
        Assert.Equal(10, PlayerPrefs.GetInt("KillTheBoss_Activity"));
        Assert.Equal("Max", Profile.Activity_Time_Text.text);
        Assert.Equal("Complete", PlayerPrefs.GetString("KillTheBoss_Review"));
        Assert.Single(Host.Opened_Urls);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Star_gate_opens_at_its_count_and_a_cash_flag_pays_when_flags_are_out()
    {
        // Five difficulty clears meet the 5 that stage 4's gate needs.
        foreach (string k in new[] { "1EasyClear", "1NormalClear", "2EasyClear", "2HardClear", "3EasyClear" }) PlayerPrefs.SetInt(k, 1);
        PlayerPrefs.SetInt("KillTheBoss_ClearStage", 3);
        // With no normal flags left, a cash flag pays for the start: Activity_Cash goes from 2 to
        // 1, the normal count stays 0, and a -1 appears under Cash_Activity_Point.
        PlayerPrefs.SetInt("KillTheBoss_Activity", 0);
        PlayerPrefs.SetInt("KillTheBoss_Activity_Cash", 2);
        PlayerPrefs.SetInt("Time_Spend_Flag", Now_Secs());
        Lobby();
        Host.Send(Door.gameObject, "Door_Open_AniEdit");

        Assert.Equal("<color=#86d347ff>5</color>/5", Stages[4].StageLock_Text.text);
        Stages[4].GetComponent<Button>().onClick.Invoke();
        Assert.Equal(4, PlayerPrefs.GetInt("PlayStage_Num"));
        Detail.Move_Play_Stage();

        Assert.Equal(0, PlayerPrefs.GetInt("KillTheBoss_Activity"));
        Assert.Equal(1, PlayerPrefs.GetInt("KillTheBoss_Activity_Cash"));
        Assert.Equal("-1", Profile.Cash_Activity_Point.transform.GetChild(0).GetComponent<Text>().text);
        Assert.Equal("KillTheBoss_PlayStage", Door_Closed());
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void A_flag_spent_at_a_month_end_comes_back_twenty_minutes_on()
    {
        // The flag is spent ten minutes before the month ends.
        UnbiasedTime.Device_Clock = new DateTime(2026, 1, 31, 23, 50, 0);
        Lobby();
        Host.Send(Door.gameObject, "Door_Open_AniEdit");
        Stages[1].GetComponent<Button>().onClick.Invoke();
        Detail.Move_Play_Stage();
        Assert.Equal(9, PlayerPrefs.GetInt("KillTheBoss_Activity"));

        // Fifteen minutes later, in the next month, no flag is due yet, so 9 stays. 20 − 15 = 5
        // minutes remain, and the timer reads 05:00, which holds only if elapsed time is counted
        // across the month change.
        Host.Reset();
        UnbiasedTime.Device_Clock = new DateTime(2026, 2, 1, 0, 5, 0);
        Lobby();
        Host.Frame();
        Assert.Equal(9, PlayerPrefs.GetInt("KillTheBoss_Activity"));
        Assert.Equal("05:00", Profile.Activity_Time_Text.text);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void A_failed_ad_grants_nothing_and_starting_a_fight_ends_the_ad_buff()
    {
        Lobby();
        Host.Send(Door.gameObject, "Door_Open_AniEdit");
        Stages[1].GetComponent<Button>().onClick.Invoke(); // the detail box checks the buff
        Button ad = Ads.UnityAds_Obj.GetComponent<Button>();

        // A failed show grants neither the buff key nor a TotalAds count; the same button works
        // once a finished ad is made ready.
        Advertisement.Ready_For_Test(ShowResult.Failed);
        ad.onClick.Invoke();
        Assert.Equal("", PlayerPrefs.GetString("KillTheBoss_UnityAds"));
        Assert.Equal(0, PlayerPrefs.GetInt("KillTheBoss_TotalAds"));
        Advertisement.Ready_For_Test(ShowResult.Finished);
        ad.onClick.Invoke();
        Assert.Equal("Ad_buff", PlayerPrefs.GetString("KillTheBoss_UnityAds"));

        // Starting a fight clears the saved Ad_buff.
        Detail.Move_Play_Stage();
        Assert.Equal("", PlayerPrefs.GetString("KillTheBoss_UnityAds"));
        Assert.Empty(Host.Errors);
    }
}
