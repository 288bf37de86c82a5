// Inventory and smelting: the scene "KillTheBoss_Inventory" built as Unity would load it, the slot and
// item prefabs registered, the save seeded; then the buttons clicked as a player would.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test builds the inventory scene afresh through Open, so these fields point at the
/// components of the latest Open. The test that calls Open twice calls Host.Reset in between, so
/// after the second Open they point only at the second scene.
/// </summary>
public class Inventory_Tests : Game_Test
{
    /// <summary>
    /// Set by Open and null until it runs. Most tests reach the bag's slots, popups and smelting
    /// state through this.
    /// </summary>
    Inventory inv;
    /// <summary>
    /// The item detail panel. Tests read its name, grade and stat texts, and drive the material
    /// quantity buttons on it.
    /// </summary>
    ItemDetail detail;
    /// <summary>
    /// The profile panel. Tests read its weight text and add gold or diamonds through it between
    /// two tries of the same action.
    /// </summary>
    Profile_Panel profile;

    #region Scene
    // The save of a new game, then the test's own; the scene's Starts run: profile, item detail, bag.
    void Open(Action seed = null)
    {
        // The new-game save is written before the seed runs, so the seed's PlayerPrefs values
        // overwrite it and not the other way round. Any bag or purse the seed leaves out keeps its
        // new-game value, which is where the shield and single sword seen by some tests come from.
        Profile_Panel.Init_Game();
        PlayReward.RecentPlay_Result = true;
        seed?.Invoke();
        SceneManager.LoadScene("KillTheBoss_Inventory");
        Register_Items();
        Transform canvas = new GameObject("Canvas").transform;

        // Text_Prefab and the two-element sprite array are set before Wire. Wire skips fields
        // already set, and it indexes into a Sprite[] without a null check, so an unallocated
        // array would throw there. With length 2, Wire loads "Profile_Circle_Sprite0" and
        // "Profile_Circle_Sprite1".
        GameObject p = Make("Profile_Panel", canvas, typeof(AudioSource), typeof(Profile_Panel));
        profile = p.GetComponent<Profile_Panel>();
        profile.Text_Prefab = UI("Text_Prefab", p.transform, typeof(Text), typeof(Outline));
        profile.Profile_Circle_Sprite = new Sprite[2];
        Wire(profile);

        GameObject d = Make("ItemDetail", canvas, typeof(ItemDetail));
        GameObject i = Make("BaseInven_Panel", canvas, typeof(AudioSource), typeof(Inventory));
        detail = d.GetComponent<ItemDetail>();
        // Pointed at the real bag object before Wire, so Wire does not replace it with a stub.
        detail.BaseInven_Panel = i;
        // The hammer prefab is given a RectTransform and an Image by hand, because Host.Prefab
        // returns a bare object.
        detail.Hamer_Prefab = Host.Prefab("Hamer");
        detail.Hamer_Prefab.AddComponent(typeof(RectTransform));
        detail.Hamer_Prefab.AddComponent<Image>();
        Wire(detail);

        inv = i.GetComponent<Inventory>();
        // Both slot kinds come from Slot_Prefab, so each instantiated slot clicks through select
        // and then detail.
        inv.slotPrefab_Base = Slot_Prefab("Slot_Base");
        inv.slotPrefab_Serve = Slot_Prefab("Slot_Serve");
        inv.Item_Create = Add<Item_Create>("Item_Create", canvas);
        inv.Profile_Obj = p;
        inv.Door_Script = Make_Door();
        // Children go in order ItemImage (0), ItemValue (1), eight "Part" objects for k = 2..9,
        // then Refund at index 10. The refund test reads GetChild(10).GetChild(1), which relies on
        // that count and on Refund_Text being Refund's second child.
        inv.Smelt_Slot = UI("Smelt_Slot", i.transform, typeof(Smelt_Slot));
        UI("ItemImage", inv.Smelt_Slot.transform, typeof(Image));
        UI("ItemValue", inv.Smelt_Slot.transform, typeof(Text));
        for (int k = 2; k < 10; k++) UI("Part", inv.Smelt_Slot.transform);
        GameObject refund = UI("Refund", inv.Smelt_Slot.transform);
        UI("Icon", refund.transform, typeof(Image));
        // Refund_Text starts hidden; its text is read later in the refund test.
        UI("Refund_Text", refund.transform, typeof(Text)).SetActive(false);
        // Wired last, after every field set by hand, so only the remaining empty fields get stubs.
        Wire(inv);
        // Wire makes these stubs active, so they are hidden here. Tests can then treat activeSelf
        // as "this popup was opened by the action".
        foreach (GameObject popup in new[] { inv.Popup_Obj, inv.YesNo_Popup, inv.Notice_Popup, inv.Smelt_Result_Popup }) popup.SetActive(false);

        // All three are activated only after every field is wired. They are activated in the order
        // the scene comment gives, and Host.Frame then runs one frame after the Starts.
        p.Activate(); d.Activate(); i.Activate();
        Host.Frame();
    }

    // A slot prefab: Image, Inven_Slot, Button (onClick: select, detail), children number, "ItemImage", value text.
    static GameObject Slot_Prefab(string name)
    {
        // Slot children are Slot_Num (0), ItemImage (1) and Slot_Element (2). The same prefab
        // serves base and recipe rows, so Marked and Value work on either.
        GameObject prefab = Host.Prefab(name);
        prefab.AddComponent(typeof(RectTransform));
        prefab.AddComponent<Image>();
        Inven_Slot slot = prefab.AddComponent<Inven_Slot>();
        Button button = prefab.AddComponent<Button>();
        slot.Slot_Num = UI("Slot_Num", prefab.transform, typeof(Text)).GetComponent<Text>();
        slot.Item_Image = UI("ItemImage", prefab.transform, typeof(Image));
        slot.Slot_Element_Text = UI("Slot_Element", prefab.transform, typeof(Text), typeof(Outline)).GetComponent<Text>();
        slot.Slot_Element_Outline = slot.Slot_Element_Text.GetComponent<Outline>();
        // Listener order matters: a click first selects the slot and then shows its detail. Click
        // therefore leaves both Current_SlotNum and the detail panel on that slot.
        button.onClick.AddListener(slot.SlotSelect_Button);
        button.onClick.AddListener(slot.SlotDetail_Button);
        return prefab;
    }

    /// <summary>
    /// Every object gets a RectTransform before it is parented. The given components are added in
    /// order, and the object itself is returned, not a component.
    /// </summary>
    static GameObject UI(string name, Transform parent, params Type[] components)
    {
        var go = new GameObject(name);
        go.AddComponent(typeof(RectTransform));
        go.transform.SetParent(parent);
        foreach (Type t in components) go.AddComponent(t);
        return go;
    }

    // The Inspector fields still empty: a UI object for each (a panel has a label child 0 and a button child 1).
    static void Wire(MonoBehaviour mb)
    {
        // DeclaredOnly limits this to public instance fields declared on the component's own
        // class, so inherited fields are left as they are. Field types not matched below,
        // including null strings, are also left untouched.
        foreach (FieldInfo f in mb.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
        {
            object v = f.GetValue(mb);
            Type t = f.FieldType;
            // Sprite[] elements are reloaded by name plus index whatever they already hold. Any
            // other field already holding a value is skipped. The v.Equals(null) test also counts
            // a destroyed Unity object as empty.
            if (t == typeof(Sprite[])) { Sprite[] a = (Sprite[])v; for (int k = 0; k < a.Length; k++) a[k] = Resources.Load<Sprite>(f.Name + k); }
            else if (v != null && !v.Equals(null)) continue;
            else if (t == typeof(Sprite) || t == typeof(AudioClip)) f.SetValue(mb, t == typeof(Sprite) ? (UnityEngine.Object)Resources.Load<Sprite>(f.Name) : Resources.Load<AudioClip>(f.Name));
            else if (t == typeof(GameObject))
            {
                // A GameObject field becomes a panel with an Image and Button. Its child 0 is
                // "Label" and child 1 is "Button", which Yes reaches through GetChild(1).
                GameObject go = UI(f.Name, mb.transform, typeof(Image), typeof(Button));
                UI("Label", go.transform, typeof(Text));
                UI("Button", go.transform, typeof(Image), typeof(Button));
                f.SetValue(mb, go);
            }
            else if (typeof(Component).IsAssignableFrom(t) && t.Assembly == typeof(Text).Assembly)
                f.SetValue(mb, UI(f.Name, mb.transform).AddComponent(t));
        }
    }
    #endregion Scene

    #region Save
    /// <summary>
    /// Each entry in content ends in ';', so Split yields one piece more than there are entries,
    /// hence the +1. For example, two entries in 8 slots give 3 pieces, so 8 − 3 + 1 = 6 empty
    /// slots. An empty string gives one piece, so every slot counts as empty.
    /// </summary>
    static void Bag(string type, string content, int slots)
    {
        PlayerPrefs.SetString("content_" + type, content);
        PlayerPrefs.SetInt("slots_" + type, slots);
        PlayerPrefs.SetInt("emptySlots_" + type, slots - content.Split(';').Length + 1);
    }

    /// <summary>
    /// The cumulative gain counters are set to the same amounts as the purse.
    /// </summary>
    static void Purse(int gold, int dia)
    {
        PlayerPrefs.SetInt("KillTheBoss_Gold", gold);
        PlayerPrefs.SetInt("KillTheBoss_GAIN_CumulativeGOLD", gold);
        PlayerPrefs.SetInt("KillTheBoss_Dia", dia);
        PlayerPrefs.SetInt("KillTheBoss_GAIN_CumulativeDIA", dia);
    }

    /// <summary>
    /// These helpers index the list as it stands, so they must be called after the action that
    /// rebuilds it.
    /// </summary>
    Inven_Slot Slot(int k) { return inv.allSlots_Base[k].GetComponent<Inven_Slot>(); }
    static Inven_Slot Slot(System.Collections.Generic.List<GameObject> row, int k) { return row[k].GetComponent<Inven_Slot>(); }
    /// <summary>
    /// Invoking onClick runs both listeners from Slot_Prefab, selecting the slot and then showing
    /// its detail.
    /// </summary>
    void Click(int k) { inv.allSlots_Base[k].GetComponent<Button>().onClick.Invoke(); }
    /// <summary>
    /// Presses child 1 of the yes/no stub, the "Button" Wire creates, which confirms whichever
    /// popup the test opened.
    /// </summary>
    void Yes() { inv.YesNo_Popup.transform.GetChild(1).GetComponent<Button>().onClick.Invoke(); }
    /// <summary>
    /// Find returns null when no recipe of that type is listed, so the test stops there with a
    /// NullReferenceException.
    /// </summary>
    void Recipe(string type) { inv.allSlots_Highrank.Find(s => s.GetComponent<Inven_Slot>().Slot_Type == type).GetComponent<Button>().onClick.Invoke(); }
    /// <summary>
    /// Reads slot 0 of a recipe row, which is where the material quantity tests look.
    /// </summary>
    static string Value(System.Collections.Generic.List<GameObject> row) { return Slot(row, 0).Slot_Value; }

    // A smelting under way as the game saves it: the end time in seconds (Now_Secs).
    static void Smelting(string type, int end_in, string name, string grade, string value, int percent, int refund)
    {
        // A negative end_in puts the end time in the past, so the smelt is already due when the
        // scene opens. The total time is kept at least 1; for example, −5 stores 1.
        PlayerPrefs.SetInt("SmeltTime_" + type, Now_Secs() + end_in);
        PlayerPrefs.SetFloat("SmeltTotalTime_" + type, Math.Max(end_in, 1));
        // Slot 0 marks the smelt as running. The tests expect −1 once it has ended.
        PlayerPrefs.SetInt("Smelt_" + type + "_Slot", 0);
        PlayerPrefs.SetString("Smelt_" + type + "_Name", name);
        PlayerPrefs.SetString("Smelt_" + type + "_Type", type);
        PlayerPrefs.SetString("Smelt_" + type + "_Grade", grade);
        PlayerPrefs.SetString("Smelt_" + type + "_Value", value);
        // The key spellings "SemltSucPercent" and "ToTalCost" are kept exactly, because the tests
        // read the same keys back.
        PlayerPrefs.SetInt("Smelt_" + type + "_SemltSucPercent", percent);
        PlayerPrefs.SetInt("Smelt_" + type + "_ToTalCost", refund);
    }

    /// <summary>
    /// The tests read a red channel of exactly 1 on the slot image as an owned part, and anything
    /// else as missing.
    /// </summary>
    static bool Marked(Inven_Slot s) { return s.Item_Image.GetComponent<Image>().color.r == 1f; }
    #endregion Save

    [Fact]
    public void Open_categories_item_detail_and_recipes()
    {
        Open(() =>
        {
            // Swords sit in slots 0 and 2, and slot 2 is equipped. The bag therefore opens on slot
            // 2 and its detail, as the next asserts expect.
            Bag("Sword", "0-No_1-Sword-Common-0;2-No_2-Sword-Common-0;", 8);
            Bag("Materials", "0-No_2-Materials-Common-5;", 30);
            PlayerPrefs.SetInt("Sword_Equip", 2);
        });

        Assert.Empty(Host.Errors);
        // One base slot for each of the 8 bought slots, whether filled or not.
        Assert.Equal(8, inv.allSlots_Base.Count);
        Assert.Equal(2, inv.Current_SlotNum);
        Assert.Equal("Sword 2", detail.ItemName_Text.text);
        Assert.Equal("<Common>", detail.GradeName_Text.text);
        Assert.Equal("Attack power", detail.ItemState_Name1_Text.text);
        Assert.Equal("13", detail.ItemState_Val1_Text.text);
        Assert.True(detail.Equip_Button.activeSelf);
        // Recipes of sword 2: reinforce to +1, combine into sword 4, upgrade to rare; it is owned
        Assert.Equal(new[] { "Reinforce", "Combination", "Upgrade" }, inv.allSlots_Highrank.ConvertAll(s => s.GetComponent<Inven_Slot>().Slot_Type));
        Assert.Equal(WeaponName.No_4, Slot(inv.allSlots_Highrank, 1).CurrentItem.Name);
        Assert.True(Marked(Slot(inv.allSlots_Primary, 0)));
        Assert.Empty(inv.allSlots_Secondary);

        // Reinforce: sword 2 +0 (owned), materials 2 (owned) and 3 (missing)
        inv.allSlots_Highrank[0].GetComponent<Button>().onClick.Invoke();
        // Clicking a recipe moves the detail to its result. Its three parts include one material
        // not in the bag, so the smelting button stays hidden.
        Assert.Equal("Sword 2 +1", detail.ItemName_Text.text);
        Assert.Equal(3, inv.allSlots_Secondary.Count);
        Assert.Equal(new[] { true, true, false }, inv.allSlots_Secondary.ConvertAll(s => Marked(s.GetComponent<Inven_Slot>())));
        Assert.False(inv.Smelting_Button.activeSelf);

        // No shield is seeded, so "Shield 1" comes from the new-game save.
        inv.Catagory_Shield();
        Assert.Equal(inv.ShieldCate_Sprite, inv.BaseInven_Sprite.GetComponent<Image>().sprite);
        Assert.Equal("Shield 1", detail.ItemName_Text.text);
        inv.Catagory_Materials();
        Assert.Equal("Copper Ore", detail.ItemName_Text.text);
        // Materials show their count as "x5", where swords show "+2".
        Assert.Equal("x5", Slot(0).Slot_Element_Text.text);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Empty_bag_empties_the_detail_and_each_recipe_row()
    {
        // With no seed, the sword bag from the new-game save gives recipes at open. Its Materials
        // bag is empty, so switching to it clears them.
        Open();
        Assert.NotEmpty(inv.allSlots_Highrank);

        inv.Catagory_Materials();

        Assert.Equal("", detail.ItemName_Text.text);
        Assert.False(inv.Select_Icon.activeSelf);
        Assert.Empty(inv.allSlots_Highrank);
        Assert.Empty(inv.allSlots_Primary);
        Assert.Empty(inv.allSlots_Secondary);
    }

    [Fact]
    public void Move_or_swap_two_stacks()
    {
        // Slot 1 holds sword 2 at +2 and slot 2 holds a rare sword 3 at +1.
        Open(() => Bag("Sword", "0-No_1-Sword-Common-0;1-No_2-Sword-Common-2;2-No_3-Sword-Rare-1;", 8));

        // Select, enter move mode, pick the target, confirm. Both slots being full makes this a
        // swap: keys 1 and 2 trade items, and slot 1 takes the rare sprite.
        Click(1); inv.Move_Activity(); Click(2); inv.Move_Activity();

        Assert.Equal("0-No_1-Sword-Common-0;1-No_3-Sword-Rare-1;2-No_2-Sword-Common-2;", PlayerPrefs.GetString("content_Sword"));
        Assert.Equal("+2", Slot(2).Slot_Element_Text.text);
        Assert.Equal(inv.slotSprite_Rare, inv.allSlots_Base[1].GetComponent<Image>().sprite);

        // Slot 2 is still current after the swap. Moving it to the empty slot 5 rekeys the entry
        // to 5, leaves slot 2 empty, makes 5 current and ends move mode.
        inv.Move_Activity(); Click(5); inv.Move_Activity();

        Assert.Equal("0-No_1-Sword-Common-0;1-No_3-Sword-Rare-1;5-No_2-Sword-Common-2;", PlayerPrefs.GetString("content_Sword"));
        Assert.True(Slot(2).IsEmpty);
        Assert.Equal(5, inv.Current_SlotNum);
        Assert.False(inv.Move_Bool);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Equip_within_the_weight_limit()
    {
        Open(() =>
        {
            Bag("Sword", "0-No_1-Sword-Common-0;1-No_9-Sword-Common-0;", 8);
            Bag("Armor", "0-No_1-Armor-Common-0;1-No_9-Armor-Common-0;", 8);
            // A "Force Value" of 5 gives a weight limit of 5, checked right after Open.
            PlayerPrefs.SetInt("Force Value", 5);
        });
        Assert.Equal(5, PlayerPrefs.GetInt("KillTheBoss_Value_Weight"));

        // Sword 9 replaces the equipped sword. Its name, attack 34, speed 26 and weight 2 are
        // written to the save, and the total weight reaches the limit.
        Click(1); inv.Equip_Atction_Button();

        Assert.Equal(1, PlayerPrefs.GetInt("Sword_Equip"));
        Assert.Equal("No_9", PlayerPrefs.GetString("KillTheBoss_Sword_ItemName"));
        Assert.Equal(34, PlayerPrefs.GetInt("KillTheBoss_Sword_AtkPower"));
        Assert.Equal(26, PlayerPrefs.GetInt("KillTheBoss_Sword_AtkSpeed"));
        Assert.Equal(2, PlayerPrefs.GetInt("KillTheBoss_Sword_Weight"));
        Assert.Equal(5, PlayerPrefs.GetInt("KillTheBoss_Current_Weight"));
        Assert.Equal("5/5", profile.Weight_Text.text);
        Assert.Equal(1, inv.Equip_SlotNum);

        // Armor 9 weighs 3: 2 + 1 + 3 is past 5
        inv.Catagory_Armor(); Click(1); inv.Equip_Atction_Button();

        // The refused equip opens only the notice. Armor_Equip, the saved armor name and the total
        // weight are all left as before.
        Assert.True(inv.Notice_Popup.activeSelf);
        Assert.Equal("Too heavy to equip.", inv.Notice_Text.text);
        Assert.Equal(0, PlayerPrefs.GetInt("Armor_Equip"));
        Assert.Equal("No_1", PlayerPrefs.GetString("KillTheBoss_Armor_ItemName"));
        Assert.Equal(5, PlayerPrefs.GetInt("KillTheBoss_Current_Weight"));
    }

    [Fact]
    public void Sell_an_item_not_equipped()
    {
        Open(() => { Bag("Sword", "0-No_1-Sword-Common-0;3-No_2-Sword-Common-0;", 8); Purse(100, 0); });

        // Nothing has been clicked, so the selection is the equipped slot 0 from open, and the
        // sale is refused with gold unchanged.
        inv.Sell_Button_Popup(); Yes();
        Assert.Equal("You cannot sell an equipped item.", inv.Notice_Text.text);
        Assert.Equal(100, PlayerPrefs.GetInt("KillTheBoss_Gold"));

        Click(3); inv.Sell_Button_Popup();
        Assert.Equal("Sell this item?", inv.YesNo_Text.text);
        Yes();

        // Sword 2 sells for 6 * 6 / 3 = 12 gold. Removing its entry frees a slot (6 → 7), the
        // selection falls back to slot 0, and the sell counter reaches 1.
        Assert.Equal(100 + 6 * 6 / 3, PlayerPrefs.GetInt("KillTheBoss_Gold"));
        Assert.Equal("0-No_1-Sword-Common-0;", PlayerPrefs.GetString("content_Sword"));
        Assert.Equal(7, PlayerPrefs.GetInt("emptySlots_Sword"));
        Assert.True(Slot(3).IsEmpty);
        Assert.Equal(0, inv.Current_SlotNum);
        Assert.Equal(1, PlayerPrefs.GetInt("KillTheBoss_SellNum"));
    }

    [Fact]
    public void Buy_three_slots_for_50_diamonds()
    {
        // Sixty diamonds cover one purchase of 50 but not two.
        Open(() => Purse(0, 60));
        Assert.True(inv.MoveRight_Rock.activeSelf);

        // The new-game bag has 8 slots with one sword, so buying three gives 11 slots, 10 empty
        // and 11 base slots. The diamonds go from 60 to 10.
        inv.MoveRight_Rock.GetComponent<Button>().onClick.Invoke(); Yes();

        Assert.Equal(10, PlayerPrefs.GetInt("KillTheBoss_Dia"));
        Assert.Equal(11, PlayerPrefs.GetInt("slots_Sword"));
        Assert.Equal(10, PlayerPrefs.GetInt("emptySlots_Sword"));
        Assert.Equal(11, inv.allSlots_Base.Count);

        // Ten diamonds are short of 50, so the slot and diamond counts do not change.
        inv.MoveRock_Buy_Popup(); Yes();

        Assert.Equal("Not enough diamonds.", inv.Notice_Text.text);
        Assert.Equal(10, PlayerPrefs.GetInt("KillTheBoss_Dia"));
        Assert.Equal(11, PlayerPrefs.GetInt("slots_Sword"));
    }

    [Fact]
    public void Sort_the_bag()
    {
        Open(() =>
        {
            // Entries sit in slots 1, 4 and 6, and the common sword 1 in slot 1 is equipped.
            Bag("Sword", "1-No_1-Sword-Common-0;4-No_3-Sword-Rare-0;6-No_2-Sword-Common-2;", 8);
            PlayerPrefs.SetInt("Sword_Equip", 1);
        });

        inv.Item_Replace_Button();

        // Sorting packs entries from slot 0: the rare first, then sword 2 at +2, then sword 1. The
        // equip index follows sword 1 to slot 2, leaving 8 − 3 = 5 empty slots.
        Assert.Equal("0-No_3-Sword-Rare-0;1-No_2-Sword-Common-2;2-No_1-Sword-Common-0;", PlayerPrefs.GetString("content_Sword"));
        Assert.Equal(2, PlayerPrefs.GetInt("Sword_Equip"));
        Assert.Equal(5, PlayerPrefs.GetInt("emptySlots_Sword"));
        Assert.Equal(new[] { WeaponName.No_3, WeaponName.No_2, WeaponName.No_1 }, new[] { Slot(0).CurrentItem.Name, Slot(1).CurrentItem.Name, Slot(2).CurrentItem.Name });
        Assert.Equal(2, inv.Current_SlotNum);
        Assert.Equal(2, inv.Equip_SlotNum);
    }

    [Fact]
    public void Smelt_reinforce_speed_up_and_result()
    {
        Open(() =>
        {
            // Three of material 1 and one of material 2 cover the reinforce recipe of the new-game
            // sword.
            Bag("Materials", "0-No_1-Materials-Common-3;1-No_2-Materials-Common-1;", 30);
            Purse(100, 10);
        });
        Recipe("Reinforce");
        Assert.True(inv.Smelting_Button.activeSelf);
        Assert.Equal("106%", inv.Smelt_SucPercent_Text.text);

        inv.Smelting_Check_Popup(); Yes();

        // Worth 5 at +1: 5 * 5 * 0.3 gold, 2 seconds; a material of each kind used
        Assert.Equal(93, PlayerPrefs.GetInt("KillTheBoss_Gold"));
        Assert.Equal("0-No_1-Materials-Common-2;", PlayerPrefs.GetString("content_Materials"));
        Assert.Equal(29, PlayerPrefs.GetInt("emptySlots_Materials"));
        Assert.Equal(2f, PlayerPrefs.GetFloat("SmeltTotalTime_Sword"));
        Assert.Equal(0, PlayerPrefs.GetInt("Smelt_Sword_Slot"));
        Assert.True(inv.Smelt_Icon.activeSelf);
        // One frame lets the smelt timer show the 2 seconds left and the speed-up cost of 1
        // diamond.
        Host.Frame();
        Assert.Equal("00M 02S", inv.Smelt_Time_Text.text);
        Assert.Equal("1EA", inv.Accelerate_Dia_Text.text);

        // Speeding up ends the smelt at once: the end time goes to 0, the slot marker to −1, and
        // the sword comes back at +1 in slot 0, still equipped.
        inv.Accelerate_Smelt_Popup(); Yes();

        Assert.Equal(9, PlayerPrefs.GetInt("KillTheBoss_Dia"));
        Assert.Equal(0, PlayerPrefs.GetInt("SmeltTime_Sword"));
        Assert.Equal(-1, PlayerPrefs.GetInt("Smelt_Sword_Slot"));
        Assert.Equal("0-No_1-Sword-Common-1;", PlayerPrefs.GetString("content_Sword"));
        Assert.Equal(0, PlayerPrefs.GetInt("Sword_Equip"));
        Assert.True(inv.Smelt_Result_Popup.activeSelf);
        Assert.Equal("Smelting succeeded!", inv.Smelt_Result_Text.text);
        Assert.Equal("+1", inv.Smelt_Slot.transform.FindChild("ItemValue").GetComponent<Text>().text);
        Assert.Equal("Sword 1 +1", detail.ItemName_Text.text);

        inv.Smelt_Result_Off();
        Assert.False(inv.Smelt_Result_Popup.activeSelf);
        // A success refunds nothing, so gold stays at 93 after the result is closed.
        Assert.Equal(93, PlayerPrefs.GetInt("KillTheBoss_Gold"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void A_smelt_started_at_a_month_end_ends_on_time_in_the_next_month()
    {
        // The smelt starts in the last second of a month, so its two-second end falls in the next
        // month.
        UnbiasedTime.Device_Clock = new DateTime(2026, 1, 31, 23, 59, 59);
        Open(() =>
        {
            Bag("Materials", "0-No_1-Materials-Common-3;1-No_2-Materials-Common-1;", 30);
            Purse(100, 10);
        });
        Recipe("Reinforce");
        inv.Smelting_Check_Popup(); Yes();
        Assert.Equal(2f, PlayerPrefs.GetFloat("SmeltTotalTime_Sword"));

        // Host.Reset clears the first scene. The device clock then moves one second on, into the
        // next month, before the bag is opened again.
        Host.Reset();
        UnbiasedTime.Device_Clock = new DateTime(2026, 2, 1, 0, 0, 0);
        Open(); // a second on: it ends at once
        Assert.Equal(0, PlayerPrefs.GetInt("SmeltTime_Sword"));
        Assert.Equal("0-No_1-Sword-Common-1;", PlayerPrefs.GetString("content_Sword"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Combine_then_upgrade_use_their_parts_and_give_the_new_item_in_time()
    {
        Open(() =>
        {
            Bag("Sword", "0-No_1-Sword-Common-0;1-No_2-Sword-Common-0;2-No_2-Sword-Common-0;", 8);
            Bag("Materials", "0-No_2-Materials-Common-1;", 30);
            Purse(200, 0);
            // A "Craftsmanship Value" of 25 is set for this test.
            PlayerPrefs.SetInt("Craftsmanship Value", 25);
        });

        // Sword 1 and a material into sword 2: 36 gold, 14 seconds
        Recipe("Combination");
        Assert.Equal(WeaponName.No_2, Slot(inv.allSlots_Primary, 0).CurrentItem.Name);
        inv.Smelting_Check_Popup(); Yes();
        Assert.Equal(164, PlayerPrefs.GetInt("KillTheBoss_Gold"));
        Assert.Equal("", PlayerPrefs.GetString("content_Materials"));
        Assert.Equal(107, PlayerPrefs.GetInt("Smelt_Sword_SemltSucPercent"));
        // The runs bracket the 14-second end: no result after 12.5 s, then a result within the
        // next second. Sword 1 in slot 0, the equipped one, becomes sword 2.
        Host.Run(12.5f, 0.25f);
        Assert.False(inv.Smelt_Result_Popup.activeSelf);
        Host.Run(1f, 0.25f);
        Assert.True(inv.Smelt_Result_Popup.activeSelf);
        Assert.Equal("0-No_2-Sword-Common-0;1-No_2-Sword-Common-0;2-No_2-Sword-Common-0;", PlayerPrefs.GetString("content_Sword"));
        Assert.Equal("No_2", PlayerPrefs.GetString("KillTheBoss_Sword_ItemName"));
        inv.Smelt_Result_Off();

        // Three swords 2 into a rare one: 8 * 8 * 1.5 gold, the two others used at once
        Recipe("Upgrade");
        Assert.Equal(new[] { true, true, true }, inv.allSlots_Secondary.ConvertAll(s => Marked(s.GetComponent<Inven_Slot>())));
        inv.Smelting_Check_Popup(); Yes();
        Assert.Equal(164 - 96, PlayerPrefs.GetInt("KillTheBoss_Gold"));
        Assert.Equal(48 + 2 * 12, PlayerPrefs.GetInt("Smelt_Sword_ToTalCost")); // a failure gives back half the gold and the parts' sell price
        // The two parts leave the bag when smelting starts, while slot 0 keeps its sword until the
        // result, so 7 slots are empty both before and after.
        Assert.Equal("0-No_2-Sword-Common-0;", PlayerPrefs.GetString("content_Sword"));
        Assert.Equal(7, PlayerPrefs.GetInt("emptySlots_Sword"));
        Host.Run(33f, 0.25f);
        Assert.Equal("0-No_2-Sword-Rare-0;", PlayerPrefs.GetString("content_Sword"));
        Assert.Equal(7, PlayerPrefs.GetInt("emptySlots_Sword"));
        Assert.Equal("Smelting succeeded!", inv.Smelt_Result_Text.text);
        Assert.Equal(1, PlayerPrefs.GetInt("KillTheBoss_CombinationNum"));
        Assert.Equal(1, PlayerPrefs.GetInt("KillTheBoss_UpgradeNum"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Smelting_is_refused_for_an_equipped_part_or_short_gold_and_plus_costs_diamonds()
    {
        Open(() =>
        {
            // Three swords 11, with slot 1 equipped. The purse is one gold and one diamond short
            // of the upgrade.
            Bag("Sword", "0-No_11-Sword-Common-0;1-No_11-Sword-Common-0;2-No_11-Sword-Common-0;", 8);
            PlayerPrefs.SetInt("Sword_Equip", 1);
            Purse(599, 4);
        });
        // Slot 1, equipped, would be one of the parts, so the check refuses.
        Click(0); Recipe("Upgrade");
        inv.Smelting_Check_Popup();
        Assert.Equal("An equipped item cannot be used for smelting.", inv.Notice_Text.text);

        // Equipping slot 0 frees slots 1 and 2 for use as parts.
        Click(0); inv.Equip_Atction_Button(); Recipe("Upgrade");
        // Rare worth 20: 600 gold; 86% * 0.75 = 64%, plus 1% for 5 diamonds
        Assert.True(inv.SmeltPlus_Obj.activeSelf);
        Assert.Equal("+1", inv.Plus_SucPercent_Text.text);
        Assert.Equal("5ea", inv.Plus_SucDia_Text.text);
        inv.Smelting_Check_Popup(); Yes();
        Assert.Equal("Not enough gold to smelt.", inv.Notice_Text.text);
        // Each refusal leaves the gold, the diamonds and the smelt timer as they were.
        inv.Smelting_PlusCheck_Popup(); Yes();
        Assert.Equal("Not enough diamonds.", inv.Notice_Text.text);
        Assert.Equal(599, PlayerPrefs.GetInt("KillTheBoss_Gold"));
        Assert.Equal(4, PlayerPrefs.GetInt("KillTheBoss_Dia"));
        Assert.Equal(0, PlayerPrefs.GetInt("SmeltTime_Sword"));

        profile.Entire_Dia_Plus(1);
        // With 5 diamonds the plus is still refused for gold, and the diamonds are not taken.
        inv.Smelting_PlusCheck_Popup(); Yes();
        Assert.Equal("Not enough gold to smelt.", inv.Notice_Text.text);
        Assert.Equal(5, PlayerPrefs.GetInt("KillTheBoss_Dia"));
        profile.Entire_Gold_Plus(1);
        // Now both amounts are exactly enough, so both go to 0. The saved rate is 64 + 1 = 65, and
        // the two parts leave the bag.
        inv.Smelting_PlusCheck_Popup(); Yes();
        Assert.Equal(0, PlayerPrefs.GetInt("KillTheBoss_Gold"));
        Assert.Equal(0, PlayerPrefs.GetInt("KillTheBoss_Dia"));
        Assert.Equal(65, PlayerPrefs.GetInt("Smelt_Sword_SemltSucPercent"));
        Assert.Equal("0-No_11-Sword-Common-0;", PlayerPrefs.GetString("content_Sword"));
    }

    [Fact]
    public void Saved_smelting_ends_on_the_roll_a_failure_refunds_at_the_result()
    {
        Open(() =>
        {
            Bag("Materials", "0-No_1-Materials-Common-5;", 30);
            // A Materials smelt that ended 5 seconds ago, with a 0% rate and a 40 gold refund. The
            // sword has no smelt.
            Smelting("Materials", -5, "No_13", "Rare", "3", 0, 40);
        });
        Assert.Equal(0, PlayerPrefs.GetInt("SmeltTime_Sword"));
        Assert.NotEqual(0, PlayerPrefs.GetInt("SmeltTime_Materials"));

        // A fixed seed makes the success rolls the same on every run.
        UnityEngine.Random.InitState(7);
        // Switching to Materials and running one frame settles the due smelt.
        inv.Catagory_Materials();
        Host.Frame();

        // Three rolls of 0..9000, none within 1%
        Assert.Equal(0, PlayerPrefs.GetInt("SmeltTime_Materials"));
        Assert.Equal(-1, PlayerPrefs.GetInt("Smelt_Materials_Slot"));
        Assert.Equal("0-No_1-Materials-Common-5;", PlayerPrefs.GetString("content_Materials"));
        Assert.Equal("Smelting failed.", inv.Smelt_Result_Text.text);
        Assert.Equal("Refund : 40 Gold", inv.Smelt_Slot.transform.GetChild(10).GetChild(1).GetComponent<Text>().text);
        // The 40 gold refund is shown at the result but paid only when the result is closed.
        inv.Smelt_Result_Off();
        Assert.Equal(40, PlayerPrefs.GetInt("KillTheBoss_Gold"));
        Assert.False(inv.Smelt_Result_Popup.activeSelf);

        // A sure roll: the three units join their stack in the bag
        Smelting("Materials", -5, "No_1", "Common", "3", 90, 40);
        inv.Catagory_Materials();
        Host.Frame();
        Assert.Equal("0-No_1-Materials-Common-8;", PlayerPrefs.GetString("content_Materials"));
        Assert.Equal("Smelting succeeded!", inv.Smelt_Result_Text.text);
        Assert.Equal("x3", inv.Smelt_Slot.transform.FindChild("ItemValue").GetComponent<Text>().text);
    }

    [Fact]
    public void Speed_up_costs_a_diamond_for_each_five_minutes_left()
    {
        // 3100 s is 51 minutes 40 seconds. Nine diamonds are one short of the 10 shown.
        Open(() => { Purse(0, 9); Smelting("Sword", 3100, "No_1", "Common", "1", 90, 3); });
        Host.Frame();
        Assert.StartsWith("51M", inv.Smelt_Time_Text.text);
        Assert.Equal("10EA", inv.Accelerate_Dia_Text.text);

        inv.Accelerate_Smelt_Popup(); Yes();
        Assert.Equal("Not enough diamonds.", inv.Notice_Text.text);
        Assert.NotEqual(0, PlayerPrefs.GetInt("SmeltTime_Sword"));

        // With 10 diamonds the speed-up takes them all and ends the smelt. The +1 sword then sits
        // in slot 0.
        profile.Entire_Dia_Plus(1);
        inv.Accelerate_Smelt_Popup(); Yes();
        Assert.Equal(0, PlayerPrefs.GetInt("KillTheBoss_Dia"));
        Assert.Equal(0, PlayerPrefs.GetInt("SmeltTime_Sword"));
        Assert.Equal("0-No_1-Sword-Common-1;", PlayerPrefs.GetString("content_Sword"));
    }

    [Fact]
    public void Material_quantity_press_and_hold()
    {
        // Five of material 1 make it the combination's base, with the result material 13.
        Open(() => Bag("Materials", "0-No_1-Materials-Common-5;", 30));
        inv.Catagory_Materials();
        Recipe("Combination");
        Assert.Equal(WeaponName.No_13, Slot(inv.allSlots_Primary, 0).CurrentItem.Name);
        Assert.True(detail.Plus_Button.activeSelf);
        Assert.Equal("1", Value(inv.allSlots_Primary));

        // Holding plus speeds up the steps: after 1 s the quantity is between 3 and 5, and after
        // 12 s more it stops at 100, needing 300 of the part.
        detail.Material_CombiVolume_Plus_Down();
        Host.Run(1f);
        Assert.InRange(int.Parse(Value(inv.allSlots_Primary)), 3, 5);
        Host.Run(12f);
        detail.Material_CombiVolume_Plus_Up();
        Assert.Equal("100", Value(inv.allSlots_Primary));
        Assert.Equal("300", Value(inv.allSlots_Secondary));
        // Steel ingot: 112 gold and 22 s a unit
        Assert.Equal("11200", detail.Upgrade_Cost_Text.text);
        Assert.Equal("Time : 36M 40S", detail.Smelt_Time_Text.text);

        // One second of minus leaves between 95 and 98. The cost and time follow the held
        // quantity, and after release it no longer changes.
        detail.Material_CombiVolume_Minus_Down();
        Host.Run(1f);
        detail.Material_CombiVolume_Minus_Up();
        string held = Value(inv.allSlots_Primary);
        Assert.InRange(int.Parse(held), 95, 98);
        int secs = int.Parse(held) * 22;
        Assert.Equal((int.Parse(held) * 112).ToString(), detail.Upgrade_Cost_Text.text);
        Assert.Equal("Time : " + (secs / 60).ToString("00") + "M " + (secs % 60).ToString("00") + "S", detail.Smelt_Time_Text.text);
        Host.Run(1f);
        Assert.Equal(held, Value(inv.allSlots_Primary));

        // Holding minus long enough stops at 1, never at 0.
        detail.Material_CombiVolume_Minus_Down();
        Host.Run(12f);
        Assert.Equal("1", Value(inv.allSlots_Primary));
        Assert.Empty(Host.Errors);
    }
}
