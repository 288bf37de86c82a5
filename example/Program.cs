// The start: does Unity's part for the game's first scene. It builds the boot object with Logo_Script and
// the three Json_* loaders, runs frames until the intro scene is loaded, and prints what it saw.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static void Main()
    {
        var boot = new GameObject("Logo");
        boot.SetActive(false);
        boot.AddComponent<Logo_Script>();
        boot.AddComponent<Json_Translation_Script>();
        boot.AddComponent<Json_Mechanism_Script>();
        boot.AddComponent<Json_ItemValue_Script>();
        boot.SetActive(true);

        for (int frame = 0; frame < 300 && SceneManager.GetActiveScene().name != "KillTheBoss_Intro"; frame++) Host.Frame();

        Console.WriteLine("Scene: " + SceneManager.GetActiveScene().name);
        Console.WriteLine("Language: " + Json_Translation_Script.Device_Language);
        Console.WriteLine("Translation_Main_Etc(7): " + Json_Translation_Script.Translation_Main_Etc(7));
        foreach (Exception e in Host.Errors) Console.WriteLine("Error: " + e.Message);
    }
}
