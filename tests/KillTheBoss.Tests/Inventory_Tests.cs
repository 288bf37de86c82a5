// Inventory and smelting (J21-J28): the scene "KillTheBoss_Inventory" built as Unity would load it, the slot and
// item prefabs registered, the save seeded; then the buttons clicked as a player would.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class Inventory_Tests : Game_Test
{
    Inventory inv;
    ItemDetail detail;
    Profile_Panel profile;

    #region Scene
    // The save of a new game, then the test's own; the scene's Starts run: profile, item detail, bag.
    void Open(Action seed = null)
    {
        Profile_Panel.Init_Game();
        PlayReward.RecentPlay_Result = true;
        seed?.Invoke();
        SceneManager.LoadScene("KillTheBoss_Inventory");
        Register_Items();
        Transform canvas = new GameObject("Canvas").transform;

        GameObject p = Make("Profile_Panel", canvas, typeof(AudioSource), typeof(Profile_Panel));
        profile = p.GetComponent<Profile_Panel>();
        profile.Text_Prefab = UI("Text_Prefab", p.transform, typeof(Text), typeof(Outline));
        profile.Profile_Circle_Sprite = new Sprite[2];
        Wire(profile);

        GameObject d = Make("ItemDetail", canvas, typeof(ItemDetail));
        GameObject i = Make("BaseInven_Panel", canvas, typeof(AudioSource), typeof(Inventory));
        detail = d.GetComponent<ItemDetail>();
        detail.BaseInven_Panel = i;
        detail.Hamer_Prefab = Host.Prefab("Hamer");
        detail.Hamer_Prefab.AddComponent(typeof(RectTransform));
        detail.Hamer_Prefab.AddComponent<Image>();
        Wire(detail);

        inv = i.GetComponent<Inventory>();
        inv.slotPrefab_Base = Slot_Prefab("Slot_Base");
        inv.slotPrefab_Serve = Slot_Prefab("Slot_Serve");
        inv.Item_Create = Add<Item_Create>("Item_Create", canvas);
        inv.Profile_Obj = p;
        inv.Door_Script = Make_Door();
        inv.Smelt_Slot = UI("Smelt_Slot", i.transform, typeof(Smelt_Slot));
        UI("ItemImage", inv.Smelt_Slot.transform, typeof(Image));
        UI("ItemValue", inv.Smelt_Slot.transform, typeof(Text));
        for (int k = 2; k < 10; k++) UI("Part", inv.Smelt_Slot.transform);
        GameObject refund = UI("Refund", inv.Smelt_Slot.transform);
        UI("Icon", refund.transform, typeof(Image));
        UI("Refund_Text", refund.transform, typeof(Text)).SetActive(false);
        Wire(inv);
        foreach (GameObject popup in new[] { inv.Popup_Obj, inv.YesNo_Popup, inv.Notice_Popup, inv.Smelt_Result_Popup }) popup.SetActive(false);

        p.Activate(); d.Activate(); i.Activate();
        Host.Frame();
    }

    // Item prefabs as the game loads them: Play_Resources/Item_Prefab/<n>_<Type>_Item/<Type>-No_k.
    static void Register_Items()
    {
        string[] types = { "Sword", "Shield", "Armor", "Materials" };
        WeaponSort S = WeaponSort.Sword, P = WeaponSort.Spear, A = WeaponSort.Ax;
        WeaponSort[] sword_sorts = { S, S, S, S, A, P, P, P, S, S, A, P };
        for (int t = 0; t < 4; t++)
            for (int k = 1; k <= (t == 3 ? 31 : 12); k++)
            {
                string path = "Play_Resources/Item_Prefab/" + (t + 1) + "_" + types[t] + "_Item/" + types[t] + "-No_" + k;
                Item item = Host.Prefab(types[t] + "-No_" + k).AddComponent<Item>();
                item.Type = (WeaponType)t;
                item.Name = (WeaponName)(k - 1);
                item.Sort = t == 0 ? sword_sorts[k - 1] : S;
                item.spriteNeutral = Resources.Load<Sprite>(path);
                Host.Register_Prefab(path, item.gameObject);
            }
    }

    // A slot prefab: Image, Inven_Slot, Button (onClick: select, detail), children number, "ItemImage", value text.
    static GameObject Slot_Prefab(string name)
    {
        GameObject prefab = Host.Prefab(name);
        prefab.AddComponent(typeof(RectTransform));
        prefab.AddComponent<Image>();
        Inven_Slot slot = prefab.AddComponent<Inven_Slot>();
        Button button = prefab.AddComponent<Button>();
        slot.Slot_Num = UI("Slot_Num", prefab.transform, typeof(Text)).GetComponent<Text>();
        slot.Item_Image = UI("ItemImage", prefab.transform, typeof(Image));
        slot.Slot_Element_Text = UI("Slot_Element", prefab.transform, typeof(Text), typeof(Outline)).GetComponent<Text>();
        slot.Slot_Element_Outline = slot.Slot_Element_Text.GetComponent<Outline>();
        button.onClick.AddListener(slot.SlotSelect_Button);
        button.onClick.AddListener(slot.SlotDetail_Button);
        return prefab;
    }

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
        foreach (FieldInfo f in mb.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
        {
            object v = f.GetValue(mb);
            Type t = f.FieldType;
            if (t == typeof(Sprite[])) { Sprite[] a = (Sprite[])v; for (int k = 0; k < a.Length; k++) a[k] = Resources.Load<Sprite>(f.Name + k); }
            else if (v != null && !v.Equals(null)) continue;
            else if (t == typeof(Sprite) || t == typeof(AudioClip)) f.SetValue(mb, t == typeof(Sprite) ? (UnityEngine.Object)Resources.Load<Sprite>(f.Name) : Resources.Load<AudioClip>(f.Name));
            else if (t == typeof(GameObject))
            {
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
    static void Bag(string type, string content, int slots)
    {
        PlayerPrefs.SetString("content_" + type, content);
        PlayerPrefs.SetInt("slots_" + type, slots);
        PlayerPrefs.SetInt("emptySlots_" + type, slots - content.Split(';').Length + 1);
    }

    static void Purse(int gold, int dia)
    {
        PlayerPrefs.SetInt("KillTheBoss_Gold", gold);
        PlayerPrefs.SetInt("KillTheBoss_GAIN_CumulativeGOLD", gold);
        PlayerPrefs.SetInt("KillTheBoss_Dia", dia);
        PlayerPrefs.SetInt("KillTheBoss_GAIN_CumulativeDIA", dia);
    }

    Inven_Slot Slot(int k) { return inv.allSlots_Base[k].GetComponent<Inven_Slot>(); }
    static Inven_Slot Slot(System.Collections.Generic.List<GameObject> row, int k) { return row[k].GetComponent<Inven_Slot>(); }
    void Click(int k) { inv.allSlots_Base[k].GetComponent<Button>().onClick.Invoke(); }
    void Yes() { inv.YesNo_Popup.transform.GetChild(1).GetComponent<Button>().onClick.Invoke(); }
    static bool Marked(Inven_Slot s) { return s.Item_Image.GetComponent<Image>().color.r == 1f; }
    #endregion Save

    [Fact]
    public void J21_Open_categories_item_detail_and_recipes()
    {
        Open(() =>
        {
            Bag("Sword", "0-No_1-Sword-Common-0;2-No_2-Sword-Common-0;", 8);
            Bag("Materials", "0-No_2-Materials-Common-5;", 30);
            PlayerPrefs.SetInt("Sword_Equip", 2);
        });

        Assert.Empty(Host.Errors);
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
        Assert.Equal("Sword 2 +1", detail.ItemName_Text.text);
        Assert.Equal(3, inv.allSlots_Secondary.Count);
        Assert.Equal(new[] { true, true, false }, inv.allSlots_Secondary.ConvertAll(s => Marked(s.GetComponent<Inven_Slot>())));
        Assert.False(inv.Smelting_Button.activeSelf);

        inv.Catagory_Shield();
        Assert.Equal(inv.ShieldCate_Sprite, inv.BaseInven_Sprite.GetComponent<Image>().sprite);
        Assert.Equal("Shield 1", detail.ItemName_Text.text);
        inv.Catagory_Materials();
        Assert.Equal("Copper Ore", detail.ItemName_Text.text);
        Assert.Equal("x5", Slot(0).Slot_Element_Text.text);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Empty_bag_empties_the_detail_and_each_recipe_row()
    {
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
    public void J22_Move_or_swap_two_stacks()
    {
        Open(() => Bag("Sword", "0-No_1-Sword-Common-0;1-No_2-Sword-Common-2;2-No_3-Sword-Rare-1;", 8));

        Click(1); inv.Move_Activity(); Click(2); inv.Move_Activity();

        Assert.Equal("0-No_1-Sword-Common-0;1-No_3-Sword-Rare-1;2-No_2-Sword-Common-2;", PlayerPrefs.GetString("content_Sword"));
        Assert.Equal("+2", Slot(2).Slot_Element_Text.text);
        Assert.Equal(inv.slotSprite_Rare, inv.allSlots_Base[1].GetComponent<Image>().sprite);

        inv.Move_Activity(); Click(5); inv.Move_Activity();

        Assert.Equal("0-No_1-Sword-Common-0;1-No_3-Sword-Rare-1;5-No_2-Sword-Common-2;", PlayerPrefs.GetString("content_Sword"));
        Assert.True(Slot(2).IsEmpty);
        Assert.Equal(5, inv.Current_SlotNum);
        Assert.False(inv.Move_Bool);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void J23_Equip_within_the_weight_limit()
    {
        Open(() =>
        {
            Bag("Sword", "0-No_1-Sword-Common-0;1-No_9-Sword-Common-0;", 8);
            Bag("Armor", "0-No_1-Armor-Common-0;1-No_9-Armor-Common-0;", 8);
            PlayerPrefs.SetInt("Force Value", 5);
        });
        Assert.Equal(5, PlayerPrefs.GetInt("KillTheBoss_Value_Weight"));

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

        Assert.True(inv.Notice_Popup.activeSelf);
        Assert.Equal("Too heavy to equip.", inv.Notice_Text.text);
        Assert.Equal(0, PlayerPrefs.GetInt("Armor_Equip"));
        Assert.Equal("No_1", PlayerPrefs.GetString("KillTheBoss_Armor_ItemName"));
        Assert.Equal(5, PlayerPrefs.GetInt("KillTheBoss_Current_Weight"));
    }

    [Fact]
    public void J24_Sell_an_item_not_equipped()
    {
        Open(() => { Bag("Sword", "0-No_1-Sword-Common-0;3-No_2-Sword-Common-0;", 8); Purse(100, 0); });

        inv.Sell_Button_Popup(); Yes();
        Assert.Equal("You cannot sell an equipped item.", inv.Notice_Text.text);
        Assert.Equal(100, PlayerPrefs.GetInt("KillTheBoss_Gold"));

        Click(3); inv.Sell_Button_Popup();
        Assert.Equal("Sell this item?", inv.YesNo_Text.text);
        Yes();

        Assert.Equal(100 + 6 * 6 / 3, PlayerPrefs.GetInt("KillTheBoss_Gold"));
        Assert.Equal("0-No_1-Sword-Common-0;", PlayerPrefs.GetString("content_Sword"));
        Assert.Equal(7, PlayerPrefs.GetInt("emptySlots_Sword"));
        Assert.True(Slot(3).IsEmpty);
        Assert.Equal(0, inv.Current_SlotNum);
        Assert.Equal(1, PlayerPrefs.GetInt("KillTheBoss_SellNum"));
    }

    [Fact]
    public void J25_Buy_three_slots_for_50_diamonds()
    {
        Open(() => Purse(0, 60));
        Assert.True(inv.MoveRight_Rock.activeSelf);

        inv.MoveRight_Rock.GetComponent<Button>().onClick.Invoke(); Yes();

        Assert.Equal(10, PlayerPrefs.GetInt("KillTheBoss_Dia"));
        Assert.Equal(11, PlayerPrefs.GetInt("slots_Sword"));
        Assert.Equal(10, PlayerPrefs.GetInt("emptySlots_Sword"));
        Assert.Equal(11, inv.allSlots_Base.Count);

        inv.MoveRock_Buy_Popup(); Yes();

        Assert.Equal("Not enough diamonds.", inv.Notice_Text.text);
        Assert.Equal(10, PlayerPrefs.GetInt("KillTheBoss_Dia"));
        Assert.Equal(11, PlayerPrefs.GetInt("slots_Sword"));
    }

    [Fact]
    public void J28_Sort_the_bag()
    {
        Open(() =>
        {
            Bag("Sword", "1-No_1-Sword-Common-0;4-No_3-Sword-Rare-0;6-No_2-Sword-Common-2;", 8);
            PlayerPrefs.SetInt("Sword_Equip", 1);
        });

        inv.Item_Replace_Button();

        Assert.Equal("0-No_3-Sword-Rare-0;1-No_2-Sword-Common-2;2-No_1-Sword-Common-0;", PlayerPrefs.GetString("content_Sword"));
        Assert.Equal(2, PlayerPrefs.GetInt("Sword_Equip"));
        Assert.Equal(5, PlayerPrefs.GetInt("emptySlots_Sword"));
        Assert.Equal(new[] { WeaponName.No_3, WeaponName.No_2, WeaponName.No_1 }, new[] { Slot(0).CurrentItem.Name, Slot(1).CurrentItem.Name, Slot(2).CurrentItem.Name });
        Assert.Equal(2, inv.Current_SlotNum);
        Assert.Equal(2, inv.Equip_SlotNum);
    }
}
