using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class Intro_Tests : Game_Test
{
    [Fact]
    public void J01_Boot_loads_the_data_then_the_intro_scene()
    {
        Json_Mechanism_Script.Json_Dictionary_Character_Mechanism = new Dictionary<string, object>();
        Boot_Object();
        Assert.Equal("", SceneManager.GetActiveScene().name);

        Host.Frame();

        Assert.Equal("KillTheBoss_Intro", SceneManager.GetActiveScene().name);
        Assert.Equal("English", Json_Translation_Script.Device_Language);
        Assert.Equal("Yes", Json_Translation_Script.Translation_Main_Etc(7));
        Assert.Equal(63, ((int[])Json_Mechanism_Script.Json_Dictionary_Character_Mechanism["Max_Point"]).Length);
        Assert.Equal(16, PlayerPrefs.GetString("KillTheBoss_UserCode").Length);
        Assert.Equal(1, Intro_Script.Static_Volume_Int);
        Assert.True(Main_Popup.Main_Popup_Bool);
        Assert.Empty(Host.Errors);
    }
}
