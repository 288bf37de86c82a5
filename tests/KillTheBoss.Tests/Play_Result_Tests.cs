// Play scene: potion and skills, revive and pause, result and rewards, tutorial and talk bubbles.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each fact builds its scene with new Play_Scene; loops and second scenes call Host.Reset, and
/// PlayerPrefs.DeleteAll where saves must start empty, before building the next one.
/// </summary>
public class Play_Result_Tests : Game_Test
{
    /// <summary>Starts the scene with its door opened (the door's animation event), as the fight begins.</summary>
    static Play_Scene Begin(Play_Scene s)
    {
        // Start() must come before the door event, because the door object only takes the message
        // once the scene has run its first frame.
        s.Start();
        Host.Send(s.Door.gameObject, "Door_Open_AniEdit");
        return s;
    }

    /// <summary>A fight of the scene ended with that time left and damage taken: won (the boss at 0), or lost on time
    /// with the boss at boss_left; then the result window for 3 s.</summary>
    static PlayReward Result_Of(Play_Scene s, int time_left, int damage_taken, int boss_left = 0)
    {
        Begin(s);
        // A lost fight is forced by leaving 1 second on the clock with the boss still alive, so
        // time runs out on the next tick. A won fight keeps time_left for the score.
        s.PlayManager.PlayTime_Val = boss_left == 0 ? time_left : 1;
        s.Player_Hp.Damage_Amount = damage_taken;
        // The boss's health is set last, so the damage taken is already in place when a boss at 0
        // ends the fight.
        s.Boss_Hp.Health_CurrentVal = boss_left;
        // At most 150 frames (5 s at 30 frames a second) for the window to open, so a window that
        // never opens fails the asserts instead of looping forever.
        for (int i = 0; i < 150 && !s.Reward.gameObject.activeSelf; i++) Host.Frame();
        Host.Run(3f);
        return s.Reward;
    }

    /// <summary>
    /// Gives 0 for S up to 5 for F, as the tests read it, or -1 if the shown sprite is none of
    /// Rank_Sprite.
    /// </summary>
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
        // Each card is keyed by its item object's hash and its value. After sorting, two deals
        // compare equal when they hold the same cards in any order.
        var cards = r.allSlots_Base.ConvertAll(c => c.GetComponent<Reward_Slot>()).ConvertAll(s => s.CurrentItem.GetHashCode() + "x" + s.Slot_Value);
        cards.Sort();
        return string.Join(",", cards);
    }

    static void Click(GameObject go) { go.GetComponent<Button>().onClick.Invoke(); }

    static string Said(GameObject talk) { return talk.transform.FindChild("TalkText").GetComponent<Text>().text; }

    [Fact]
    public void Potion_and_skills()
    {
        var s = new Play_Scene(3);
        // Seeded after the constructor. A potion then heals 5% of this fitness, 50 a tick.
        PlayerPrefs.SetInt("KillTheBoss_Armor_Fitness", 1000);
        PlayerPrefs.SetInt("KillTheBoss_Potion_Number", 2);
        PlayerPrefs.SetInt("Catalysis Value", 50);
        PlayerPrefs.SetInt("Character Point Disarming", 1);
        PlayerPrefs.SetInt("Disarming Value", 3);
        PlayerPrefs.SetInt("Penetrate Value", 12);
        PlayerPrefs.SetInt("Character Point Crazy Explosion", 1);
        PlayerPrefs.SetInt("Crazy Explosion Value", 7);
        Begin(s);
        Host.Run(1f);
        PlayEtc_Pot_Com_Ski_Script etc = s.Etc;
        Player_Hpbar_Script hp = s.Player_Hp;

        // A potion heals 50 (5% of 1000) every half second for 5 s, then cools down for 10 s
        hp.Health_CurrentVal = 300;
        etc.Potion_Button();
        Assert.Equal(1, PlayerPrefs.GetInt("KillTheBoss_Potion_Number"));
        Assert.Equal("1", etc.Poiton_NumText.text);
        // 2.1 s gives four half-second ticks: 300 + 4 x 50 = 500.
        Host.Run(2.1f);
        Assert.Equal(500, hp.Health_CurrentVal);
        // Pressed while the first potion is still healing, it is refused and the count stays at 1.
        etc.Potion_Button();
        Assert.Equal(1, PlayerPrefs.GetInt("KillTheBoss_Potion_Number"));
        Host.Run(4f);
        // At 6.1 s the ten ticks of 5 s are done: 300 + 10 x 50 = 800. The next 5 s add nothing.
        Assert.Equal(800, hp.Health_CurrentVal);
        Host.Run(5f);
        Assert.Equal(800, hp.Health_CurrentVal);
        // 11.1 s after the first potion, the button works again and takes the last one.
        etc.Potion_Button();
        Assert.Equal(0, PlayerPrefs.GetInt("KillTheBoss_Potion_Number"));
        Host.Run(11f);
        // With no potions left, the press is refused and the count stays at 0, never below.
        etc.Potion_Button();
        Assert.Equal(0, PlayerPrefs.GetInt("KillTheBoss_Potion_Number"));

        // Disarming (the skill of the saved mastery points): the boss's defence ignored for 3 s, then Penetrate again
        Assert.Equal(1, PlayerPrefs.GetInt("KillTheBoss_SkillType"));
        etc.Skill_Button();
        // While Disarming runs, Penetrate is 100 instead of the saved 12.
        Assert.Equal(100, Player_Hpbar_Script.Penetrate);
        Assert.Equal(1f, Player_Hpbar_Script.Player_Defense);
        Host.Run(3.1f);
        Assert.Equal(12, Player_Hpbar_Script.Penetrate);

        // Crazy Explosion (deepened): 50 of the player's health for 7 more damage
        int health = hp.Health_CurrentVal;
        // The deepened skill's 50 health is counted in Damage_Amount. Result_Of sets that same
        // field as the damage taken, so the cost lowers the fight's score.
        etc.Skill_Button_Deepen();
        Assert.Equal(health - 50, hp.Health_CurrentVal);
        Assert.Equal(7, PlayEtc_Pot_Com_Ski_Script.Skill_No8_AddDamage);
        Assert.Equal(50, hp.Damage_Amount);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Revive_pause_resume_and_quit()
    {
        var s = new Play_Scene(3);
        // Set after the constructor, which resets this static to 1.
        Intro_Script.Static_Speed_Float = 1.25f;
        PlayerPrefs.SetInt("KillTheBoss_Dia", 6);
        Begin(s);
        PlayManager pm = s.PlayManager;
        Host.Run(3f);

        // At 0 health the revive offer, for 5 diamonds; the play time waits
        int time_left = pm.PlayTime_Val;
        s.Player_Hp.Health_CurrentVal = 0;
        Host.Run(1.1f);
        Assert.True(pm.Restart_Popup_Obj.activeSelf);
        Assert.Equal(time_left, pm.PlayTime_Val);
        // 5 of the 6 diamonds, leaving 1.
        Assert.Equal("5", pm.Revive_Dia_Text.text);
        Assert.Equal("Revive", pm.Revive_Text.text);
        // While the offer is up, the boss's skills and the player's movement are off.
        Assert.False(s.Boss_Skill.enabled);
        Assert.False(s.Player_Move.enabled);
        Click(pm.Restart_Button);
        Assert.False(pm.Restart_Popup_Obj.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("KillTheBoss_Dia"));
        Assert.True(s.Boss.GetComponent<Entire_Enemy_Move>().enabled);
        Assert.True(s.Player_Move.enabled);
        Assert.True(s.Player_Colider.GetComponent<CapsuleCollider>().enabled);
        Assert.False(s.Boss_Skill.enabled);
        Host.Run(1f);
        // 250 is the player's full health that the rank test's score comment also assumes.
        Assert.Equal(250, s.Player_Hp.Health_CurrentVal);
        // The clock runs again after the revive: one second later, one less.
        Assert.Equal(time_left - 1, pm.PlayTime_Val);
        Host.Run(2f);
        // The boss's skills stay off for up to 3 s after the revive (off at 1 s, on at 3 s).
        Assert.True(s.Boss_Skill.enabled);

        // Pause stops time and says so; resume brings back the speed setting
        pm.Pause_Button();
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal("PAUSE", pm.PlayTime_Text.text);
        Assert.True(pm.Option_Obj.activeSelf);
        int left = pm.PlayTime_Val;
        Host.Run(5f);
        // Time scale 0 freezes the clock through 5 s of frames.
        Assert.Equal(left, pm.PlayTime_Val);
        pm.Resume_Button();
        // Resume restores the speed setting, 1.25, not 1.
        Assert.Equal(1.25f, Time.timeScale);
        Assert.Equal(left.ToString(), pm.PlayTime_Text.text);
        Host.Run(0.5f);
        // The option box closes half a second after resume, not at once.
        Assert.False(pm.Option_Obj.activeSelf);

        // Quit: the stage is recorded, the door leaves for the lobby, no reward
        pm.Pause_Button();
        pm.Quit_Button();
        // Quitting from pause puts time back to 1 from the pause's 0.
        Assert.Equal(1f, Time.timeScale);
        Host.Run(0.4f);
        Assert.False(PlayReward.RecentPlay_Result);
        Assert.Equal(4, PlayReward.RecentPlay_StageNum);
        Assert.True(s.Door.gameObject.activeSelf);
        Host.Send(s.Door.gameObject, "Door_Close_AniEdit");
        Assert.Equal("KillTheBoss_Main", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        Assert.False(pm.Game_RewardObj.activeSelf);
        // Quitting gives no gold.
        Assert.Equal(0, PlayerPrefs.GetInt("KillTheBoss_Gold"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Revive_costs_5_then_3_more_and_the_window_ends_in_a_loss_without_them()
    {
        var s = new Play_Scene(3);
        PlayerPrefs.SetInt("KillTheBoss_Dia", 10);
        PlayManager pm = Begin(s).PlayManager;
        Host.Run(3f);
        s.Player_Hp.Health_CurrentVal = 0;
        Host.Run(1.1f);
        Click(pm.Restart_Button);
        Assert.Equal(5, PlayerPrefs.GetInt("KillTheBoss_Dia"));
        Host.Run(1f);

        s.Player_Hp.Health_CurrentVal = 0;
        Host.Run(1.1f);
        // The second revive costs 5 + 3 = 8.
        Assert.Equal("8", pm.Revive_Dia_Text.text);
        Click(pm.Restart_Button);
        // With 5 diamonds, the 8 is refused: nothing is spent and the offer stays open.
        Assert.Equal(5, PlayerPrefs.GetInt("KillTheBoss_Dia"));
        Assert.True(pm.Restart_Popup_Obj.activeSelf);
        Assert.False(s.Player_Move.enabled);
        // 10 s is well short of the 500 steps (about 16.7 s at 30 frames a second), so the window
        // is still open here.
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
    public void Victory_result_and_reward_card()
    {
        var s = Begin(new Play_Scene(3, "Easy"));
        PlayManager pm = s.PlayManager;
        PlayReward r = s.Reward;
        Host.Run(10f);

        // The boss at 0 health: victory, the result 3 s later
        s.Boss_Hp.Health_CurrentVal = 0;
        Host.Frame();
        Assert.True(pm.Game_Victory);
        Assert.False(s.Player_Move.enabled);
        Host.Run(3.1f);
        Assert.True(r.Clear_CutOjb.activeSelf);
        // Only 0 to 4. Rank 5 (F) comes only with a defeat.
        Assert.InRange(Rank(r), 0, 4);
        Assert.True(PlayerPrefs.GetInt("KillTheBoss_Gold") > 0);
        Assert.Equal(3, PlayerPrefs.GetInt("KillTheBoss_ClearStage"));
        Assert.True(PlayerPrefs.GetInt("3EasyClear") > 0);
        Assert.Equal("Touch a card to take your reward", r.Touch_ResultMent_Text.text);

        // Three cards; the chosen one goes into its bag (after the first save's gear), then the door back to the lobby
        Deal(r);
        Assert.False(r.Result_Box.activeSelf);
        Assert.True(r.Reward_Box.activeSelf);
        Click(r.allSlots_Base[1]);
        Reward_Slot card = r.allSlots_Base[1].GetComponent<Reward_Slot>();
        Item item = card.CurrentItem;
        // Read before the card is taken, so the expected save can be built from the bag as it was.
        string bag = PlayerPrefs.GetString("content_" + item.Type), got = item.Name + "-" + item.Type + "-" + item.Grade + "-" + card.Slot_Value + ";";
        r.Main_Move();
        // A bag saved as "0" is replaced by the entry with a "0-" prefix. Any other bag gets the
        // entry appended with a "1-" prefix.
        Assert.Equal(bag == "0" ? "0-" + got : bag + "1-" + got, PlayerPrefs.GetString("content_" + item.Type));
        Host.Run(0.5f);
        Assert.True(s.Door.gameObject.activeSelf);
        Host.Send(s.Door.gameObject, "Door_Close_AniEdit");
        Assert.Equal("KillTheBoss_Main", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Tutorial_stage_and_talk_bubbles()
    {
        // Stage 0: SceneSupport_Auto starts the tutorial; the tile triggers move the player's path on as it walks right
        var s = Begin(new Play_Scene(0));
        Talk_Box_Script talk = s.Talk;
        Action<int> reach = tile =>
        {
            Input.Set_Axis("Horizontal", 1f);
            Host.Frame();
            // The tile's trigger is sent by hand with the player's collider after one frame of
            // walking right.
            Host.Send(GameObject.Find("Our_ObjPath_" + tile), "OnTriggerStay", s.Player.GetComponent<Collider>());
            Input.Set_Axis("Horizontal", 0f);
            Host.Frame();
        };

        Host.Run(3.1f);
        Assert.Equal("Move to the glowing point.", Said(talk.Instantiate_PlayerTalk));
        Assert.False(s.Player_Attack.enabled);
        // Tiles 9 and 3 leave the talk unchanged; only reaching tile 0 moves the tutorial on.
        reach(9); reach(3);
        Assert.Equal("Move to the glowing point.", Said(talk.Instantiate_PlayerTalk));
        reach(0);
        Assert.Equal("My sword attacks when I get close. Go on!", Said(talk.Instantiate_PlayerTalk));
        Assert.True(s.Player_Attack.enabled);
        reach(6);
        Assert.Equal("Wait! The boss is about to attack.", Said(talk.Instantiate_PlayerTalk));
        Assert.False(s.Player_Move.enabled);
        Host.Run(6.1f);
        Assert.Equal("My shield blocked the blows.", Said(talk.Instantiate_PlayerTalk));
        Host.Run(3f);
        Assert.Equal("Now go and beat the boss!", Said(talk.Instantiate_PlayerTalk));
        Assert.True(s.Player_Move.enabled);
        reach(0);
        // Reaching tile 0 again after the boss's attack wins the tutorial stage.
        Assert.True(s.PlayManager.Game_Victory);
        Host.Run(3.1f);
        Assert.True(s.Reward.gameObject.activeSelf);
        // The tutorial's result deals no cards: the prompt is "Touch to continue", not the card
        // line.
        Assert.Equal("Touch to continue", s.Reward.Touch_ResultMent_Text.text);
        s.Reward.Main_Move();
        Host.Run(0.5f);
        Host.Send(s.Door.gameObject, "Door_Close_AniEdit");
        Assert.Equal("KillTheBoss_Main", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        Assert.Empty(Host.Errors);

        // Stage 3: the boss speaks after 3 s, the player after 5 s, each bubble turned toward the screen's middle
        Host.Reset();
        s = Begin(new Play_Scene(3));
        talk = s.Talk;
        Host.Run(3.1f);
        Assert.StartsWith("Stage 3, boss line", Said(talk.Instantiate_BossTalk));
        // The player has no bubble yet; it comes 5 s in.
        Assert.Null(talk.Instantiate_PlayerTalk);
        Host.Run(2f);
        Assert.StartsWith("Stage 3, player line", Said(talk.Instantiate_PlayerTalk));
        // The player is placed up and right of the boss, so the two bubbles get different sprites
        // from TalkBox_Sprite.
        s.Player.transform.position = new Vector3(1f, 1f, 0f);
        s.Boss.transform.position = new Vector3(-3f, -2f, 0f);
        Host.Run(0.5f);
        Assert.Same(talk.TalkBox_Sprite[0], talk.Instantiate_PlayerTalk.GetComponent<Image>().sprite);
        Assert.Same(talk.TalkBox_Sprite[2], talk.Instantiate_BossTalk.GetComponent<Image>().sprite);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Rank_stars_and_records_follow_the_score_against_the_boss_health()
    {
        // Stage 3 on Easy, boss 1000 at defence 40, player at 250: score = 1131 + 2 x time left - 2.3 x damage taken;
        // S >= 1100, A >= 900, B >= 650, C >= 250
        int[,] fights = { { 0, 0 }, { 0, 20 }, { 10, 200 }, { 0, 350 }, { 0, 390 } };
        int[] stars = { 3, 3, 2, 1, 1 };
        string[] records = { "_SLank", "_ALank", "_BLank", "_CLank", "_DLank" };
        for (int i = 0; i < 5; i++)
        {
            Host.Reset(); PlayerPrefs.DeleteAll();
            PlayReward r = Result_Of(new Play_Scene(3, "Easy"), fights[i, 0], fights[i, 1]);
            Assert.Equal(i, Rank(r));
            Assert.Equal(1, PlayerPrefs.GetInt("KillTheBoss_3" + records[i]));
            Assert.Equal(stars[i], PlayerPrefs.GetInt("3EasyClear"));
            // Star_Sprite is indexed by the star count.
            Assert.Same(r.Star_Sprite[stars[i]], r.Star_Obj.GetComponent<Image>().sprite);
            Assert.True(r.Star_Obj.activeSelf);
            Assert.Equal(3, PlayerPrefs.GetInt("KillTheBoss_ClearStage"));
        }
        // A better rank raises the stars kept; a worse one keeps them
        PlayerPrefs.SetInt("3EasyClear", 3);
        Host.Reset();
        Result_Of(new Play_Scene(3, "Easy"), 10, 200);
        Assert.Equal(3, PlayerPrefs.GetInt("3EasyClear"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Gold_and_experience_by_difficulty_and_rank()
    {
        // Stage 3: gold index 3^1.5 + 45, x1 / x1.4 / x2 by difficulty, x2.3 (S) / x1.7 (A) / x0.8 (D) by rank
        string[] levels = { "Easy", "Normal", "Hard" };
        // Expected gold: 50.196 x 1 x 2.3 = 115, 50.196 x 1.4 x 1.7 = 119, 50.196 x 2 x 0.8 = 80,
        // fractions dropped.
        int[] damage = { 0, 100, 500 }; // S on Easy, A on Normal, D on Hard (the boss's defence: 40, 70, 100)
        int[] gold = { 115, 119, 80 }, exp = { 12, 15, 15 };
        for (int i = 0; i < 3; i++)
        {
            Host.Reset(); PlayerPrefs.DeleteAll();
            var s = new Play_Scene(3, levels[i]);
            // The gold is added to the seeded 1000. The experience is shown against the seeded
            // maximum of 50.
            PlayerPrefs.SetInt("KillTheBoss_Gold", 1000); PlayerPrefs.SetInt("KillTheBoss_CurrentExp_Max", 50);
            PlayReward r = Result_Of(s, 0, damage[i]);
            Assert.Equal(new[] { 0, 1, 4 }[i], Rank(r));
            Assert.Equal(1000 + gold[i], PlayerPrefs.GetInt("KillTheBoss_Gold"));
            Assert.Equal(gold[i].ToString(), r.Result_Gold_Text.text);
            Assert.Equal(exp[i], PlayerPrefs.GetInt("KillTheBoss_CurrentExp_Value"));
            Assert.Equal(exp[i] + "/50", r.Total_Exp_Text.text);
        }
        // Defeat: rank F, no experience, a third of the gold index for the share of the boss's health taken
        Host.Reset(); PlayerPrefs.DeleteAll();
        // The boss is left at 400 of 1000, so the fight is lost on time with 60% of its health
        // taken.
        PlayReward lost = Result_Of(new Play_Scene(3, "Easy"), 0, 0, 400);
        Assert.True(lost.PlayManager.Game_Lose);
        Assert.Equal(5, Rank(lost));
        // 50.196 / 3 x 0.6 = 10.04, saved as 10.
        Assert.Equal(10, PlayerPrefs.GetInt("KillTheBoss_Gold"));
        Assert.Equal(0, PlayerPrefs.GetInt("KillTheBoss_CurrentExp_Value"));
        Assert.Equal(0, PlayerPrefs.GetInt("3EasyClear"));
        Assert.Equal(0, PlayerPrefs.GetInt("KillTheBoss_ClearStage"));
        // A defeat adds an F record only: no clear is counted and no D record is written.
        Assert.Equal(new[] { 0, 0, 1 }, new[] { "KillTheBoss_Total_ClearNum", "KillTheBoss_3_DLank", "KillTheBoss_3_FLank" }.Select(PlayerPrefs.GetInt));
        Assert.False(lost.Clear_CutOjb.activeSelf);
        // Treasure hunt (+10%) and the goblin buff (+50%, shown as a bonus)
        Host.Reset(); PlayerPrefs.DeleteAll();
        var b = new Play_Scene(3, "Easy");
        // Set after the constructor, which resets Goblin_Buff to false.
        PlayerPrefs.SetInt("Bonus Value", 10); Main_UnityAds.Goblin_Buff = true;
        PlayReward buffed = Result_Of(b, 0, 0);
        // 115 plus a tenth is 126. The goblin bonus is half of that, 63, and both are saved: 126 +
        // 63 = 189.
        Assert.Equal("126", buffed.Result_Gold_Text.text);
        Assert.Equal("+Bonus 63", buffed.Result_BonusGold_Text.text);
        Assert.Equal(189, PlayerPrefs.GetInt("KillTheBoss_Gold"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Reward_shuffle_costs_5_diamonds_and_is_refused_without_them()
    {
        PlayReward r = Result_Of(new Play_Scene(3, "Easy"), 0, 0);
        Deal(r);
        Click(r.allSlots_Base[0]);
        Assert.Same(r.allSlots_Base[0].GetComponent<Reward_Slot>(), r.Reward_Slot_Copy);
        // A first choice does not lock the cards (Card_Select_Bool stays false), so a paid shuffle
        // is still offered.
        Assert.False(r.Card_Select_Bool);
        string dealt = Cards(r);

        PlayerPrefs.SetInt("KillTheBoss_Dia", 4);
        // 4 diamonds is under the 5 a shuffle costs: only the notice opens and nothing is spent.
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
        // 7 - 5 = 2.
        Assert.Equal(2, PlayerPrefs.GetInt("KillTheBoss_Dia"));
        // After the shuffle, the next choice locks. The one-more-diamond sign is gone, so only one
        // shuffle is offered.
        Assert.True(r.Card_Select_Bool);
        Assert.False(r.Card_Shuffle_Bool);
        Assert.False(r.OneMore_Dia.activeSelf);
        Host.Run(3.1f);
        Host.Send(r.gameObject, "Reward_Card_AniEdit");
        // The same three cards come back, with their positions free to differ.
        Assert.Equal(dealt, Cards(r));

        // The second choice is the last one
        Click(r.allSlots_Base[2]);
        Assert.Same(r.allSlots_Base[2].GetComponent<Reward_Slot>(), r.Reward_Slot_Copy);
        Assert.Equal("Touch to continue", r.Touch_RewardMent_Text.text);
        Click(r.allSlots_Base[1]);
        // After the second choice, further clicks leave the chosen card unchanged.
        Assert.Same(r.allSlots_Base[2].GetComponent<Reward_Slot>(), r.Reward_Slot_Copy);
        Assert.Empty(Host.Errors);
    }
}
