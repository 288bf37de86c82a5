/*
 * xUnit tests for the intro scene and the pieces it relies on: booting, the settings buttons,
 * starting the game, the user-code copy, quitting, the scene door, popups and coupon codes. Each
 * test builds its objects by hand on the test host, calls the script methods or sends the host
 * frames, key presses and animation-event messages, then checks static fields, PlayerPrefs, the
 * active scene name and Host.Errors. Every test starts from the state the Game_Test constructor
 * sets up. Static fields carry over between tests, so tests that depend on them set them first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class Intro_Tests : Game_Test
{
    [Fact]
    public void Boot_loads_the_data_then_the_intro_scene()
    {
        // The shared boot has already filled this table, so it is emptied first. The Max_Point
        // check below can then pass only if this new boot loads it again.
        Json_Mechanism_Script.Json_Dictionary_Character_Mechanism = new Dictionary<string, object>();
        Boot_Object();
        // Right after the boot object is created no frame has run yet, so no scene is active. The
        // intro scene is loaded during the single frame that follows.
        Assert.Equal("", SceneManager.GetActiveScene().name);

        Host.Frame();

        Assert.Equal("KillTheBoss_Intro", SceneManager.GetActiveScene().name);
        Assert.Equal("English", Json_Translation_Script.Device_Language);
        Assert.Equal("Yes", Json_Translation_Script.Translation_Main_Etc(7));
        Assert.Equal(63, ((int[])Json_Mechanism_Script.Json_Dictionary_Character_Mechanism["Max_Point"]).Length);
        // PlayerPrefs were cleared by the base constructor, so this 16-character user code must
        // have been created by this boot.
        Assert.Equal(16, PlayerPrefs.GetString("KillTheBoss_UserCode").Length);
        Assert.Equal(1, Intro_Script.Static_Volume_Int);
        Assert.True(Main_Popup.Main_Popup_Bool);
        Assert.Empty(Host.Errors);
    }

    /// <summary>The intro scene: its door, the four setting buttons, the app name, the Yes/No popup and the user-code notice.</summary>
    static Intro_Script Make_Intro()
    {
        // Scene_Door is used instead of Make_Door so that Door_Bool keeps whatever the test set.
        // The start-up test depends on this.
        Door_Script door = Scene_Door();
        var intro = Make("Intro", null, typeof(AudioSource), typeof(Intro_Script)).GetComponent<Intro_Script>();
        intro.Door_Script = door;
        intro.LanguageButton_Sprite = Sprites(2);
        intro.SpeedButton_Sprite = Sprites(2);
        intro.VolumeButton_Sprite = Sprites(2);
        intro.BGMButton_Sprite = Sprites(2);
        intro.AppName_Sprtie = Sprites(5);
        intro.LanguageButton_Image = Add<Image>("Language", intro.transform);
        intro.SpeedButton_Image = Add<Image>("Speed", intro.transform);
        intro.VolumeButton_Image = Add<Image>("Volume", intro.transform);
        intro.BGMButton_Image = Add<Image>("BGM", intro.transform);
        intro.AppName_Image = Add<Image>("AppName", intro.transform);
        // Make leaves these objects inactive, unlike Add. The popup therefore starts hidden, and
        // the tests can check when the script shows it.
        intro.Popup_Obj = Make("Popup", intro.transform);
        intro.YesNo_Popup = Make("YesNo_Popup", intro.Popup_Obj.transform);
        // The order of these three children matters. The text is child 0, so GetChild(1) in the
        // quit test is the Yes button.
        intro.YesNo_Text = Add<Text>("YesNo_Text", intro.YesNo_Popup.transform);
        Add<Button>("Yes", intro.YesNo_Popup.transform);
        Add<Button>("No", intro.YesNo_Popup.transform);
        // The notice keeps its own Text and Animator and starts inactive. The copy test checks
        // that UserId_Button activates it and fills in the text.
        intro.UserCode_Obj = Make("UserCode", intro.transform, typeof(Text), typeof(Animator));
        intro.gameObject.SetActive(true);
        // One host frame runs before the intro is returned, so the assertions see the state after
        // that frame.
        Host.Frame();
        return intro;
    }

    /// <summary>The door of a scene reached through a door: as Make_Door, but Door_Bool stays as the last scene left it.</summary>
    static Door_Script Scene_Door()
    {
        GameObject door = Make("Door", null, typeof(CanvasGroup), typeof(Animator), typeof(AudioSource), typeof(Door_Script));
        door.GetComponent<Door_Script>().Loading_Text = Add<Text>("Loading_Text", door.transform);
        return door.GetComponent<Door_Script>();
    }

    static Sprite[] Sprites(int n)
    {
        var sprites = new Sprite[n];
        // Each sprite is a separate named object, so Assert.Same can tell which array index a
        // button image is showing.
        for (int i = 0; i < n; i++) sprites[i] = new Sprite { name = "Sprite_" + i };
        return sprites;
    }

    [Fact]
    public void Intro_settings_language_speed_volume_BGM()
    {
        // These statics outlive any single test, so they are fixed here before the scene is built.
        Intro_Script.Static_Speed_Float = 1f;
        Intro_Script.Static_Volume_Int = 1;
        Intro_Script.Static_BGM_Bool = true;
        PlayerPrefs.SetInt("KillTheBoss_VolumeInt", 1); // as saved before
        Intro_Script intro = Make_Intro();
        // With English as the device language, the language button shows sprite 1 and the app name
        // shows sprite 0.
        Assert.Same(intro.LanguageButton_Sprite[1], intro.LanguageButton_Image.sprite);
        Assert.Same(intro.AppName_Sprtie[0], intro.AppName_Image.sprite);
        Assert.Same(intro.SpeedButton_Sprite[0], intro.SpeedButton_Image.sprite);
        Assert.Same(intro.BGMButton_Sprite[1], intro.BGMButton_Image.sprite);

        // Pressing the language button twice returns to sprite 1, and the device language ends up
        // English again.
        intro.Language_SelctButton();
        Assert.Same(intro.LanguageButton_Sprite[0], intro.LanguageButton_Image.sprite);
        intro.Language_SelctButton();
        Assert.Same(intro.LanguageButton_Sprite[1], intro.LanguageButton_Image.sprite);
        Assert.Equal("English", Json_Translation_Script.Device_Language);

        // Speed toggles between 1 and 1.25 (1 → 1.25 → 1). Each press saves the new value and
        // switches the button sprite.
        intro.Speed_SelctButton();
        Assert.Equal((1.25f, 1.25f), (Intro_Script.Static_Speed_Float, PlayerPrefs.GetFloat("KillTheBoss_Speed_Float")));
        Assert.Same(intro.SpeedButton_Sprite[1], intro.SpeedButton_Image.sprite);
        intro.Speed_SelctButton();
        Assert.Equal((1f, 1f), (Intro_Script.Static_Speed_Float, PlayerPrefs.GetFloat("KillTheBoss_Speed_Float")));

        // Turning the volume off also sets AudioListener.volume to 0, saves 0 and forces the BGM
        // off.
        intro.Volume_SelctButton();
        Assert.Equal((0, 0, 0f), (Intro_Script.Static_Volume_Int, PlayerPrefs.GetInt("KillTheBoss_VolumeInt"), AudioListener.volume));
        Assert.Same(intro.VolumeButton_Sprite[0], intro.VolumeButton_Image.sprite);
        Assert.False(Intro_Script.Static_BGM_Bool);
        intro.BGM_SelctButton(); // refused while the volume is off
        Assert.Same(intro.BGMButton_Sprite[0], intro.BGMButton_Image.sprite);
        Assert.Equal("false", PlayerPrefs.GetString("KillTheBoss_BGM_String"));

        // Turning the volume back on restores BGM to true. A BGM press after that switches it off
        // and saves "false".
        intro.Volume_SelctButton();
        Assert.Equal((1, 1, 1f), (Intro_Script.Static_Volume_Int, PlayerPrefs.GetInt("KillTheBoss_VolumeInt"), AudioListener.volume));
        Assert.True(Intro_Script.Static_BGM_Bool);
        intro.BGM_SelctButton();
        Assert.Same(intro.BGMButton_Sprite[0], intro.BGMButton_Image.sprite);
        Assert.Equal((false, "false"), (Intro_Script.Static_BGM_Bool, PlayerPrefs.GetString("KillTheBoss_BGM_String")));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Intro_start_shows_saved_settings_and_mutes_the_BGM_with_the_volume()
    {
        // Saved state on arrival: speed 1.25, volume off, BGM still true, and Door_Bool left set
        // by the previous scene.
        Intro_Script.Static_Speed_Float = 1.25f;
        Intro_Script.Static_Volume_Int = 0;
        Intro_Script.Static_BGM_Bool = true;
        Door_Script.Door_Bool = true; // left over from the door that brought us here
        Intro_Script intro = Make_Intro();
        Assert.Same(intro.SpeedButton_Sprite[1], intro.SpeedButton_Image.sprite);
        Assert.Same(intro.VolumeButton_Sprite[0], intro.VolumeButton_Image.sprite);
        Assert.Same(intro.BGMButton_Sprite[0], intro.BGMButton_Image.sprite);
        // At start-up a zero volume overrides the stored BGM flag: the listener is muted and BGM
        // is saved as "false".
        Assert.Equal((0f, false, "false"), (AudioListener.volume, Intro_Script.Static_BGM_Bool, PlayerPrefs.GetString("KillTheBoss_BGM_String")));
        Assert.False(Door_Script.Door_Bool);
    }

    [Fact]
    public void Start_first_run_to_the_tutorial_later_to_the_lobby()
    {
        // PlayerPrefs start empty here, so this is a first run. Starting it marks Init, stores the
        // starting sword and sets stage 0.
        Intro_Script intro = Make_Intro();
        intro.StartButton();
        Assert.Equal(1, PlayerPrefs.GetInt("KillTheBoss_Init"));
        Assert.Equal("0-No_1-Sword-Common-0;", PlayerPrefs.GetString("content_Sword"));
        Assert.Equal(0, PlayerPrefs.GetInt("PlayStage_Num"));
        // The scene change happens only when the door's close animation event arrives. Host.Send
        // delivers that event by its message name.
        Host.Send(intro.Door_Script.gameObject, "Door_Close_AniEdit");
        Assert.Equal("KillTheBoss_PlayStage", SceneManager.GetActiveScene().name);

        // Init is still 1 from the first run, and a saved stage of 5 sends the second start to the
        // lobby instead of the tutorial.
        PlayerPrefs.SetInt("PlayStage_Num", 5);
        intro = Make_Intro();
        intro.StartButton();
        Host.Send(intro.Door_Script.gameObject, "Door_Close_AniEdit");
        Assert.Equal("KillTheBoss_Main", SceneManager.GetActiveScene().name);
        Assert.Equal(5, PlayerPrefs.GetInt("PlayStage_Num"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Copy_the_user_code()
    {
        PlayerPrefs.SetString("KillTheBoss_UserCode", "abcd1234efgh5678");
        Intro_Script intro = Make_Intro();
        intro.UserId_Button();
        Assert.Equal("abcd1234efgh5678", UniPasteBoard.Clipboard_Text);
        Assert.True(intro.UserCode_Obj.activeSelf);
        Assert.Equal("User code copied to the clipboard.", intro.UserCode_Obj.GetComponent<Text>().text);
        Assert.NotNull(intro.UserCode_Obj.GetComponent<Text>().font);
    }

    [Fact]
    public void Quit_through_the_YesNo_popup()
    {
        Intro_Script intro = Make_Intro();
        // The Escape press is handled during the next host frame, which opens the Yes/No popup
        // with the quit question.
        Input.Press(KeyCode.Escape);
        Host.Frame();
        Assert.True(intro.YesNo_Popup.activeInHierarchy);
        Assert.Equal("Quit the game?", intro.YesNo_Text.text);
        // Child 1 is the Yes button, so this click requests the quit.
        intro.YesNo_Popup.transform.GetChild(1).GetComponent<Button>().onClick.Invoke();
        Assert.True(Host.Quit_Called);

        Host.Quit_Called = false;
        // Hiding the parent popup object first shows that Exit_Killtheboss also makes it visible
        // again; otherwise activeInHierarchy would stay false.
        intro.Popup_Obj.SetActive(false);
        intro.Exit_Killtheboss();
        Assert.True(intro.YesNo_Popup.activeInHierarchy);
        intro.YesNo_Popup.transform.GetChild(1).GetComponent<Button>().onClick.Invoke();
        Assert.True(Host.Quit_Called);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Scene_change_through_the_door()
    {
        Door_Script door = Make_Door();
        door.Door_Close_Method("KillTheBoss_Main");
        Assert.True(door.gameObject.activeSelf);
        Assert.True(door.GetComponent<Animator>().GetBool("Close_The_Door"));
        // The loading text must be one of the 50 translated loading tips that Loading_Tips
        // collects.
        string tip = door.Loading_Text.text;
        Assert.Contains(tip, Loading_Tips());
        // While one close is pending, a second close request is ignored and the first target scene
        // is kept.
        door.Door_Close_Method("KillTheBoss_Store"); // one close at a time
        Assert.Equal("KillTheBoss_Main", door.Next_Scene);

        Host.Send(door.gameObject, "Door_Close_AniEdit");
        Assert.Equal("KillTheBoss_Main", SceneManager.GetActiveScene().name);
        // After the scene loads, the old door has been destroyed. Unity's == operator then
        // compares it as equal to null.
        Assert.True(door == null);

        // The next scene's door opens showing the same tip the closing door picked, so the tip
        // carries across the scene change.
        Door_Script open = Scene_Door();
        GameObject next = open.gameObject;
        open.Door_Open_Method();
        Assert.True(next.activeSelf);
        Assert.Equal(tip, open.Loading_Text.text);
        Assert.True(next.GetComponent<Animator>().GetBool("Open_The_Door"));
        // Once the open animation event arrives, the door deactivates itself and Door_Bool ends
        // false.
        Host.Send(next, "Door_Open_AniEdit");
        Assert.False(next.activeSelf);
        Assert.False(Door_Script.Door_Bool);
        Assert.Empty(Host.Errors);
    }

    static List<string> Loading_Tips()
    {
        var tips = new List<string>();
        // Indices 0 to 49 of the loading-tip translations.
        for (int i = 0; i < 50; i++) tips.Add(Json_Translation_Script.Translation_Loading(i));
        return tips;
    }

    [Fact]
    public void Popups_close_and_label_their_buttons()
    {
        var popup = Make("Popup", null, typeof(Popup_Script)).GetComponent<Popup_Script>();
        popup.Popup_Panel = Make("Popup_Panel", popup.transform).Activate();
        popup.Purchase_Popup = Make("Purchase_Popup", popup.Popup_Panel.transform).Activate();
        popup.Notice_Popup = Make("Notice_Popup", popup.Popup_Panel.transform).Activate();
        var labels = new List<Text>();
        foreach (string comment in new[] { "Yes", "No", "Ok" })
        {
            // Each button's Comment selects its translated label. The test expects "Ok" to be
            // shown as "OK".
            var button = Make(comment, popup.Notice_Popup.transform, typeof(Button), typeof(Popup_YesNo)).GetComponent<Popup_YesNo>();
            button.Comment = comment;
            button.PopupButton_Text = Add<Text>("Text", button.transform);
            labels.Add(button.PopupButton_Text);
            button.gameObject.SetActive(true);
        }
        popup.gameObject.SetActive(true);
        Host.Frame();
        Assert.Equal(new[] { "Yes", "No", "OK" }, labels.ConvertAll(t => t.text));
        Assert.NotNull(labels[0].font);

        // One call hides the panel and both popups inside it.
        popup.Popup_panel_off();
        Assert.False(popup.Popup_Panel.activeSelf || popup.Purchase_Popup.activeSelf || popup.Notice_Popup.activeSelf);
    }

    [Fact]
    public void Coupon_codes_make_one_check_one()
    {
        var coupon = Make("Coupon", null, typeof(Coupon_Create)).Activate().GetComponent<Coupon_Create>();
        coupon.User_Code = "k3x9q7m2a5b8c1d4";
        coupon.Reward_Dia = 140;
        coupon.Reward_a = 3; coupon.Reward_b = 4; coupon.Reward_c = 20;
        // Reward_CuoponCode reports through the console, so the output is captured. A single
        // non-empty line means only the code was written.
        string made = Logged(coupon.Reward_CuoponCode);
        Assert.Single(made.Split('\n', StringSplitOptions.RemoveEmptyEntries)); // no complaint about the inputs
        string code = made.Trim();
        Assert.Equal(16, code.Length);

        // Reward_Dia is zeroed before each check, so a value of 140 afterwards can only have come
        // from Coupon_Test decoding the code.
        coupon.Reward_Dia = 0;
        coupon.CuoponCode = code;
        Assert.Equal("Cuopon Success", Logged(coupon.Coupon_Test).Trim());
        Assert.Equal(140, coupon.Reward_Dia);

        coupon.Reward_Dia = 0;
        // A code made for one user code fails for a different user code.
        coupon.User_Code = "z8w1t6r3p0n5j2h7";
        Assert.Equal("Cuopon Fail", Logged(coupon.Coupon_Test).Trim());
        coupon.User_Code = "k3x9q7m2a5b8c1d4";
        // Changing only the character at index 11 is also enough for the check to fail, and the
        // reward stays 0.
        coupon.CuoponCode = code.Substring(0, 11) + (code[11] == 'a' ? 'b' : 'a') + code.Substring(12);
        Assert.Equal("Cuopon Fail", Logged(coupon.Coupon_Test).Trim());
        Assert.Equal(0, coupon.Reward_Dia);
    }

    static string Logged(Action action)
    {
        // Console output is redirected into a StringWriter. The finally block restores the
        // original writer even if the action throws.
        TextWriter console = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        try { action(); }
        finally { Console.SetOut(console); }
        return log.ToString();
    }
}
