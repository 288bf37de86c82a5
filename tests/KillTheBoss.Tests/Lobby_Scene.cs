// The lobby scene "KillTheBoss_Main" as Unity loads it: its managers with their Inspector fields, the door,
// the prefabs they instantiate, five stage slots and the stage detail box. Each test starts from the seeded save
// (Profile_Panel.Init_Game) and the fresh start of the game (the daily notice may show, the BGM is not playing).
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// xUnit makes a new instance for each test, so this constructor resets the static flags before
/// every lobby test. Lobby() must then be called to build the scene.
/// </summary>
public abstract class Lobby_Scene : Game_Test
{
    protected Main_Manager Main;
    protected Profile_Panel Profile;
    protected Door_Script Door;
    protected Main_Center_UIBox UIBox;
    protected Main_Scene_Button Buttons;
    protected Main_Semlt_Manager Smelt;
    protected Main_UnityAds Ads;
    protected Main_StageDetail_Manager Detail;
    /// <summary>
    /// Indexed by stage number, so element 0 stays null and stages are 1 to 5.
    /// </summary>
    protected Main_StageSlot[] Stages = new Main_StageSlot[6];

    protected Lobby_Scene()
    {
        Profile_Panel.Init_Game();
        Main_Popup.Main_Popup_Bool = true;
        Main_Manager.Main_Audio_Bool = false;
        Main_UnityAds.Goblin_Buff = false;
        Intro_Script.Static_BGM_Bool = true;
        Intro_Script.Static_Volume_Int = 1;
        PlayReward.RecentPlay_Result = true;
    }

    /// <summary>Loads the lobby through the door (as from the intro) and runs its first frame.</summary>
    protected void Lobby()
    {
        // The scroll object is shared by the manager, the scene buttons and the stage detail.
        SceneManager.LoadScene("KillTheBoss_Main");
        Door = Make_Door();
        Door_Script.Door_Bool = true;
        GameObject root = Make("Canvas", null, typeof(RectTransform));
        Transform r = root.transform;
        GameObject scroll = Part("Main_Scroll", r, false);

        Main = Part("Main_Manager", r, false, typeof(AudioSource), typeof(Item_Create), typeof(Main_Manager)).GetComponent<Main_Manager>();
        Profile = Part("Profile_Panel", r, false, typeof(AudioSource), typeof(Profile_Panel)).GetComponent<Profile_Panel>();
        UIBox = Part("Center_UIBox", r, false, typeof(Main_Center_UIBox)).GetComponent<Main_Center_UIBox>();
        Buttons = Part("Scene_Buttons", r, false, typeof(Main_Scene_Button)).GetComponent<Main_Scene_Button>();
        Smelt = Part("Smelt_Box", r, false, typeof(Main_Semlt_Manager)).GetComponent<Main_Semlt_Manager>();
        Ads = Part("UnityAds", r, false, typeof(Main_UnityAds)).GetComponent<Main_UnityAds>();

        // Made without Part, so it has no Image. Its four reward sprites are allocated before
        // Fill, so Fill loads "Reward_Image0" to "Reward_Image3".
        var achiev = Make("Achievment_Manager", r, typeof(AudioSource), typeof(Achievment_Manager)).GetComponent<Achievment_Manager>();
        achiev.AchievmentPrefab = Achiev_Slot_Prefab();
        achiev.Reward_Image = new Sprite[4];
        Fill(achiev);
        Main.Achievment_Manager = achiev;
        for (int i = 0; i < 3; i++)
        {
            // Three toast prefabs outside the scene start invisible, with alpha 0 and layout off.
            // Each has an Icon and a Title child.
            GameObject toast = Part("Achiev_Toast", null, true, typeof(CanvasGroup), typeof(LayoutElement));
            toast.GetComponent<CanvasGroup>().alpha = 0f;
            toast.GetComponent<LayoutElement>().enabled = false;
            Part("Icon", toast.transform, true);
            Part("Title", toast.transform, true, typeof(Text));
            Main.Achiev_Instantiate[i] = toast;
        }
        Main.Main_Audio_Prefab = Part("Main_Audio", null, true, typeof(AudioSource));
        Main.Main_Scroll_Coordinate_BG = scroll;
        Main.Door_Script = Door;
        Main.Item_Create = Main.GetComponent<Item_Create>();
        Main.Profile_Panel = Profile;
        Main.Main_Popup_Obj = Part("Main_Popup", r, false, typeof(Animator), typeof(Main_Popup));
        Fill(Main.Main_Popup_Obj.GetComponent<Main_Popup>());
        // The popup, level-up box and coupon panel are hidden only after Fill has made their
        // stubs.
        Main.Main_Popup_Obj.SetActive(false);
        Fill(Main);
        Main.LevelUp_Box.SetActive(false);
        Main.Coupon_Panel.SetActive(false);

        Profile.Text_Prefab = Part("Profile_Text", null, true, typeof(Text), typeof(Outline), typeof(Profile_Text_Prefab));
        Profile.Main_Manager = Main;
        Profile.Profile_Circle_Sprite = new Sprite[2];
        Fill(Profile);
        // Kids adds two button children so the popup's GetChild(0) and GetChild(1) exist.
        Kids(Profile.YesNo_Review, 2);
        Kids(Profile.Ok_Tutorials, 2);
        Profile.Review_Tutorials_Obj.SetActive(false);

        Fill(UIBox);
        Buttons.Main_Scroll_Coordinate = scroll;
        Buttons.Door_Script = Door;
        Smelt.PhasicType_Sprite = new Sprite[4];
        Fill(Smelt);

        Ads.UnityAds_Obj = Part("Ad_Button", r, false, typeof(Button));
        Ads.Profile_Script = Profile;
        Fill(Ads);
        Kids(Ads.YesNo_Popup, 2);
        Ads.Popup_Obj.SetActive(false);

        GameObject box = Part("Stage_Box", r, false, typeof(CanvasGroup));
        Detail = Part("Stage_Detail", box.transform, false, typeof(AudioSource), typeof(Main_StageDetail_Manager)).GetComponent<Main_StageDetail_Manager>();
        Detail.Main_UnityAds = Ads;
        Detail.Profile_Panel = Profile;
        Detail.Main_Scroll_Coordinate = scroll;
        Detail.Door_Script = Door;
        // The detail reuses the ads popups and texts. They are set before Fill, so Fill leaves
        // them alone.
        Detail.Popup_Obj = Ads.Popup_Obj; Detail.YesNo_Popup = Ads.YesNo_Popup; Detail.Notice_Popup = Ads.Notice_Popup;
        Detail.YesNo_Text = Ads.YesNo_Text; Detail.Notice_Text = Ads.Notice_Text;
        Fill(Detail);
        // The stage box starts hidden.
        box.SetActive(false);

        // Stages 1 to 5 each get a Name child and a Stars child with three parts. Each is locked
        // as Bronze 5, and values are scaled by stage number; for example, stage 3 has "3,000"
        // health, 300 defense and the rewards "Sword-No_3", "Shield-No_3" and "Materials-No_3".
        for (int n = 1; n < Stages.Length; n++)
        {
            var s = Part("Stage_" + n, r, false, typeof(Button), typeof(AudioSource), typeof(Main_StageSlot)).GetComponent<Main_StageSlot>();
            Part("Name", s.transform, false);
            Kids(Part("Stars", s.transform, false), 3);
            s.Stage_Number = n;
            s.Stage_Box = box;
            s.StageLock_Type = "Bronze";
            s.StageLock_Value = 5;
            s.Boss_Health_String = n + ",000";
            s.Boss_Defense_int = n * 100;
            s.Reward_Item_String = new[] { "Sword-No_" + n, "Shield-No_" + n, "Materials-No_" + n };
            Fill(s);
            s.StageLock_Obj.SetActive(false);
            Stages[n] = s;
        }

        // The root is activated only after every part is built. Host.Frame then runs the first
        // frame.
        root.SetActive(true);
        Host.Frame();
    }

    /// <summary>The achievement slot prefab: mark (its title under it), gauge, reward (its image under it).</summary>
    static GameObject Achiev_Slot_Prefab()
    {
        // Fill is passed true so that any stub the slot still needs is a prefab as well, not a
        // scene object.
        GameObject p = Part("Achievment_Slot", null, true, typeof(Achievment_Slot));
        var s = p.GetComponent<Achievment_Slot>();
        s.Achiev_Mark = Part("Mark", p.transform, true).GetComponent<Image>();
        s.Achiev_Title = Part("Title", s.Achiev_Mark.transform, true, typeof(Text)).GetComponent<Text>();
        s.Gauge_Image = Part("Gauge", p.transform, true).GetComponent<Image>();
        s.Reward_Image = Part("Reward_Image", Part("Reward", p.transform, true).transform, true).GetComponent<Image>();
        Fill(s, true);
        return p;
    }

    /// <summary>A UI object (RectTransform, Image and the given components) in the scene or, for a prefab, outside it.</summary>
    protected static GameObject Part(string name, Transform parent, bool prefab, params Type[] components)
    {
        // Every part has an Image, so GetComponent<Image>() on a part is never null. Scene parts
        // are activated here; prefabs are not.
        GameObject go = prefab ? Host.Prefab(name, parent) : Make(name, parent);
        go.AddComponent(typeof(RectTransform));
        go.AddComponent(typeof(Image));
        foreach (Type t in components) go.AddComponent(t);
        return prefab ? go : go.Activate();
    }

    /// <summary>Buttons as the children a popup reaches by GetChild(n).</summary>
    static void Kids(GameObject go, int n)
    {
        // Children are named Button_0, Button_1 and so on, in GetChild order.
        for (int i = 0; i < n; i++) Part("Button_" + i, go.transform, false, typeof(Button), typeof(Text));
    }

    /// <summary>Sets the Inspector fields left empty (UI parts, sprites, array elements) to parts of their own.</summary>
    static void Fill(Component c, bool prefab = false)
    {
        // Unlike Wire in the inventory tests, this also covers inherited public fields. Only
        // Sprite, GameObject, Text, Image, Button and Animator fields, and arrays of them, are
        // touched. A null array is skipped, and each empty element is named by field name plus
        // index.
        foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            Type t = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
            if (t != typeof(Sprite) && t != typeof(GameObject) && t != typeof(Text) && t != typeof(Image) && t != typeof(Button) && t != typeof(Animator)) continue;
            if (!f.FieldType.IsArray) { if (f.GetValue(c) == null) f.SetValue(c, Part_Of(t, f.Name, c.transform, prefab)); continue; }
            Array a = (Array)f.GetValue(c);
            for (int i = 0; a != null && i < a.Length; i++)
                if (a.GetValue(i) == null) a.SetValue(Part_Of(t, f.Name + i, c.transform, prefab), i);
        }
    }

    /// <summary>
    /// A sprite is loaded by name. Any other type gets a new part: a GameObject field takes the
    /// part itself, an Image field its own Image, and Text, Button and Animator are added to it.
    /// </summary>
    static object Part_Of(Type t, string name, Transform parent, bool prefab)
    {
        if (t == typeof(Sprite)) return Resources.Load<Sprite>(name);
        GameObject go = Part(name, parent, prefab);
        return t == typeof(GameObject) ? go : t == typeof(Image) ? go.GetComponent<Image>() : (object)go.AddComponent(t);
    }
}
