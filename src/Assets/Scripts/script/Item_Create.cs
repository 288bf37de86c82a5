using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// The bags saved in PlayerPrefs: content_<Type> holds one record a slot, "slot-Name-Type-Grade-Value;"
// (Value : reinforce level, or the count of a material), slots_<Type> the size of the bag and
// emptySlots_<Type> its free slots. An empty materials bag is "0".
public class Item_Create : MonoBehaviour
{
    // Slot used by the last Item_PlaceEmpty (-1 : the bag was full)
    public int Creat_SlotNum;

    private string[] Bag_Type = { "Sword", "Shield", "Armor", "Materials" };

    #region Item_Place
    // New item into the first free slot of the bag (a material already in the bag : its count grows)
    public void Item_PlaceEmpty(string contentKey, string name, string type, string grade, string value)
    {
        string Temp_Type = contentKey.Substring("content_".Length);
        List<string[]> Records = Load_Records(contentKey);

        // Materials stack in one slot
        if (Temp_Type == "Materials")
        {
            for (int i = 0; i < Records.Count; i++)
            {
                if (Records[i][1] == name && Records[i][2] == type)
                {
                    Records[i][4] = (int.Parse(Records[i][4]) + int.Parse(value)).ToString();
                    Creat_SlotNum = int.Parse(Records[i][0]);

                    Save_Records(contentKey, Records);
                    return;
                }
            }
        }

        // First free slot
        int Slot_Max = PlayerPrefs.GetInt("slots_" + Temp_Type);
        Creat_SlotNum = -1;
        for (int Slot_Index = 0; Slot_Index < Slot_Max; Slot_Index++)
        {
            bool Used_Check = false;
            for (int i = 0; i < Records.Count; i++)
            {
                if (int.Parse(Records[i][0]) == Slot_Index) { Used_Check = true; break; }
            }

            if (!Used_Check)
            {
                Creat_SlotNum = Slot_Index;
                break;
            }
        }

        // Bag full
        if (Creat_SlotNum == -1) { return; }

        Records.Add(new string[] { Creat_SlotNum.ToString(), name, type, grade, value });
        Records.Sort((a, b) => int.Parse(a[0]).CompareTo(int.Parse(b[0])));
        Save_Records(contentKey, Records);

        PlayerPrefs.SetInt("emptySlots_" + Temp_Type, PlayerPrefs.GetInt("emptySlots_" + Temp_Type) - 1);
    }
    #endregion Item_Place

    #region Item_Replace
    // Sort : best first (grade, then item number, then value), packed from slot 0; the equipped item and the
    // item being smelted keep their marks
    public void Item_Replace(WeaponType Temp_WeaponType)
    {
        string Temp_Type = Temp_WeaponType.ToString();
        string contentKey = "content_" + Temp_Type;
        List<string[]> Records = Load_Records(contentKey);

        int Equip_Slot = PlayerPrefs.GetInt(Temp_Type + "_Equip");
        int Smelt_Slot = PlayerPrefs.GetInt("Smelt_" + Temp_Type + "_Slot");

        List<string[]> Sorted = new List<string[]>(Records);
        Sorted.Sort((a, b) =>
        {
            int Compare = Grade_Rank(b[3]).CompareTo(Grade_Rank(a[3]));
            if (Compare == 0) { Compare = Name_Rank(b[1]).CompareTo(Name_Rank(a[1])); }
            if (Compare == 0) { Compare = int.Parse(b[4]).CompareTo(int.Parse(a[4])); }
            if (Compare == 0) { Compare = int.Parse(a[0]).CompareTo(int.Parse(b[0])); }
            return Compare;
        });

        int New_Equip = Equip_Slot;
        int New_Smelt = Smelt_Slot;
        for (int i = 0; i < Sorted.Count; i++)
        {
            int Old_Slot = int.Parse(Sorted[i][0]);
            if (Old_Slot == Equip_Slot) { New_Equip = i; }
            if (Old_Slot == Smelt_Slot) { New_Smelt = i; }
            Sorted[i][0] = i.ToString();
        }

        Save_Records(contentKey, Sorted);

        if (Equip_Slot >= 0) { PlayerPrefs.SetInt(Temp_Type + "_Equip", New_Equip); }
        if (Smelt_Slot >= 0) { PlayerPrefs.SetInt("Smelt_" + Temp_Type + "_Slot", New_Smelt); }
    }
    #endregion Item_Replace

    #region Item_SlotCheck
    // Lobby start : free slots = size of the bag - records
    public void Item_SlotCheck()
    {
        for (int i = 0; i < Bag_Type.Length; i++)
        {
            List<string[]> Records = Load_Records("content_" + Bag_Type[i]);
            int Empty_Num = PlayerPrefs.GetInt("slots_" + Bag_Type[i]) - Records.Count;
            if (Empty_Num < 0) { Empty_Num = 0; }

            PlayerPrefs.SetInt("emptySlots_" + Bag_Type[i], Empty_Num);
        }
    }
    #endregion Item_SlotCheck

    #region Etc
    // Records as Inventory reads them : split by ';', the last part is not a record
    private List<string[]> Load_Records(string contentKey)
    {
        List<string[]> Records = new List<string[]>();

        string content = PlayerPrefs.GetString(contentKey);
        string[] ParseData = content.Split(';');
        for (int i = 0; i < ParseData.Length - 1; i++)
        {
            string[] mData = ParseData[i].Split('-');
            if (mData.Length < 5) { continue; }

            Records.Add(new string[] { int.Parse(mData[0]).ToString(), mData[1], mData[2], mData[3], mData[4] });
        }

        return Records;
    }

    private void Save_Records(string contentKey, List<string[]> Records)
    {
        string content = string.Empty;
        for (int i = 0; i < Records.Count; i++)
        {
            content += Records[i][0] + "-" + Records[i][1] + "-" + Records[i][2] + "-" + Records[i][3] + "-" + Records[i][4] + ";";
        }

        // Empty materials bag
        if (content == string.Empty && contentKey == "content_Materials")
        {
            content = "0";
        }

        PlayerPrefs.SetString(contentKey, content);
    }

    private int Grade_Rank(string Temp_Grade)
    {
        return (int)(WeaponGrade)Enum.Parse(typeof(WeaponGrade), Temp_Grade);
    }

    private int Name_Rank(string Temp_Name)
    {
        return (int)(WeaponName)Enum.Parse(typeof(WeaponName), Temp_Name);
    }
    #endregion Etc
}
