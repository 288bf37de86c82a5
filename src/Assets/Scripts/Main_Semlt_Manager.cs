/*
 * Shows a countdown for one smelting job whose end time is kept in PlayerPrefs as whole seconds
 * counted from 1 January 2000. SmltTime_Check reads the current time from UnbiasedTime, picks the
 * first category (sword, shield, armor, materials) with a positive stored end time, sets its icon
 * and works out the seconds left. SmeltTime_OnLine then runs once a second, updating the text and
 * gauge and counting the shared remaining-seconds field down to zero. OnApplicationPause stops
 * that repeat and runs the check again from a fresh time reading.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Main_Semlt_Manager : MonoBehaviour
{
    public GameObject Smelt_Time_Obj;
    public Text Smelt_Time_Text;
    public Image Smelt_Time_Gague;
    public Image PhasicType_Image;
    public Sprite[] PhasicType_Sprite;

    /// <summary>
    /// Time read at Start or at pause; every remaining-time calculation is measured against it.
    /// </summary>
    private DateTime Smelt_unbiasedTimer;

    /// <summary>
    /// Remaining seconds live in KTCTime_SS_Diff, and the Post fields hold the parts split out for
    /// the text.
    /// </summary>
    private int KTCTime_DD_Post, KTCTime_HH_Post, KTCTime_MM_Post, KTCTime_SS_Post, KTCTime_SS_Diff;
    /// <summary>
    /// Reciprocal of the chosen category's total smelt time, so remaining seconds times this gives
    /// the fraction still to go.
    /// </summary>
    private float KTCTime_Max_Diff;
    // Start is called before the first frame update
    void Start()
    {
        Smelt_unbiasedTimer = UnbiasedTime.Instance.Now();
        SmltTime_Check();
    }
    /// <summary>
    /// Only the first key in the chain with a value above zero is used, and zero or negative values
    /// count as idle. If all four are idle, the timer object is hidden.
    /// </summary>
    private void SmltTime_Check()
    {
        int Temp_SmltTime = 0;

        if (Temp_SmltTime < PlayerPrefs.GetInt("SmeltTime_Sword"))
        {
            Temp_SmltTime = PlayerPrefs.GetInt("SmeltTime_Sword");
            // PhasicType_Sprite needs at least four entries, in the same order as the keys.
            PhasicType_Image.sprite = PhasicType_Sprite[0];
            KTCTime_Max_Diff = 1f / PlayerPrefs.GetFloat("SmeltTotalTime_Sword");
        }
        else if (Temp_SmltTime < PlayerPrefs.GetInt("SmeltTime_Shield"))
        {
            Temp_SmltTime = PlayerPrefs.GetInt("SmeltTime_Shield");
            PhasicType_Image.sprite = PhasicType_Sprite[1];
            KTCTime_Max_Diff = 1f / PlayerPrefs.GetFloat("SmeltTotalTime_Shield");
        }
        else if (Temp_SmltTime < PlayerPrefs.GetInt("SmeltTime_Armor"))
        {
            Temp_SmltTime = PlayerPrefs.GetInt("SmeltTime_Armor");
            PhasicType_Image.sprite = PhasicType_Sprite[2];
            KTCTime_Max_Diff = 1f / PlayerPrefs.GetFloat("SmeltTotalTime_Armor");
        }
        else if (Temp_SmltTime < PlayerPrefs.GetInt("SmeltTime_Materials"))
        {
            Temp_SmltTime = PlayerPrefs.GetInt("SmeltTime_Materials");
            PhasicType_Image.sprite = PhasicType_Sprite[3];
            KTCTime_Max_Diff = 1f / PlayerPrefs.GetFloat("SmeltTotalTime_Materials");
        }

        if (Temp_SmltTime != 0)
        {
            Smelt_Time_Obj.SetActive(true);
            // Now is put on the same seconds-since-2000 scale as the stored value, so 10 days and
            // 01:00:05 gives 864000 + 3600 + 5 = 867605.
            int Temp_DD = (Smelt_unbiasedTimer - new DateTime(2000, 1, 1)).Days;
            int Temp_HH = int.Parse(Smelt_unbiasedTimer.ToString("HH"));
            int Temp_MM = int.Parse(Smelt_unbiasedTimer.ToString("mm"));
            int Temp_SS = int.Parse(Smelt_unbiasedTimer.ToString("ss"));
            KTCTime_SS_Diff = Temp_SmltTime - ((Temp_DD * 60 * 60 * 24) + (Temp_HH * 60 * 60) + (Temp_MM * 60) + Temp_SS);
            int Limit_Temp_SmltTime = 0;
            // The chosen category is found again from the sprite just set, so the four sprites
            // must be distinct for the right key to be read.
            if (PhasicType_Image.sprite == PhasicType_Sprite[0])
            {
                Limit_Temp_SmltTime = (int)PlayerPrefs.GetFloat("SmeltTotalTime_Sword");
            }
            else if (PhasicType_Image.sprite == PhasicType_Sprite[1])
            {
                Limit_Temp_SmltTime = (int)PlayerPrefs.GetFloat("SmeltTotalTime_Shield");
            }
            else if (PhasicType_Image.sprite == PhasicType_Sprite[2])
            {
                Limit_Temp_SmltTime = (int)PlayerPrefs.GetFloat("SmeltTotalTime_Armor");
            }
            else if (PhasicType_Image.sprite == PhasicType_Sprite[3])
            {
                Limit_Temp_SmltTime = (int)PlayerPrefs.GetFloat("SmeltTotalTime_Materials");
            }

            bool Temp_Tempting = false;
            // The Limit test does not change inside the loop. When the remaining time is above the
            // category total, the stored end time drops by 86401 on each pass while the counter
            // stays above 86400. For example, 100000 remaining with a total of 3600 makes one pass
            // and leaves 13599.
            for (int i = KTCTime_SS_Diff; i > 86400 && Limit_Temp_SmltTime < KTCTime_SS_Diff; i -= 86401)
            {
                Temp_SmltTime -= 86401;
                if (Temp_Tempting == false)
                {
                    Temp_Tempting = true;
                }
            }
            // Only when the loop ran is the shortened end time saved back and the remaining time
            // worked out again against the same now.
            if (Temp_Tempting == true)
            {
                if (PhasicType_Image.sprite == PhasicType_Sprite[0])
                {
                    PlayerPrefs.SetInt("SmeltTime_Sword", Temp_SmltTime);
                }
                else if (PhasicType_Image.sprite == PhasicType_Sprite[1])
                {
                    PlayerPrefs.SetInt("SmeltTime_Shield", Temp_SmltTime);
                }
                else if (PhasicType_Image.sprite == PhasicType_Sprite[2])
                {
                    PlayerPrefs.SetInt("SmeltTime_Armor", Temp_SmltTime);
                }
                else if (PhasicType_Image.sprite == PhasicType_Sprite[3])
                {
                    PlayerPrefs.SetInt("SmeltTime_Materials", Temp_SmltTime);
                }
                KTCTime_SS_Diff = Temp_SmltTime - ((Temp_DD * 60 * 60 * 24) + (Temp_HH * 60 * 60) + (Temp_MM * 60) + Temp_SS);
            }

            // Starts the one-second tick at once. OnApplicationPause cancels it before calling
            // here again, so ticks do not stack.
            InvokeRepeating("SmeltTime_OnLine", 0.0f, 1.0f);
        }
        else if (Temp_SmltTime == 0)
        {
            Smelt_Time_Obj.SetActive(false);
        }
    }

    private void SmeltTime_OnLine()
    {
        // Shows the two largest units, so 90061 seconds reads "01D 01H", 3725 reads "01H 02M" and
        // 59 reads "00M 59S".
        if (KTCTime_SS_Diff >= 86400)
        {
            KTCTime_DD_Post = KTCTime_SS_Diff / 86400;
            KTCTime_HH_Post = (KTCTime_SS_Diff % 86400) / 3600;

            Smelt_Time_Text.text = KTCTime_DD_Post.ToString("00") + "D " + KTCTime_HH_Post.ToString("00") + "H";
        }
        else if (KTCTime_SS_Diff >= 3600)
        {
            KTCTime_HH_Post = (KTCTime_SS_Diff / 3600);
            KTCTime_MM_Post = (KTCTime_SS_Diff % 3600) / 60;

            Smelt_Time_Text.text = KTCTime_HH_Post.ToString("00") + "H " + KTCTime_MM_Post.ToString("00") + "M";
        }
        else if (KTCTime_SS_Diff < 3600)
        {
            KTCTime_MM_Post = KTCTime_SS_Diff / 60;
            KTCTime_SS_Post = KTCTime_SS_Diff % 60;

            Smelt_Time_Text.text = KTCTime_MM_Post.ToString("00") + "M " + KTCTime_SS_Post.ToString("00") + "S";
        }

        // With a total of 600 and 150 left, the fill is 1 - 150 / 600 = 0.75.
        Smelt_Time_Gague.fillAmount = 1 - (KTCTime_SS_Diff * KTCTime_Max_Diff);
        // The count drops after drawing. At 1 the text reads "00M 01S", then the count reaches 0,
        // the tick stops and the text becomes Complete.
        KTCTime_SS_Diff--;

        if (KTCTime_SS_Diff <= 0)
        {
            CancelInvoke("SmeltTime_OnLine");
            Smelt_Time_Text.text = "Complete";
        }
    }

    private void OnApplicationPause()
    {
        CancelInvoke("SmeltTime_OnLine");
        Smelt_unbiasedTimer = UnbiasedTime.Instance.Now();
        SmltTime_Check();
    }
}
