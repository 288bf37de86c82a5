/*
 * Holds one item's catalogue data and derives its stats, weight, worth, gold prices and crafting
 * times for each of four grades, then charges or pays gold on the player profile. Item_Value_Keyin
 * must run first. It reads base values from Json_ItemValue_Script by Type and Name and scales them
 * into per-grade arrays. The cost, time, weight and success-rate methods then read the array slot
 * for the current Grade, with Common, Rare, Unique and Legendary mapped to slots 0 to 3. The name
 * and detail methods fetch translated text from Json_Translation_Script, and the gold-changing
 * methods find the Profile_Panel in the scene on every call.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Item : MonoBehaviour
{

    /// <summary>
    /// Three drop-stage strings copied as they are from DropStage_1 to DropStage_3 of the item's
    /// JSON entry; nothing in this class parses them.
    /// </summary>
    [HideInInspector]
    public string[] DropStage = new String[3];
    public WeaponGrade Grade;
    public WeaponType Type;
    public WeaponSort Sort;
    public WeaponName Name;
    public Etc_Type Etc;
    /// <summary>
    /// Hammer and Reinforce_MaxVal are read from JSON by Item_Value_Keyin and not used anywhere
    /// else in this class; materials set Hammer but leave Reinforce_MaxVal untouched.
    /// </summary>
    [HideInInspector]
    public int Hammer = 0;
    [HideInInspector]
    public int Reinforce_MaxVal = 0;
    public Sprite spriteNeutral;
    /// <summary>
    /// Per-grade arrays: slots 0 to 3 match Common, Rare, Unique and Legendary, as chosen by the
    /// Grade if-chains further down, and Item_Value_Keyin fills them at runtime.
    /// </summary>
    [HideInInspector]
    public int[] Grade_Stat_1 = new int[4];
    [HideInInspector]
    public int[] Grade_Stat_2 = new int[4];
    [HideInInspector]
    public int[] Grade_Weight = new int[4];
    [HideInInspector]
    public int[] Grade_Worth = new int[4];
    /// <summary>
    /// Base values taken straight from JSON before grade and reinforcement scaling; they are
    /// private, so only Item_Value_Keyin sets them and its grade loop reads them.
    /// </summary>
    private int Grade_Stat_1_Ref = 0;
    private int Grade_Stat_2_Ref = 0;
    private int Grade_Weight_Ref = 0;
    private int Grade_Worth_Ref = 0;
    [HideInInspector]
    public string Item_Grade;
    [HideInInspector]
    public string Item_Name;
    [HideInInspector]
    public string Item_Detail;
    [HideInInspector]
    public string Pocket_Name;
    /// <summary>
    /// Every gold and time array is derived from the squared worth of the same slot, so all of them
    /// move together when worth changes.
    /// </summary>
    [HideInInspector]
    public int[] Grade_BuyGold = new int[4];
    [HideInInspector]
    public int[] Grade_SellGold = new int[4];
    [HideInInspector]
    public int[] Grade_ReinforceGold = new int[4];
    [HideInInspector]
    public int[] Grade_CombinationGold = new int[4];
    [HideInInspector]
    public int[] Grade_UpgradeGold = new int[4];
    [HideInInspector]
    public int[] Grade_ReinforceTime = new int[4];
    [HideInInspector]
    public int[] Grade_CombinationTime = new int[4];
    [HideInInspector]
    public int[] Grade_UpgradeTime = new int[4];

    // 아이템 정보 추가 세팅
    public void Item_Value_Keyin(int Reinforce_Value)
    {
        // 무기 정보 입력
        if (Type == WeaponType.Sword)
        {
            // Each branch picks the JSON table by Type and the row by the numeric value of Name;
            // int.Parse throws a FormatException if a looked-up value is not an integer string,
            // and any fields assigned before that line stay changed. A Type outside the four
            // branches, Etc included, loads nothing and keeps the previous base values.
            DropStage[0] = Json_ItemValue_Script.Sword_Value("DropStage_1",(int)Name);
            DropStage[1] = Json_ItemValue_Script.Sword_Value("DropStage_2",(int)Name);
            DropStage[2] = Json_ItemValue_Script.Sword_Value("DropStage_3",(int)Name);
            Hammer = int.Parse(Json_ItemValue_Script.Sword_Value("Hammer",(int)Name));
            Reinforce_MaxVal = int.Parse(Json_ItemValue_Script.Sword_Value("Reinforce_MaxVal",(int)Name));
            Grade_Stat_1_Ref = int.Parse(Json_ItemValue_Script.Sword_Value("Stat_1",(int)Name));
            Grade_Stat_2_Ref = int.Parse(Json_ItemValue_Script.Sword_Value("Stat_2",(int)Name));
            Grade_Weight_Ref = int.Parse(Json_ItemValue_Script.Sword_Value("Weight",(int)Name));
            Grade_Worth_Ref = int.Parse(Json_ItemValue_Script.Sword_Value("Worth",(int)Name));
        }
        // 방패 정보 입력
        else if (Type == WeaponType.Shield)
        {
            DropStage[0] = Json_ItemValue_Script.Shield_Value("DropStage_1",(int)Name);
            DropStage[1] = Json_ItemValue_Script.Shield_Value("DropStage_2",(int)Name);
            DropStage[2] = Json_ItemValue_Script.Shield_Value("DropStage_3",(int)Name);
            Hammer = int.Parse(Json_ItemValue_Script.Shield_Value("Hammer",(int)Name));
            Reinforce_MaxVal = int.Parse(Json_ItemValue_Script.Shield_Value("Reinforce_MaxVal",(int)Name));
            Grade_Stat_1_Ref = int.Parse(Json_ItemValue_Script.Shield_Value("Stat_1",(int)Name));
            Grade_Stat_2_Ref = int.Parse(Json_ItemValue_Script.Shield_Value("Stat_2",(int)Name));
            Grade_Weight_Ref = int.Parse(Json_ItemValue_Script.Shield_Value("Weight",(int)Name));
            Grade_Worth_Ref = int.Parse(Json_ItemValue_Script.Shield_Value("Worth",(int)Name));
        }
        // 갑옷 정보 입력
        else if (Type == WeaponType.Armor)
        {
            DropStage[0] = Json_ItemValue_Script.Armor_Value("DropStage_1",(int)Name);
            DropStage[1] = Json_ItemValue_Script.Armor_Value("DropStage_2",(int)Name);
            DropStage[2] = Json_ItemValue_Script.Armor_Value("DropStage_3",(int)Name);
            Hammer = int.Parse(Json_ItemValue_Script.Armor_Value("Hammer",(int)Name));
            Reinforce_MaxVal = int.Parse(Json_ItemValue_Script.Armor_Value("Reinforce_MaxVal",(int)Name));
            Grade_Stat_1_Ref = int.Parse(Json_ItemValue_Script.Armor_Value("Stat_1",(int)Name));
            Grade_Stat_2_Ref = int.Parse(Json_ItemValue_Script.Armor_Value("Stat_2",(int)Name));
            Grade_Weight_Ref = int.Parse(Json_ItemValue_Script.Armor_Value("Weight",(int)Name));
            Grade_Worth_Ref = int.Parse(Json_ItemValue_Script.Armor_Value("Worth",(int)Name));
        }
        // 재료 정보 입력
        else if (Type == WeaponType.Materials)
        {
            DropStage[0] = Json_ItemValue_Script.Materials_Value("DropStage_1",(int)Name);
            DropStage[1] = Json_ItemValue_Script.Materials_Value("DropStage_2",(int)Name);
            DropStage[2] = Json_ItemValue_Script.Materials_Value("DropStage_3",(int)Name);
            Hammer = int.Parse(Json_ItemValue_Script.Materials_Value("Hammer",(int)Name));
            // Materials read only Hammer and Worth, so their stat and weight base values and
            // Reinforce_MaxVal keep whatever they held before.
            Grade_Worth_Ref = int.Parse(Json_ItemValue_Script.Materials_Value("Worth",(int)Name));
        }

        // 급 배수 값 입력
        float[] Grade_MulVal = new float[4];
        // Grade_MulVal scales stats up and weight down; Grade_MulVal_Grade is a steeper curve used
        // only for worth.
        float[] Grade_MulVal_Grade = new float[4];

        Grade_MulVal[0] = 1.0f;
        Grade_MulVal[1] = 1.16f;
        Grade_MulVal[2] = 1.32f;
        Grade_MulVal[3] = 1.5f;

        Grade_MulVal_Grade[0] = 1.0f;
        Grade_MulVal_Grade[1] = 1.35f;
        Grade_MulVal_Grade[2] = 1.75f;
        Grade_MulVal_Grade[3] = 2.2f;


        // Every Type that is not Materials takes this branch, Etc included, using whatever base
        // values were last loaded.
        if (Type != WeaponType.Materials)
        {
            // Fraction of the graded stat added per reinforcement level, chosen by Sort; a Sort
            // other than Sword, Spear or Ax keeps both at zero, so reinforcement then adds nothing
            // to stats.
            float Weapon_Sht_Plus = 0f;
            float Weapon_Spr_Plus = 0f;

            float Reinforce_Weapon_Sht_Plus = 0f;
            float Reinforce_Weapon_Spr_Plus = 0f;

            // 강화 1단계당 스텟 상승값을 정하는 곳
            if (Sort == WeaponSort.Sword)
            {
                Weapon_Sht_Plus = 0.08f; // 강화당 스텟상승 단검
                Weapon_Spr_Plus = 0.08f; // 강화당 스텟상승 관통
            }
            else if (Sort == WeaponSort.Spear)
            {
                Weapon_Sht_Plus = 0.06f; // 강화당 스텟상승 단검
                Weapon_Spr_Plus = 0.1f; // 강화당 스텟상승 관통
            }
            else if (Sort == WeaponSort.Ax)
            {
                Weapon_Sht_Plus = 0.1f; // 강화당 스텟상승 단검
                Weapon_Spr_Plus = 0.06f; // 강화당 스텟상승 관통
            }


            // 루프로 들어가서 4번 반복을 돌린다.
            for (int a = 0; a<4; a++)
            {
                // 원래 값에 급 배수를 곱해서 급별 스텟 계산
                Grade_Stat_1[a] = (int)(Grade_Stat_1_Ref * Grade_MulVal[a]);
                // Truncated to int before reinforcement is applied, e.g. a Stat_1 of 100 at slot 1
                // gives (int)(100 * 1.16) = 116.
                Grade_Stat_2[a] = (int)(Grade_Stat_2_Ref * Grade_MulVal[a]);

                // Adds the same increment Reinforce_Value times, so the bonus equals graded stat ×
                // fraction × level, and zero or negative levels add nothing. Continuing the
                // example with Sort Sword and level 3: 116 * 0.08 = 9.28 per level, 27.84 in
                // total, and the stat becomes (int)143.84 = 143.
                for (int b = 0; b < Reinforce_Value; b++)
                {
                    Reinforce_Weapon_Sht_Plus += Grade_Stat_1[a] * Weapon_Sht_Plus;
                    Reinforce_Weapon_Spr_Plus += Grade_Stat_2[a] * Weapon_Spr_Plus;
                }
                // 강화도 단계별 상승량 반영해서 스텟 합산
                Grade_Stat_1[a] = (int)(Grade_Stat_1[a] + Reinforce_Weapon_Sht_Plus);
                Grade_Stat_2[a] = (int)(Grade_Stat_2[a] + Reinforce_Weapon_Spr_Plus);


                //마찬가지로 무게 처리
                Grade_Weight[a] = (int)(Grade_Weight_Ref / Grade_MulVal[a]);

                // 추가로 강화당 10%상승.
                Grade_Worth[a] = (int)(Grade_Worth_Ref * Grade_MulVal_Grade[a] * (1f + Reinforce_Value * 0.1f));

                // 가치로 가격과 시간 계산
                Grade_BuyGold[a] = (int)(Mathf.Pow(Grade_Worth[a],2) * 6);
                // Worth example: base 10 at slot 3 with level 2 gives (int)(10 * 2.2 * 1.2) = 26,
                // so buy gold is 676 * 6 = 4056 and this sell price is (int)(676 / 3) = 225.
                // Weight divides instead: base 50 at slot 2 gives (int)(50 / 1.32) = 37.
                Grade_SellGold[a] = (int)(Mathf.Pow(Grade_Worth[a], 2) / 3);
                // With the same worth of 26, reinforcement gold is (int)(676 * 0.3) = 202,
                // combination gold 676 and upgrade gold 1014.
                Grade_ReinforceGold[a] = (int)(Mathf.Pow(Grade_Worth[a], 2) * 0.3f);
                Grade_CombinationGold[a] = (int)(Mathf.Pow(Grade_Worth[a], 2) * 1);
                Grade_UpgradeGold[a] = (int)(Mathf.Pow(Grade_Worth[a], 2) * 1.5f);

                // Times are worth² / 5 scaled by a factor: for worth 26 that is 135.2 × 0.45 = 60
                // for reinforcement, 270 for combination and 338 for upgrade.
                Grade_ReinforceTime[a] = (int)(Mathf.Pow(Grade_Worth[a], 2) /5 * 0.45f);
                Grade_CombinationTime[a] = (int)(Mathf.Pow(Grade_Worth[a], 2) /5 *2);
                Grade_UpgradeTime[a] = (int)(Mathf.Pow(Grade_Worth[a], 2) /5 *2.5f);

                // The accumulators are declared outside the grade loop, so they must be cleared
                // here; otherwise each later grade would also carry the earlier grades'
                // reinforcement bonus.
                Reinforce_Weapon_Sht_Plus = 0f;
                Reinforce_Weapon_Spr_Plus = 0f;
            }
        }
        else if (Type == WeaponType.Materials)
        {
            // 가치 계산
            for (int a = 0; a<4; a++)
            {
                // A material's worth is the same for all four grades, with no grade or level
                // scaling.
                Grade_Worth[a] = Grade_Worth_Ref;
            }

            // 돈 계산
            for (int a = 0; a<4; a++)
            {
                Grade_Worth[a] = Grade_Worth[a];

                // For materials, Reinforce_Value multiplies the already-truncated cost instead of
                // scaling worth; e.g. worth 7 and value 4 give 294 * 4 = 1176 buy gold and
                // (int)24.5 * 4 = 96 combination gold. Only buy gold, combination gold and
                // combination time are set here, and the sell, reinforce and upgrade slots keep
                // their prior values.
                Grade_BuyGold[a] = (int)(Mathf.Pow(Grade_Worth[a],2) * 6 * 1) * Reinforce_Value;
                Grade_CombinationGold[a] = (int)(Mathf.Pow(Grade_Worth[a],2) * 0.5f) * Reinforce_Value;

                // With worth 7 and value 4, (int)(49 / 5 * 0.5) = 4, then times 4 gives 16;
                // truncating before multiplying gives a smaller figure than truncating the full
                // product, which would be 19.
                Grade_CombinationTime[a] = (int)(Mathf.Pow(Grade_Worth[a],2) /5 *0.5f) * Reinforce_Value;
            }

        }
    }



    // 번역파일에서 불러오기
    //등급 정보
    public string Item_Grade_Return(WeaponGrade Temp_Grade)
    {
        // 번역파일에서 찾기
        Item_Grade = Json_Translation_Script.Translation_Inven_Base((int)Temp_Grade);

        // Also caches the text in Item_Grade; the base table is indexed by the numeric value of
        // the grade passed in, not by the Grade field.
        return Item_Grade;
    }

    //이름 정보
    public string Item_Name_Return(WeaponType Temp_Type,WeaponName Temp_Name)
    {
        // 번역파일에서 찾기
        if (Temp_Type == WeaponType.Sword)
        {
            // The loop yields twice the numeric value of Name, so names sit at even entries of
            // each type's translation table: a Name value of 3 reads entry 6. A value of zero or
            // below leaves 0.
            int Type_Name = 0;
            for (int i = 0; i < (int)Temp_Name; i++)
            {
                // 1개당 2증가
                Type_Name += 2;
            }
            Item_Name = Json_Translation_Script.Translation_Inven_Sword(Type_Name);
            
        }
        else if (Temp_Type == WeaponType.Shield)
        {
            int Type_Name = 0;
            for (int i = 0; i < (int)Temp_Name; i++)
            {
                // 1개당 2증가
                Type_Name += 2;
            }
            Item_Name = Json_Translation_Script.Translation_Inven_Shield(Type_Name);

        }
        else if (Temp_Type == WeaponType.Armor)
        {
            int Type_Name = 0;
            for (int i = 0; i < (int)Temp_Name; i++)
            {
                // 1개당 2증가
                Type_Name += 2;
            }
            Item_Name = Json_Translation_Script.Translation_Inven_Armor(Type_Name);

        }
        else if (Temp_Type == WeaponType.Materials)
        {
            int Type_Name = 0;
            for (int i = 0; i < (int)Temp_Name; i++)
            {
                // 1개당 2증가
                Type_Name += 2;
            }
            Item_Name = Json_Translation_Script.Translation_Inven_Materials(Type_Name);

        }
        else if (Temp_Type == WeaponType.Etc)
        {
            // Etc는 기본 번역에서 가져온다
            Item_Name = Json_Translation_Script.Translation_Inven_Base(5);

        }

        // A Type matching no branch returns whatever Item_Name already held, and Etc ignores
        // Temp_Name and always reads base entry 5.
        return Item_Name;
    }

    //설명 정보
    public string Item_Detail_Return(WeaponType Temp_Type,WeaponName Temp_Name)
    {
        // 번역파일에서 찾기
        if (Temp_Type == WeaponType.Sword)
        {
            // Starting at 1 puts each detail at the odd entry right after its name: a Name value
            // of 3 reads entry 7.
            int Type_Name = 1;
            for (int i = 0; i < (int)Temp_Name; i++)
            {
                // 1개당 2증가
                Type_Name += 2;
            }
            Item_Detail = Json_Translation_Script.Translation_Inven_Sword(Type_Name); 
            
        }
        else if (Temp_Type == WeaponType.Shield)
        {
            int Type_Name = 1;
            for (int i = 0; i < (int)Temp_Name; i++)
            {
                // 1개당 2증가
                Type_Name += 2;
            }
            Item_Detail = Json_Translation_Script.Translation_Inven_Shield(Type_Name);

        }
        else if (Temp_Type == WeaponType.Armor)
        {
            int Type_Name = 1;
            for (int i = 0; i < (int)Temp_Name; i++)
            {
                // 1개당 2증가
                Type_Name += 2;
            }
            Item_Detail = Json_Translation_Script.Translation_Inven_Armor(Type_Name);

        }
        else if (Temp_Type == WeaponType.Materials)
        {
            int Type_Name = 1;
            for (int i = 0; i < (int)Temp_Name; i++)
            {
                // 1개당 2증가
                Type_Name += 2;
            }
            Item_Detail = Json_Translation_Script.Translation_Inven_Materials(Type_Name);

        }

        // Etc has no branch here, so for it, as for any unmatched Type, the previous Item_Detail
        // is returned unchanged.
        return Item_Detail;
    }



    // 등급에 따른 구매 비용을 프로필 골드에서 뺀다
    public void Buy_Caculation()
    {
        // Uses the Grade field, not a parameter; a Grade outside the four listed changes no gold
        // and never looks up the profile. The amount charged is the undiscounted buy price that
        // Item_Value_Keyin computed.
        if (Grade == WeaponGrade.Common)
        {
            // 프로필판낼
            Profile_Panel Profile = Profile_Link();

            Profile.Entire_Gold_Minus(Grade_BuyGold[0]);
        }
        else if (Grade == WeaponGrade.Rare)
        {
            // 프로필판낼
            Profile_Panel Profile = Profile_Link();

            Profile.Entire_Gold_Minus(Grade_BuyGold[1]);
        }
        else if (Grade == WeaponGrade.Unique)
        {
            // 프로필판낼
            Profile_Panel Profile = Profile_Link();

            Profile.Entire_Gold_Minus(Grade_BuyGold[2]);
        }
        else if (Grade == WeaponGrade.Legendary)
        {
            // 프로필판낼
            Profile_Panel Profile = Profile_Link();

            Profile.Entire_Gold_Minus(Grade_BuyGold[3]);
        }
    }

    // 등급에 따른 판매 금액을 프로필 골드에 더한다
    public void Sell_Caculation()
    {
        // Same grade-to-slot mapping as Buy_Caculation, but adds Grade_SellGold, which is one
        // eighteenth of the buy price before truncation, since one is worth² / 3 and the other
        // worth² × 6.
        if (Grade == WeaponGrade.Common)
        {
            // 프로필판낼
            Profile_Panel Profile = Profile_Link();

            Profile.Entire_Gold_Plus(Grade_SellGold[0]);
        }
        else if (Grade == WeaponGrade.Rare)
        {
            // 프로필판낼
            Profile_Panel Profile = Profile_Link();

            Profile.Entire_Gold_Plus(Grade_SellGold[1]);
        }
        else if (Grade == WeaponGrade.Unique)
        {
            // 프로필판낼
            Profile_Panel Profile = Profile_Link();

            Profile.Entire_Gold_Plus(Grade_SellGold[2]);
        }
        else if (Grade == WeaponGrade.Legendary)
        {
            // 프로필판낼
            Profile_Panel Profile = Profile_Link();

            Profile.Entire_Gold_Plus(Grade_SellGold[3]);
        }
    }


    // 강화 비용 계산 (대장간 할인 반영)
    public void Reinforce_Caculation()
    {
        if (Grade == WeaponGrade.Common)
        {
            // 프로필판낼
            Profile_Panel Profile = Profile_Link();

            // The discount reads the integer PlayerPrefs key "Blacksmith Value" as a percent, and
            // a missing key gives 0 and the full price. E.g. 202 gold with a value of 20 charges
            // (int)(202 * 0.8) = 161; a value of 100 makes it free.
            Profile.Entire_Gold_Minus((int)(Grade_ReinforceGold[0] * (1.0f - (PlayerPrefs.GetInt("Blacksmith Value") * 0.01f))));
        }
        else if (Grade == WeaponGrade.Rare)
        {
            // 프로필판낼
            Profile_Panel Profile = Profile_Link();

            Profile.Entire_Gold_Minus((int)(Grade_ReinforceGold[1] * (1.0f - (PlayerPrefs.GetInt("Blacksmith Value") * 0.01f))));
        }
        else if (Grade == WeaponGrade.Unique)
        {
            // 프로필판낼
            Profile_Panel Profile = Profile_Link();

            Profile.Entire_Gold_Minus((int)(Grade_ReinforceGold[2] * (1.0f - (PlayerPrefs.GetInt("Blacksmith Value") * 0.01f))));
        }
        else if (Grade == WeaponGrade.Legendary)
        {
            // 프로필판낼
            Profile_Panel Profile = Profile_Link();

            Profile.Entire_Gold_Minus((int)(Grade_ReinforceGold[3] * (1.0f - (PlayerPrefs.GetInt("Blacksmith Value") * 0.01f))));
        }
    }

    // 조합 비용 계산
    public void Combination_Caculation()
    {
        // Charges the combination gold for the current grade; for materials this already includes
        // the Reinforce_Value multiplier applied in Item_Value_Keyin.
        if (Grade == WeaponGrade.Common)
        {
            // 프로필판낼
            Profile_Panel Profile = Profile_Link();

            Profile.Entire_Gold_Minus(Grade_CombinationGold[0]);
        }
        else if (Grade == WeaponGrade.Rare)
        {
            // 프로필판낼
            Profile_Panel Profile = Profile_Link();

            Profile.Entire_Gold_Minus(Grade_CombinationGold[1]);
        }
        else if (Grade == WeaponGrade.Unique)
        {
            // 프로필판낼
            Profile_Panel Profile = Profile_Link();

            Profile.Entire_Gold_Minus(Grade_CombinationGold[2]);
        }
        else if (Grade == WeaponGrade.Legendary)
        {
            // 프로필판낼
            Profile_Panel Profile = Profile_Link();

            Profile.Entire_Gold_Minus(Grade_CombinationGold[3]);
        }
    }
    // 승급 비용 계산
    public void Upgrade_Caculation()
    {
        // Charges upgrade gold, which is worth² × 1.5 before truncation, for the current grade.
        if (Grade == WeaponGrade.Common)
        {
            // 프로필판낼
            Profile_Panel Profile = Profile_Link();

            Profile.Entire_Gold_Minus(Grade_UpgradeGold[0]);
        }
        else if (Grade == WeaponGrade.Rare)
        {
            // 프로필판낼
            Profile_Panel Profile = Profile_Link();

            Profile.Entire_Gold_Minus(Grade_UpgradeGold[1]);
        }
        else if (Grade == WeaponGrade.Unique)
        {
            // 프로필판낼
            Profile_Panel Profile = Profile_Link();

            Profile.Entire_Gold_Minus(Grade_UpgradeGold[2]);
        }
        else if (Grade == WeaponGrade.Legendary)
        {
            // 프로필판낼
            Profile_Panel Profile = Profile_Link();

            Profile.Entire_Gold_Minus(Grade_UpgradeGold[3]);
        }
    }



    // 등급에 따른 구매 비용 반환
    public int Buy_Cost_Return()
    {
        // Returns the buy price for the current grade, matching what Buy_Caculation charges, or 0
        // when Grade is not one of the four listed.
        int Budget_Value = 0;
        if (Grade == WeaponGrade.Common)
        {
            Budget_Value += Grade_BuyGold[0];
        }
        else if (Grade == WeaponGrade.Rare)
        {
            Budget_Value += Grade_BuyGold[1];
        }
        else if (Grade == WeaponGrade.Unique)
        {
            Budget_Value += Grade_BuyGold[2];
        }
        else if (Grade == WeaponGrade.Legendary)
        {
            Budget_Value += Grade_BuyGold[3];
        }

        return Budget_Value;
    }



    // 등급에 따른 판매 금액 반환
    public int Sell_Cost_Return()
    {
        // Same lookup for the sell price, matching what Sell_Caculation pays; 0 for an unlisted
        // Grade.
        int Budget_Value = 0;
        if (Grade == WeaponGrade.Common)
        {
            Budget_Value += Grade_SellGold[0];
        }
        else if (Grade == WeaponGrade.Rare)
        {
            Budget_Value += Grade_SellGold[1];
        }
        else if (Grade == WeaponGrade.Unique)
        {
            Budget_Value += Grade_SellGold[2];
        }
        else if (Grade == WeaponGrade.Legendary)
        {
            Budget_Value += Grade_SellGold[3];
        }

        return Budget_Value;
    }


    // 등급에 따른 강화 비용 반환
    public int Reinforce_Cost_Return()
    {
        // Returns the reinforcement price without the blacksmith discount, so it can be higher
        // than what Reinforce_Caculation actually charges.
        int Budget_Value = 0;
        if (Grade == WeaponGrade.Common)
        {
            Budget_Value += Grade_ReinforceGold[0];
        }
        else if (Grade == WeaponGrade.Rare)
        {
            Budget_Value += Grade_ReinforceGold[1];
        }
        else if (Grade == WeaponGrade.Unique)
        {
            Budget_Value += Grade_ReinforceGold[2];
        }
        else if (Grade == WeaponGrade.Legendary)
        {
            Budget_Value += Grade_ReinforceGold[3];
        }

        return Budget_Value;
    }

    // 등급에 따른 승급 비용 반환
    public int Upgrade_Cost_Return()
    {
        // Upgrade price for the current grade, equal to what Upgrade_Caculation charges; 0 for an
        // unlisted Grade.
        int Budget_Value = 0;
        if (Grade == WeaponGrade.Common)
        {
            Budget_Value += Grade_UpgradeGold[0];
        }
        else if (Grade == WeaponGrade.Rare)
        {
            Budget_Value += Grade_UpgradeGold[1];
        }
        else if (Grade == WeaponGrade.Unique)
        {
            Budget_Value += Grade_UpgradeGold[2];
        }
        else if (Grade == WeaponGrade.Legendary)
        {
            Budget_Value += Grade_UpgradeGold[3];
        }

        return Budget_Value;
    }

    // 등급에 따른 조합 비용 반환
    public int Combination_Cost_Return()
    {
        // Combination price for the current grade, equal to what Combination_Caculation charges; 0
        // for an unlisted Grade.
        int Budget_Value = 0;
        if (Grade == WeaponGrade.Common)
        {
            Budget_Value += Grade_CombinationGold[0];
        }
        else if (Grade == WeaponGrade.Rare)
        {
            Budget_Value += Grade_CombinationGold[1];
        }
        else if (Grade == WeaponGrade.Unique)
        {
            Budget_Value += Grade_CombinationGold[2];
        }
        else if (Grade == WeaponGrade.Legendary)
        {
            Budget_Value += Grade_CombinationGold[3];
        }

        return Budget_Value;
    }


    public int Weight_Grade_Return()
    {
        // Weight falls as grade rises because Item_Value_Keyin divides the base weight by the
        // grade multiplier; materials never set Grade_Weight, so for them this returns whatever
        // the array already held.
        int Weight_Grade = 0;
        if (Grade == WeaponGrade.Common)
        {
            Weight_Grade = Grade_Weight[0];
        }
        else if (Grade == WeaponGrade.Rare)
        {
            Weight_Grade = Grade_Weight[1];
        }
        else if (Grade == WeaponGrade.Unique)
        {
            Weight_Grade = Grade_Weight[2];
        }
        else if (Grade == WeaponGrade.Legendary)
        {
            Weight_Grade = Grade_Weight[3];
        }

        return Weight_Grade;
    }
    // 강화, 조합, 승급에 따른 제조시간
    public int SmeltTime_Return(string Slot_Type)
    {
        // Slot_Type is compared case-sensitively against "Reinforce", "Combination" and "Upgrade";
        // any other string, or a Grade outside the four listed, returns 0.
        int SmeltTime = 0;

        if (Slot_Type == "Reinforce")
        {
            if (Grade == WeaponGrade.Common)
            {
                SmeltTime = Grade_ReinforceTime[0];
            }
            else if (Grade == WeaponGrade.Rare)
            {
                SmeltTime = Grade_ReinforceTime[1];
            }
            else if (Grade == WeaponGrade.Unique)
            {
                SmeltTime = Grade_ReinforceTime[2];
            }
            else if (Grade == WeaponGrade.Legendary)
            {
                SmeltTime = Grade_ReinforceTime[3];
            }
        }
        else if (Slot_Type == "Combination")
        {
            if (Grade == WeaponGrade.Common)
            {
                SmeltTime = Grade_CombinationTime[0];
            }
            else if (Grade == WeaponGrade.Rare)
            {
                SmeltTime = Grade_CombinationTime[1];
            }
            else if (Grade == WeaponGrade.Unique)
            {
                SmeltTime = Grade_CombinationTime[2];
            }
            else if (Grade == WeaponGrade.Legendary)
            {
                SmeltTime = Grade_CombinationTime[3];
            }
        }
        else if (Slot_Type == "Upgrade")
        {
            if (Grade == WeaponGrade.Common)
            {
                SmeltTime = Grade_UpgradeTime[0];
            }
            else if (Grade == WeaponGrade.Rare)
            {
                SmeltTime = Grade_UpgradeTime[1];
            }
            else if (Grade == WeaponGrade.Unique)
            {
                SmeltTime = Grade_UpgradeTime[2];
            }
            else if (Grade == WeaponGrade.Legendary)
            {
                SmeltTime = Grade_UpgradeTime[3];
            }
        }

        return SmeltTime;
    }


    public int Smelt_SuccessPercent()
    {
        // 성공 확률 = 100 - 가치의 제곱근 * 3
        int Percent = (int)(100.0f - (Mathf.Sqrt((float)Grade_Worth[(int)Grade]) * 3.0f));
        // Uses the numeric value of Grade directly as the index rather than the if-chains used
        // elsewhere. Worth 26 gives √26 ≈ 5.10, times 3 ≈ 15.3, so (int)84.7 = 84; worth 0 gives
        // 100, and worth above about 1111 gives a negative result.
        return Percent;
    }

    public string Enum_State()
    {
        string Enum_State = String.Empty;

        // Joins the three enum member names back to back with no separator, so renaming any member
        // of those enums changes the resulting string.
        Enum_State = Name.ToString() + Type.ToString() + Grade.ToString();

        return Enum_State;
    }

    
    // 플레이어 프로필판넬
    private Profile_Panel Profile_Link()
    {
        // 프로필판낼
        GameObject Loc_Profile_Panel = GameObject.Find("Profile_Panel");
        // GameObject.Find returns only active objects, so this needs an active object named
        // "Profile_Panel" that carries a Profile_Panel component; the lookup is repeated on every
        // gold change rather than cached.
        Profile_Panel Loc_Profile = Loc_Profile_Panel.GetComponent<Profile_Panel>();

        return Loc_Profile;
    }
}
