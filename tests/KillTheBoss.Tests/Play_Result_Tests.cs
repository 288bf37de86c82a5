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
            object v = f.GetValue(mb);
            if (v is Sprite[] sprites)
                for (int i = 0; i < sprites.Length; i++) sprites[i] = Resources.Load<Sprite>(f.Name + i);
            else if (v is Text[] texts)
                for (int i = 0; i < texts.Length; i++) texts[i] = Add<Text>(f.Name + i, mb.transform);
            else if (v == null && (t == typeof(Text) || t == typeof(Image) || t == typeof(Animator)))
            {
                GameObject go = Make(f.Name, mb.transform, typeof(RectTransform));
                f.SetValue(mb, go.AddComponent(t));
                go.SetActive(true);
            }
            else if (v == null && t == typeof(GameObject))
                f.SetValue(mb, Make(f.Name, mb.transform, typeof(RectTransform), typeof(Image), typeof(Animator)));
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
