// The store scene "KillTheBoss_ItemStore", through Shop_Manager, Shop_Slot, Item, Item_Create,
// Profile_Panel and Player_Equipment_Change, with the scene objects, the card prefab and the item prefabs
// built here as the Unity scene and the Resources folder would hold them.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class Shop_Tests : Game_Test
{
    /// <summary>
    /// Set by Store() and read through Card, Pack and Buy.
    /// </summary>
    Shop_Manager Shop;
    /// <summary>
    /// The confirmation popup's yes button; Buy and the pack and reset tests press it to confirm.
    /// </summary>
    GameObject Yes;

    /// <summary>A shop card: back and faces, item image, value and price; its Button calls its own Slot_Click.</summary>
    static GameObject Card_Prefab()
    {
        GameObject card = Host.Prefab("ShopSlot_Prefab");
        foreach (Type t in new[] { typeof(RectTransform), typeof(Image), typeof(CanvasGroup), typeof(Button), typeof(Animator), typeof(Shop_Slot) })
            card.AddComponent(t);
        Host.Prefab("ItemImage", card.transform).AddComponent<Image>();
        Host.Prefab("ItemValue", card.transform).AddComponent<Text>();
        Shop_Slot slot = card.GetComponent<Shop_Slot>();
        slot.Buy_Cost_Text = Host.Prefab("BuyCost", card.transform).AddComponent<Text>();
        slot.Card_Image = card.GetComponent<Image>();
        // Card_Sprite holds the back at index 0, then the grades in order. A bought card shows the
        // back after a reload.
        slot.Card_Sprite = new[] { "Back", "Common", "Rare", "Unique", "Legendary", "Etc" }.Select(s => Resources.Load<Sprite>("Card_" + s)).ToArray();
        // The Animator starts off so the test can see the shop turn it on: 2.3 s after the deal,
        // every card has it enabled.
        card.GetComponent<Animator>().enabled = false;
        card.GetComponent<Button>().onClick.AddListener(slot.Slot_Click);
        return card;
    }

    /// <summary>The profile panel of the scene, started with the save (gold, diamonds, gear).</summary>
    static Profile_Panel Make_Profile(Transform parent)
    {
        GameObject go = Make("Profile_Panel", parent, typeof(AudioSource), typeof(Profile_Panel));
        Profile_Panel profile = go.GetComponent<Profile_Panel>();
        // Reflection fills every public Text and Image field of the panel with a new child, and
        // each field ending in _Point with an active object, so Profile_Panel has every output it
        // writes to without a scene file.
        foreach (FieldInfo f in typeof(Profile_Panel).GetFields())
        {
            if (f.FieldType == typeof(Text)) f.SetValue(profile, Add<Text>(f.Name, go.transform));
            else if (f.FieldType == typeof(Image)) f.SetValue(profile, Add<Image>(f.Name, go.transform));
            else if (f.Name.EndsWith("_Point")) f.SetValue(profile, Make(f.Name, go.transform).Activate());
        }
        profile.Text_Prefab = Host.Prefab("Text_Prefab");
        foreach (Type t in new[] { typeof(RectTransform), typeof(Text), typeof(Outline) }) profile.Text_Prefab.AddComponent(t);
        profile.Profile_Circle_Sprite = new[] { Resources.Load<Sprite>("Profile_Circle"), Resources.Load<Sprite>("Profile_Circle_Set") };
        PlayReward.RecentPlay_Result = true; // came from the lobby, whose panel showed the tip
        return profile;
    }

    /// <summary>The store scene, loaded and started (one frame).</summary>
    Shop_Manager Store()
    {
        // Register_Items runs before the shop is switched on, because the first frame already
        // deals cards from the item set.
        SceneManager.LoadScene("KillTheBoss_ItemStore");
        Register_Items();
        Transform canvas = Make("Canvas", null).transform;
        GameObject go = Make("Shop_Manager", canvas, typeof(AudioSource), typeof(Shop_Manager));
        Shop = go.GetComponent<Shop_Manager>();
        Shop.ShopSlot_Prefab = Card_Prefab();
        Shop.Shop_Parent = Make("Shop_Parent", canvas, typeof(RectTransform)).Activate();
        // The only Etc item is a potion, with Type and Grade both Etc. It matches the card
        // 2-No_1-Etc-Etc-4, whose purchase raises the potion count.
        Item potion = Host.Prefab("Potion").AddComponent<Item>();
        potion.Type = WeaponType.Etc;
        potion.Grade = WeaponGrade.Etc;
        Shop.Etc_Item = new[] { potion.gameObject };
        Shop.Select_Icon = Make("Select_Icon", canvas, typeof(RectTransform), typeof(Image)).Activate();
        Shop.Buy_Button = Make("Buy_Button", canvas, typeof(RectTransform), typeof(Button)).Activate();
        Add<Text>("Text", Shop.Buy_Button.transform);
        // ItemPurchase_SlotCheck runs before any confirmation. With no free slot it shows the
        // notice, and the yes/no popup stays closed.
        Shop.Buy_Button.GetComponent<Button>().onClick.AddListener(Shop.ItemPurchase_SlotCheck);
        Shop.Item_Create_Prefab = Host.Prefab("Item_Create");
        Shop.Item_Create_Prefab.AddComponent<Item_Create>();
        Shop.Profile_Obj = Make_Profile(canvas).gameObject;
        foreach (string name in new[] { "ToReset_Text", "ShopTime_Text", "Low_Class_Pack", "High_Class_Pack", "Reset_Class_Pack" })
            typeof(Shop_Manager).GetField(name).SetValue(Shop, Add<Text>(name, canvas));
        Shop.Pack_Panel = Make("Pack_Panel", canvas, typeof(Animator));
        // The three pack cards are clones of the shop card prefab and are placed under Pack_Panel.
        Shop.PackSlots_Base = Enumerable.Range(0, 3).Select(i => UnityEngine.Object.Instantiate(Shop.ShopSlot_Prefab)).ToList();
        Shop.PackSlots_Base.ForEach(slot => slot.transform.SetParent(Shop.Pack_Panel.transform));
        Shop.Pack_Panel_Button = Make("Pack_Panel_Button", canvas, typeof(Button));
        Add<Text>("Text", Shop.Pack_Panel_Button.transform);
        Shop.Door_Script = Make_Door();
        Shop.Popup_Obj = Make("Popup", canvas);
        Shop.YesNo_Popup = Make("YesNo_Popup", Shop.Popup_Obj.transform);
        Shop.YesNo_Text = Add<Text>("Text", Shop.YesNo_Popup.transform);
        // Unlike the popups, Yes is activated here, so its clicks work as soon as the popup is
        // shown.
        Yes = Make("Yes", Shop.YesNo_Popup.transform, typeof(Button)).Activate();
        Shop.Notice_Popup = Make("Notice_Popup", Shop.Popup_Obj.transform);
        Shop.Notice_Text = Add<Text>("Text", Shop.Notice_Popup.transform);
        // The profile goes active first, then the shop, then the canvas. The one Host.Frame then
        // starts them, so the deal and the profile values are in place when Store returns.
        Shop.Profile_Obj.SetActive(true);
        go.SetActive(true);
        canvas.gameObject.SetActive(true);
        Host.Frame();
        return Shop;
    }

    static void Seed(int gold, int dia, string shop)
    {
        // Init_Game runs first, so the values set next override what it writes.
        Profile_Panel.Init_Game();
        PlayerPrefs.SetInt("KillTheBoss_Gold", gold);
        // The cumulative gains equal the balances; the lobby test shows gold above the cumulative
        // gain being reset to 0.
        PlayerPrefs.SetInt("KillTheBoss_GAIN_CumulativeGOLD", gold);
        PlayerPrefs.SetInt("KillTheBoss_Dia", dia);
        PlayerPrefs.SetInt("KillTheBoss_GAIN_CumulativeDIA", dia);
        PlayerPrefs.SetString("content_Shop", shop);
        PlayerPrefs.SetInt("ResetItem_Time", Now_Secs() - 1); // dealt a moment ago (at 0 s the shop deals anew)
    }

    Shop_Slot Card(int i) { return Shop.allSlots_Base[i].GetComponent<Shop_Slot>(); }

    /// <summary>
    /// Builds one card's entry in the index-Name-Type-Grade-Value; form used by content_Shop, so a
    /// live card can be compared with the saved string.
    /// </summary>
    static string Record(int i, Shop_Slot s)
    {
        return i + "-" + s.CurrentItem.Name + "-" + s.CurrentItem.Type + "-" + s.CurrentItem.Grade + "-" + s.Slot_Value + ";";
    }

    /// <summary>
    /// Selects a card, presses buy, and confirms only if the popup opened. A refused buy shows the
    /// notice in place of the popup, so Yes is not pressed.
    /// </summary>
    void Buy(int i)
    {
        Card(i).GetComponent<Button>().onClick.Invoke();
        Shop.Buy_Button.GetComponent<Button>().onClick.Invoke();
        if (Shop.YesNo_Popup.activeSelf) Yes.GetComponent<Button>().onClick.Invoke();
    }

    /// <summary>
    /// A sword, three of a material, and four potions; the last field of each entry is the card's
    /// Slot_Value.
    /// </summary>
    const string Three_Cards = "0-No_3-Sword-Rare-2;1-No_2-Materials-Common-3;2-No_1-Etc-Etc-4;";

    [Fact]
    public void Eight_cards_and_the_30_minute_reset()
    {
        Profile_Panel.Init_Game();
        PlayerPrefs.SetInt("ResetItem_Time", Now_Secs() - 1);
        Store();
        // Eight cards are dealt and saved in slot order.
        Assert.Equal(8, Shop.allSlots_Base.Count);
        Assert.Equal(string.Concat(Enumerable.Range(0, 8).Select(i => Record(i, Card(i)))), PlayerPrefs.GetString("content_Shop"));
        Host.Run(2.3f);
        Assert.All(Shop.allSlots_Base, c => Assert.True(c.GetComponent<Animator>().enabled));
        Assert.Matches("^(30:00|29:5[0-9])$", Shop.ShopTime_Text.text);
        string dealt = PlayerPrefs.GetString("content_Shop");

        // A reload inside the 30 minutes brings back the same deal, card by card.
        Host.Reset();
        Store();
        Assert.Equal(dealt, PlayerPrefs.GetString("content_Shop"));
        Assert.Equal(dealt.Split(';')[5] + ";", Record(5, Card(5)));

        Host.Reset();
        // After 31 minutes a new deal is made. ResetItem_Time keeps the minute past the 30-minute
        // cycle, 31×60 − 1800 = 60 s back; the range 59–62 allows for time passing.
        PlayerPrefs.SetInt("ResetItem_Time", Now_Secs() - 31 * 60);
        Store();
        string after_30 = PlayerPrefs.GetString("content_Shop");
        Assert.NotEqual(dealt, after_30);
        Assert.Equal(8, after_30.Split(';').Length - 1);
        Assert.InRange(Now_Secs() - PlayerPrefs.GetInt("ResetItem_Time"), 59, 62);

        Host.Reset();
        // At 1797 s, 3 s are left, so the saved deal still loads. The 4 s run crosses the reset,
        // deals again and restarts the timer.
        PlayerPrefs.SetInt("ResetItem_Time", Now_Secs() - 1797);
        Store();
        Assert.Equal(after_30, PlayerPrefs.GetString("content_Shop"));
        Host.Run(4f);
        Assert.NotEqual(after_30, PlayerPrefs.GetString("content_Shop"));
        Assert.Matches("^(30:00|29:5[0-9])$", Shop.ShopTime_Text.text);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Buy_a_card()
    {
        Seed(1000, 0, Three_Cards);
        Store();
        // The sword card costs 726, and 1000 − 726 = 274 remains after the buy.
        Assert.Equal("726", Card(0).Buy_Cost_Text.text);

        Buy(0);

        // The sword takes slot 1, the first free one after the existing sword, and its card's
        // entry leaves content_Shop.
        Assert.Equal("0-No_1-Sword-Common-0;1-No_3-Sword-Rare-2;", PlayerPrefs.GetString("content_Sword"));
        Assert.Equal(6, PlayerPrefs.GetInt("emptySlots_Sword"));
        Assert.Equal(274, PlayerPrefs.GetInt("KillTheBoss_Gold"));
        Assert.True(Card(0).IsEmpty);
        Assert.False(Card(0).GetComponent<Button>().enabled);
        Assert.Equal("1-No_2-Materials-Common-3;2-No_1-Etc-Etc-4;", PlayerPrefs.GetString("content_Shop"));

        // The potion card raises the potion count from 3 to 4, GOLDBUYNum counts both purchases,
        // and with no card selected the buy button is hidden.
        Buy(2);
        Assert.Equal(4, PlayerPrefs.GetInt("KillTheBoss_Potion_Number"));
        Assert.Equal(2, PlayerPrefs.GetInt("KillTheBoss_GOLDBUYNum"));
        Assert.False(Shop.Buy_Button.activeSelf);

        // After a reload a bought card stays empty, unclickable and face down, and only the
        // unbought card remains saved.
        Host.Reset();
        Store();
        Assert.True(Card(0).IsEmpty);
        Assert.False(Card(0).GetComponent<Button>().enabled);
        Assert.Equal(Shop_Slot_Back(), Card(0).Card_Image.sprite);
        Assert.Equal("1-No_2-Materials-Common-3;", PlayerPrefs.GetString("content_Shop"));
        Assert.Empty(Host.Errors);
    }

    static Sprite Shop_Slot_Back() { return Resources.Load<Sprite>("Card_Back"); }

    [Fact]
    public void A_card_is_refused_without_a_free_slot_or_the_gold()
    {
        // 725 is one short of the 726 price.
        Seed(725, 0, Three_Cards);
        PlayerPrefs.SetInt("emptySlots_Sword", 0);
        Store();

        // With no free sword slot, the refusal comes before the popup, with text 19. With a slot,
        // the gold check refuses with text 31, and nothing is spent or saved.
        Buy(0);
        Assert.Equal(Json_Translation_Script.Translation_Main_Etc(19), Shop.Notice_Text.text);
        Assert.False(Shop.YesNo_Popup.activeSelf);

        PlayerPrefs.SetInt("emptySlots_Sword", 1);
        Buy(0);
        Assert.Equal(Json_Translation_Script.Translation_Main_Etc(31), Shop.Notice_Text.text);
        Assert.False(Card(0).IsEmpty);
        Assert.Equal(725, PlayerPrefs.GetInt("KillTheBoss_Gold"));
        Assert.Equal("0-No_1-Sword-Common-0;", PlayerPrefs.GetString("content_Sword"));
        Assert.Equal(Three_Cards, PlayerPrefs.GetString("content_Shop"));
    }

    [Fact]
    public void Materials_stack_on_the_same_material_and_a_potion_card_is_free()
    {
        // 288 gold buys the material card exactly, leaving 0; the potion card costs 0 and shows
        // x4.
        Seed(288, 0, Three_Cards);
        PlayerPrefs.SetString("content_Materials", "0-No_5-Materials-Common-1;1-No_2-Materials-Common-5;");
        PlayerPrefs.SetInt("emptySlots_Materials", 28);
        Store();
        Assert.Equal("288", Card(1).Buy_Cost_Text.text);
        Assert.Equal("0", Card(2).Buy_Cost_Text.text);
        Assert.Equal("x4", Card(2).transform.FindChild("ItemValue").GetComponent<Text>().text);

        // The three bought units merge into the existing No_2 Common entry, 5 + 3 = 8, so no slot
        // is used and emptySlots_Materials stays 28.
        Buy(1);
        Buy(2);

        Assert.Equal("0-No_5-Materials-Common-1;1-No_2-Materials-Common-8;", PlayerPrefs.GetString("content_Materials"));
        Assert.Equal(28, PlayerPrefs.GetInt("emptySlots_Materials"));
        Assert.Equal(0, PlayerPrefs.GetInt("KillTheBoss_Gold"));
        Assert.Equal(4, PlayerPrefs.GetInt("KillTheBoss_Potion_Number"));
        Assert.Equal("0-No_3-Sword-Rare-2;", PlayerPrefs.GetString("content_Shop"));
    }

    [Fact]
    public void A_bought_item_takes_the_first_free_slot_of_its_bag()
    {
        // Swords in slots 0 and 2 leave 1 as the first gap, and the bought sword goes there rather
        // than after the last entry.
        Seed(1000, 0, Three_Cards);
        PlayerPrefs.SetString("content_Sword", "0-No_1-Sword-Common-0;2-No_4-Sword-Common-1;");
        PlayerPrefs.SetInt("emptySlots_Sword", 6);
        Store();

        Buy(0);

        Assert.Equal("0-No_1-Sword-Common-0;1-No_3-Sword-Rare-2;2-No_4-Sword-Common-1;", PlayerPrefs.GetString("content_Sword"));
        Assert.Equal(5, PlayerPrefs.GetInt("emptySlots_Sword"));
    }

    Shop_Slot Pack(int i) { return Shop.PackSlots_Base[i].GetComponent<Shop_Slot>(); }

    [Fact]
    public void Card_packs()
    {
        // The low pack costs 4750 gold (5000 − 4750 = 250 left) and the high pack 65 diamonds; the
        // refusal test shows that one less of either is refused.
        Seed(5000, 65, Three_Cards);
        Store();

        Shop.LowClass_Purcahse_Popup();
        Yes.GetComponent<Button>().onClick.Invoke();
        Assert.Equal(250, PlayerPrefs.GetInt("KillTheBoss_Gold"));
        Assert.True(Shop.Pack_Panel.activeSelf);
        // The three pack cards, all materials, are recorded before the shuffle. After 3.1 s the
        // same name-value pairs appear in a new order, and after 1.5 s more the panel animator has
        // stopped.
        string[] dealt = Enumerable.Range(0, 3).Select(i => Pack(i).CurrentItem.Name + "-" + Pack(i).Slot_Value).ToArray();
        Assert.All(Enumerable.Range(0, 3), i => Assert.Equal(WeaponType.Materials, Pack(i).CurrentItem.Type));
        Host.Run(3.1f);
        string[] shuffled = Enumerable.Range(0, 3).Select(i => Pack(i).CurrentItem.Name + "-" + Pack(i).Slot_Value).ToArray();
        Assert.Equal(dealt.OrderBy(s => s), shuffled.OrderBy(s => s));
        Host.Run(1.5f);
        Assert.False(Shop.Pack_Panel.GetComponent<Animator>().enabled);

        // Only the first card chosen is stored. A second click adds nothing, so content_Materials
        // holds one entry, at slot 0.
        Shop_Slot chosen = Pack(1);
        chosen.GetComponent<Button>().onClick.Invoke();
        Pack(2).GetComponent<Button>().onClick.Invoke();
        Assert.Equal("0-" + chosen.CurrentItem.Name + "-Materials-" + chosen.CurrentItem.Grade + "-" + chosen.Slot_Value + ";", PlayerPrefs.GetString("content_Materials"));
        // The close button appears 0.7 s after the choice.
        Host.Run(0.7f);
        Assert.True(Shop.Pack_Panel_Button.activeSelf);
        Shop.Pack_Panel_off();
        Assert.False(Shop.Pack_Panel.activeSelf);

        // The high pack can deal any type, so the chosen card is looked up in the content list of
        // its own type.
        Shop.HighClass_Purcahse_Popup();
        Yes.GetComponent<Button>().onClick.Invoke();
        Assert.Equal(0, PlayerPrefs.GetInt("KillTheBoss_Dia"));
        Host.Run(4.5f);
        chosen = Pack(0);
        chosen.GetComponent<Button>().onClick.Invoke();
        string type = chosen.CurrentItem.Type.ToString();
        Assert.Contains("-" + chosen.CurrentItem.Name + "-" + type + "-" + chosen.CurrentItem.Grade + "-" + chosen.Slot_Value + ";", PlayerPrefs.GetString("content_" + type));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void A_pack_is_refused_without_the_money_or_a_free_gear_slot()
    {
        // One short of each price: 4749 gold gives text 31 and 64 diamonds gives text 32, and
        // neither amount is taken.
        Seed(4749, 64, Three_Cards);
        Store();

        Shop.LowClass_Purcahse_Popup();
        Yes.GetComponent<Button>().onClick.Invoke();
        Assert.Equal(Json_Translation_Script.Translation_Main_Etc(31), Shop.Notice_Text.text);
        Shop.HighClass_Purcahse_Popup();
        Yes.GetComponent<Button>().onClick.Invoke();
        Assert.Equal(Json_Translation_Script.Translation_Main_Etc(32), Shop.Notice_Text.text);
        Assert.Equal(4749, PlayerPrefs.GetInt("KillTheBoss_Gold"));
        Assert.Equal(64, PlayerPrefs.GetInt("KillTheBoss_Dia"));
        Assert.False(Shop.Pack_Panel.activeSelf);

        // With the gold met but no free armor slot, the low pack is refused with text 18.
        // Notice_Text is cleared first so the assert sees a freshly set message.
        PlayerPrefs.SetInt("KillTheBoss_Gold", 4750);
        PlayerPrefs.SetInt("emptySlots_Armor", 0);
        Shop.Notice_Text.text = "";
        Shop.LowClass_Purcahse_Popup();
        Yes.GetComponent<Button>().onClick.Invoke();
        Assert.Equal(Json_Translation_Script.Translation_Main_Etc(18), Shop.Notice_Text.text);
        Assert.Equal(4750, PlayerPrefs.GetInt("KillTheBoss_Gold"));
        Assert.False(Shop.Pack_Panel.activeSelf);
    }

    [Fact]
    public void Paid_reset()
    {
        // A paid reset costs 5 of the 9 diamonds, leaving 4, so a second reset is refused with
        // text 32 and the deal is kept.
        Seed(0, 9, Three_Cards);
        Store();
        // Selecting card 0 moves Buy_Button under that card, which the reset then replaces.
        Card(0).GetComponent<Button>().onClick.Invoke();
        Assert.Same(Shop.allSlots_Base[0].transform, Shop.Buy_Button.transform.parent);

        Shop.Reset_Purcahse_Popup();
        Yes.GetComponent<Button>().onClick.Invoke();
        Host.Frame();
        Assert.Equal(4, PlayerPrefs.GetInt("KillTheBoss_Dia"));
        Assert.True(Shop.Buy_Button != null && !Shop.Buy_Button.activeSelf); // kept out of the cards that went
        string dealt = PlayerPrefs.GetString("content_Shop");
        Assert.Equal(8, dealt.Split(';').Length - 1);
        // The old sword card is gone, and the timer restarts at 30:00.
        Assert.DoesNotContain("Sword-Rare-2", dealt);
        Assert.Equal("30:00", Shop.ShopTime_Text.text);

        Shop.Reset_Purcahse_Popup();
        Yes.GetComponent<Button>().onClick.Invoke();
        Assert.Equal(Json_Translation_Script.Translation_Main_Etc(32), Shop.Notice_Text.text);
        Assert.Equal(4, PlayerPrefs.GetInt("KillTheBoss_Dia"));
        Assert.Equal(dealt, PlayerPrefs.GetString("content_Shop"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void A_higher_level_deals_later_gear_and_more_of_a_material()
    {
        // 20 diamonds pay for exactly four resets at 5 each.
        Seed(0, 20, "");
        PlayerPrefs.SetInt("KillTheBoss_Player_Level", 33);
        Store();
        var cards = new System.Collections.Generic.List<Shop_Slot>();
        // The slots of each deal are collected before its reset, 32 references in all.
        for (int deal = 0; deal < 4; deal++)
        {
            cards.AddRange(Enumerable.Range(0, 8).Select(Card));
            Shop.Reset_Purcahse_Popup();
            Yes.GetComponent<Button>().onClick.Invoke();
        }
        // Cards with a Type up to Armor are gear; at level 33, their Name index plus one lies
        // between 19 and 68.
        Assert.All(cards.Where(c => c.CurrentItem.Type <= WeaponType.Armor), c => Assert.InRange((int)c.CurrentItem.Name + 1, 19, 68));
        Assert.Contains(cards, c => c.CurrentItem.Type == WeaponType.Materials && int.Parse(c.Slot_Value) > 3); // level 1: 3 at most
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Store_scene_shows_the_gear()
    {
        Profile_Panel.Init_Game();
        // With all three gear names at No_5, the body takes No_5 too, the post image copies the
        // armor sprite, and Profile_Circle_Sprite[1] is shown.
        foreach (string gear in new[] { "Sword", "Shield", "Armor" }) PlayerPrefs.SetString("KillTheBoss_" + gear + "_ItemName", "No_5");
        Player_Equipment_Change show = Gear_Scene();
        Assert.Equal("Play_Resources/Item_Sprite/0_Body_Item/Body-No_5", show.Player_Body.GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal("Play_Resources/Item_Sprite/1_Sword_Item/Sword-No_5", show.Player_Sword.GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal("Play_Resources/Item_Sprite/2_Shield_Item/Shield-No_5", show.Player_Shield.GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal("Play_Resources/Item_Sprite/3_Armor_Item/Armor-No_5", show.Player_Armor.GetComponent<SpriteRenderer>().sprite.name);
        Assert.Same(show.Player_Armor.GetComponent<SpriteRenderer>().sprite, show.Player_Post.GetComponent<Image>().sprite);
        Assert.Same(show.Profile_Circle_Sprite[1], show.Profile_Circle_Image.sprite);

        Host.Reset();
        // With the shield changed to No_6, the circle uses index 0.
        PlayerPrefs.SetString("KillTheBoss_Shield_ItemName", "No_6");
        show = Gear_Scene();
        Assert.Equal("Play_Resources/Item_Sprite/2_Shield_Item/Shield-No_6", show.Player_Shield.GetComponent<SpriteRenderer>().sprite.name);
        Assert.Same(show.Profile_Circle_Sprite[0], show.Profile_Circle_Image.sprite);
        Assert.Empty(Host.Errors);
    }

    /// <summary>The store scene's profile panel and player figure.</summary>
    static Player_Equipment_Change Gear_Scene()
    {
        // The gear view needs no shop and no item registration, only the profile panel and a
        // player figure with four SpriteRenderer parts.
        SceneManager.LoadScene("KillTheBoss_ItemStore");
        Transform canvas = Make("Canvas", null).transform;
        Make_Profile(canvas).gameObject.SetActive(true);
        GameObject go = Make("Player", canvas, typeof(Player_Equipment_Change));
        Player_Equipment_Change show = go.GetComponent<Player_Equipment_Change>();
        show.Player_Post = Make("Player_Post", canvas, typeof(Image)).Activate();
        // Each part field is set by name through reflection to an active child that carries a
        // SpriteRenderer.
        foreach (string part in new[] { "Player_Body", "Player_Sword", "Player_Shield", "Player_Armor" })
            typeof(Player_Equipment_Change).GetField(part).SetValue(show, Make(part, go.transform, typeof(SpriteRenderer)).Activate());
        show.Profile_Circle_Image = Add<Image>("Profile_Circle", canvas);
        show.Profile_Circle_Sprite = new[] { Resources.Load<Sprite>("Profile_Circle"), Resources.Load<Sprite>("Profile_Circle_Set") };
        go.SetActive(true);
        canvas.gameObject.SetActive(true);
        Host.Frame();
        return show;
    }
}
