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
        UnbiasedTime.Device_Clock = null;
        UnityEngine.Random.InitState(7);
        if (!booted)
        {
            Boot_Object();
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

    /// <summary>The clock as the game keeps its timers: seconds since 1 January 2000.</summary>
    protected static int Now_Secs()
    {
        return (int)(UnbiasedTime.Instance.Now() - new DateTime(2000, 1, 1)).TotalSeconds;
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

    static readonly int[] Spears = { 6, 7, 8, 12, 17, 21, 25, 31, 32, 33, 35, 42, 43, 50, 51, 55, 62, 63, 64, 68, 73, 74, 78, 84, 85, 89, 95, 96, 100, 106, 107, 108, 112 };
    static readonly int[] Axes = { 5, 11, 14, 16, 20, 22, 24, 29, 30, 36, 40, 41, 44, 48, 49, 56, 60, 61, 67, 71, 72, 75, 79, 82, 83, 90, 93, 94, 97, 101, 104, 105, 111 };

    /// <summary>The item prefabs as the game loads them, Play_Resources/Item_Prefab/&lt;n&gt;_&lt;Type&gt;_Item/&lt;Type&gt;-No_k:
    /// 112 of each gear and 31 materials, each an Item with its Type, Name and Sort (the swords' sorts as
    /// Player_AttackTable_Script lists them).</summary>
    internal static void Register_Items()
    {
        for (int t = 0; t < 4; t++)
            for (int k = 1; k <= (t < 3 ? 112 : 31); k++)
            {
                string name = (WeaponType)t + "-No_" + k, path = "Play_Resources/Item_Prefab/" + (t + 1) + "_" + (WeaponType)t + "_Item/" + name;
                Item item = Host.Prefab(name).AddComponent<Item>();
                item.Type = (WeaponType)t;
                item.Name = (WeaponName)(k - 1);
                item.Sort = t > 0 ? WeaponSort.Sword : Array.IndexOf(Spears, k) >= 0 ? WeaponSort.Spear : Array.IndexOf(Axes, k) >= 0 ? WeaponSort.Ax : WeaponSort.Sword;
                item.spriteNeutral = Resources.Load<Sprite>(path);
                Host.Register_Prefab(path, item.gameObject);
            }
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
