// Shared host-side helpers: each test starts from cleared PlayerPrefs and a fresh scene, with the boot data
// (the translation, mechanism and item tables) loaded as the boot scene loads them.
using System;
using UnityEngine;
using UnityEngine.UI;

public abstract class Game_Test
{
    static bool booted;

    protected Game_Test()
    {
        Host.Reset();
        PlayerPrefs.DeleteAll();
        UnityEngine.Random.InitState(7);
        if (!booted)
        {
            GameObject boot = Boot_Object();
            for (int i = 0; i < 10; i++) Host.Frame();
            booted = true;
            Host.Reset();
        }
        Json_Translation_Script.Device_Language = "English";
    }

    /// <summary>The boot scene's one object: Logo_Script and the three loaders.</summary>
    protected static GameObject Boot_Object()
    {
        var boot = new GameObject("Logo");
        boot.SetActive(false);
        boot.AddComponent<Logo_Script>();
        boot.AddComponent<Json_Translation_Script>();
        boot.AddComponent<Json_Mechanism_Script>();
        boot.AddComponent<Json_ItemValue_Script>();
        boot.SetActive(true);
        return boot;
    }

    /// <summary>An inactive scene object with the given components (set its fields, then SetActive(true)).</summary>
    protected static GameObject Make(string name, Transform parent, params Type[] components)
    {
        var go = new GameObject(name);
        go.SetActive(false);
        if (parent != null) go.transform.SetParent(parent);
        foreach (Type t in components) go.AddComponent(t);
        return go;
    }

    protected static T Add<T>(string name, Transform parent = null) where T : Component
    {
        return Make(name, parent, typeof(T)).Activate().GetComponent<T>();
    }

    /// <summary>The door every scene holds: inactive, with its loading text.</summary>
    protected static Door_Script Make_Door()
    {
        GameObject door = Make("Door", null, typeof(CanvasGroup), typeof(Animator), typeof(AudioSource), typeof(Door_Script));
        door.GetComponent<Door_Script>().Loading_Text = Add<Text>("Loading_Text", door.transform);
        Door_Script.Door_Bool = false;
        return door.GetComponent<Door_Script>();
    }
}

public static class Game_Object_Extensions
{
    public static GameObject Activate(this GameObject go) { go.SetActive(true); return go; }
}
