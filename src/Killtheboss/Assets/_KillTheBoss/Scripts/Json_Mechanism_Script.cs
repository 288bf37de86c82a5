/*
 * Loads seven mechanism tables (sword, shield, armor, materials, achievements, preregistration,
 * character) from Resources into static dictionaries in Start, then exposes static per-table
 * lookups that return one cell by column name and row index. Unlike the item-value lookups, each
 * method fixes its element type. The item, materials and preregistration tables are read as string
 * arrays, and the achievement table as int arrays. The character table is read as int or float
 * arrays depending on which method is called. Every lookup depends on Start having run; before
 * that the dictionaries are empty.
 */
using System.Collections.Generic;
using UnityEngine;
using JsonFx.Json;

public class Json_Mechanism_Script : MonoBehaviour
{
    /// <summary>
    /// Until Start replaces it, this empty instance makes any lookup throw KeyNotFoundException.
    /// </summary>
    public static Dictionary<string, object> Json_Dictionary_Sword_Mechanism = new Dictionary<string, object>();
    public static Dictionary<string, object> Json_Dictionary_Shield_Mechanism = new Dictionary<string, object>();
    public static Dictionary<string, object> Json_Dictionary_Armor_Mechanism = new Dictionary<string, object>();
    public static Dictionary<string, object> Json_Dictionary_Materials_Mechanism = new Dictionary<string, object>();

    public static Dictionary<string, object> Json_Dictionary_Achiev_Mechanism = new Dictionary<string, object>();
    public static Dictionary<string, object> Json_Dictionary_Preregistration_Mechanism = new Dictionary<string, object>();

    public static Dictionary<string, object> Json_Dictionary_Character_Mechanism = new Dictionary<string, object>();

    // Use this for initialization
    void Start ()
    {
        // If any asset is missing, its ToString below throws before any dictionary is assigned, so
        // all seven keep their previous contents.
        TextAsset Temp_Sword_Json_Save = Resources.Load<TextAsset>("Json/Mechanism/KillTheBoss_Exel_Mechanism_Sword");
        TextAsset Temp_Shield_Json_Save = Resources.Load<TextAsset>("Json/Mechanism/KillTheBoss_Exel_Mechanism_Shield");
        TextAsset Temp_Armor_Json_Save = Resources.Load<TextAsset>("Json/Mechanism/KillTheBoss_Exel_Mechanism_Armor");
        TextAsset Temp_Materials_Json_Save = Resources.Load<TextAsset>("Json/Mechanism/KillTheBoss_Exel_Mechanism_Materials");
        TextAsset Temp_Achiev_Json_Save = Resources.Load<TextAsset>("Json/Mechanism/KillTheBoss_Exel_Mechanism_Achiev");
        TextAsset Temp_Preregistration_Json_Save = Resources.Load<TextAsset>("Json/Mechanism/KillTheBoss_Exel_Mechanism_Preregistration");
        TextAsset Temp_Character_Json_Save = Resources.Load<TextAsset>("Json/Mechanism/KillTheBoss_Exel_Mechanism_Character");

        string Sword_I = Temp_Sword_Json_Save.ToString();
        string Shield_I = Temp_Shield_Json_Save.ToString();
        string Armor_I = Temp_Armor_Json_Save.ToString();
        string Materials_I = Temp_Materials_Json_Save.ToString();
        string Achiev_I = Temp_Achiev_Json_Save.ToString();
        string Preregistratioin_I = Temp_Preregistration_Json_Save.ToString();
        string Character_I = Temp_Character_Json_Save.ToString();

        Json_Dictionary_Sword_Mechanism = JsonFx_Script.Read(Sword_I);
        Json_Dictionary_Shield_Mechanism = JsonFx_Script.Read(Shield_I);
        Json_Dictionary_Armor_Mechanism = JsonFx_Script.Read(Armor_I);
        Json_Dictionary_Materials_Mechanism = JsonFx_Script.Read(Materials_I);
        Json_Dictionary_Achiev_Mechanism = JsonFx_Script.Read(Achiev_I);
        Json_Dictionary_Preregistration_Mechanism = JsonFx_Script.Read(Preregistratioin_I);
        Json_Dictionary_Character_Mechanism = JsonFx_Script.Read(Character_I);

        // Runs only after all seven tables are parsed, so code it triggers can use any lookup
        // here.
        this.gameObject.GetComponent<Logo_Script>().Logo_LoadCommnet();
    }
    public static string Sword_Mechanism(string Data_Type, int Temp_x)
    {
        // Needs the column to be stored as string[]; a column parsed as another array type throws
        // InvalidCastException.
        string[] Temp_String_Array = (string[])Json_Dictionary_Sword_Mechanism[Data_Type];
        return Temp_String_Array[Temp_x];
    }
    public static string Shield_Mechanism(string Data_Type, int Temp_x)
    {
        string[] Temp_String_Array = (string[])Json_Dictionary_Shield_Mechanism[Data_Type];
        return Temp_String_Array[Temp_x];
    }
    public static string Armor_Mechanism(string Data_Type, int Temp_x)
    {
        string[] Temp_String_Array = (string[])Json_Dictionary_Armor_Mechanism[Data_Type];
        return Temp_String_Array[Temp_x];
    }
    public static string Materials_Mechanism(string Data_Type, int Temp_x)
    {
        string[] Temp_String_Array = (string[])Json_Dictionary_Materials_Mechanism[Data_Type];
        return Temp_String_Array[Temp_x];
    }

    /// <summary>
    /// Returns the raw int, so callers do no parsing, unlike Sword_Mechanism, which yields strings.
    /// </summary>
    public static int Achiev_Mechanism(string Data_Type, int Temp_x)
    {
        int[] Temp_Int_Array = (int[])Json_Dictionary_Achiev_Mechanism[Data_Type];
        return Temp_Int_Array[Temp_x];
    }
    public static string Preregistration_Mechanism(string Data_Type, int Temp_x)
    {
        string[] Temp_String_Array = (string[])Json_Dictionary_Preregistration_Mechanism[Data_Type];
        return Temp_String_Array[Temp_x];
    }

    /// <summary>
    /// Character columns differ in element type: call the Int or Float variant that matches how the
    /// column was parsed, since a cast to the other array type throws InvalidCastException.
    /// </summary>
    public static int Character_Mechanism_Int(string Data_Type, int Temp_x)
    {
        int[] Temp_Int_Array = (int[])Json_Dictionary_Character_Mechanism[Data_Type];
        return Temp_Int_Array[Temp_x];
    }
    public static float Character_Mechanism_Float(string Data_Type, int Temp_x)
    {
        // Logs the requested row index to the Unity console on every call.
        Debug.Log(Temp_x);
        float[] Temp_Int_Array = (float[])Json_Dictionary_Character_Mechanism[Data_Type];
        return Temp_Int_Array[Temp_x];
    }
}
