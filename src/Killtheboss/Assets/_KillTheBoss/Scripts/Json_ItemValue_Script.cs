/*
 * Loads four item-value JSON tables (sword, shield, armor, materials) from Resources into static
 * dictionaries once in Start, then serves single cells through static lookups keyed by column name
 * and row index. Each lookup returns a string: the three DropStage columns are held as string
 * arrays and returned as they are, and every other column is held as an int array and turned into
 * text. Lookups work only after Start has filled the dictionaries; before that they find empty
 * dictionaries and throw KeyNotFoundException.
 */
using System.Collections.Generic;
using UnityEngine;
using JsonFx.Json;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Json_ItemValue_Script : MonoBehaviour
{
    /// <summary>
    /// Empty until Start replaces it; each key maps to one column, and that column's array is
    /// indexed by row.
    /// </summary>
    public static Dictionary<string, object> Json_Dictionary_Sword_Value = new Dictionary<string, object>();
    public static Dictionary<string, object> Json_Dictionary_Shield_Value = new Dictionary<string, object>();
    public static Dictionary<string, object> Json_Dictionary_Armor_Value = new Dictionary<string, object>();
    public static Dictionary<string, object> Json_Dictionary_Materials_Value = new Dictionary<string, object>();


    // Use this for initialization
    void Start()
    {
        // A missing asset makes Load return null, so its ToString below throws before any of the
        // four dictionaries is assigned.
        TextAsset Temp_Sword_Json_Save = Resources.Load<TextAsset>("Json/ItemValue/KillTheBoss_Exel_ItemValue_Sword");
        TextAsset Temp_Shield_Json_Save = Resources.Load<TextAsset>("Json/ItemValue/KillTheBoss_Exel_ItemValue_Shield");
        TextAsset Temp_Armor_Json_Save = Resources.Load<TextAsset>("Json/ItemValue/KillTheBoss_Exel_ItemValue_Armor");
        TextAsset Temp_Materials_Json_Save = Resources.Load<TextAsset>("Json/ItemValue/KillTheBoss_Exel_ItemValue_Materials");

        string Sword_I = Temp_Sword_Json_Save.ToString();
        string Shield_I = Temp_Shield_Json_Save.ToString();
        string Armor_I = Temp_Armor_Json_Save.ToString();
        string Materials_I = Temp_Materials_Json_Save.ToString();

        Json_Dictionary_Sword_Value = JsonFx_Script.Read(Sword_I);
        Json_Dictionary_Shield_Value = JsonFx_Script.Read(Shield_I);
        Json_Dictionary_Armor_Value = JsonFx_Script.Read(Armor_I);
        Json_Dictionary_Materials_Value = JsonFx_Script.Read(Materials_I);

        // Called only after all four tables are parsed, so anything it starts can already read
        // them.
        this.gameObject.GetComponent<Logo_Script>().Logo_LoadCommnet();
    }
    /// <summary>
    /// Example: a column whose array is {10, 20, 30} with Temp_x 1 gives "20". A Temp_x outside the
    /// array throws IndexOutOfRangeException, and an unknown Data_Type throws KeyNotFoundException.
    /// </summary>
    public static string Sword_Value(string Data_Type, int Temp_x)
    {
        // 문자열(string) 타입은 따로 구분한다.
        if (Data_Type == "DropStage_1" || Data_Type == "DropStage_2" || Data_Type == "DropStage_3")
        {
            string[] Temp_Int_Array = (string[])Json_Dictionary_Sword_Value[Data_Type];
            return Temp_Int_Array[Temp_x];
        }


        // The cast needs the column to have been parsed as int[]; any other stored type throws
        // InvalidCastException.
        int[] Temp_Int_Array_Int = (int[])Json_Dictionary_Sword_Value[Data_Type];
        return Temp_Int_Array_Int[Temp_x].ToString();
    }
    public static string Shield_Value(string Data_Type, int Temp_x)
    {
        // 문자열(string) 타입은 따로 구분한다.
        if (Data_Type == "DropStage_1" || Data_Type == "DropStage_2" || Data_Type == "DropStage_3")
        {
            string[] Temp_Int_Array = (string[])Json_Dictionary_Shield_Value[Data_Type];
            return Temp_Int_Array[Temp_x];
        }

        int[] Temp_Int_Array_Int = (int[])Json_Dictionary_Shield_Value[Data_Type];
        return Temp_Int_Array_Int[Temp_x].ToString();
    }
    public static string Armor_Value(string Data_Type, int Temp_x)
    {
        // 문자열(string) 타입은 따로 구분한다.
        if (Data_Type == "DropStage_1" || Data_Type == "DropStage_2" || Data_Type == "DropStage_3")
        {
            string[] Temp_Int_Array = (string[])Json_Dictionary_Armor_Value[Data_Type];
            return Temp_Int_Array[Temp_x];
        }
        
        int[] Temp_Int_Array_Int = (int[])Json_Dictionary_Armor_Value[Data_Type];
        return Temp_Int_Array_Int[Temp_x].ToString();
    }

    /// <summary>
    /// Same rules as Sword_Value, applied to the materials table.
    /// </summary>
    public static string Materials_Value(string Data_Type, int Temp_x)
    {
        // 문자열(string) 타입은 따로 구분한다.
        if (Data_Type == "DropStage_1" || Data_Type == "DropStage_2" || Data_Type == "DropStage_3")
        {
            string[] Temp_Int_Array = (string[])Json_Dictionary_Materials_Value[Data_Type];
            return Temp_Int_Array[Temp_x];
        }

        int[] Temp_Int_Array_Int = (int[])Json_Dictionary_Materials_Value[Data_Type];
        return Temp_Int_Array_Int[Temp_x].ToString();
    }

}
