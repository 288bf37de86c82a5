using UnityEngine;
using UnityEngine.SceneManagement;

// Logo scene: reads the saved settings, then goes to the intro once the three loaders
// (translation, mechanism, item value) have read their data.
public class Logo_Script : MonoBehaviour
{
    int Load_Count; // loaders that have finished their Start

    // Before the loaders' Start: language, settings, user code, daily notice.
    void Awake()
    {
        Load_Count = 0;

        // 1. Language as Intro_Script's language button sets it; a language without data files falls back to English.
        string Temp_Language = Application.systemLanguage.ToString();
        if (Temp_Language != "Korean" && Temp_Language != "Japanese" && Temp_Language != "ChineseSimplified"
            && Temp_Language != "ChineseTraditional" && Temp_Language != "Russian")
        {
            Temp_Language = "English";
        }
        if (Resources.Load<TextAsset>("Json/Translation/" + Temp_Language + "/" + Temp_Language + "_Exel_Main_Popup_CashStore_ItemStore") == null)
        {
            Temp_Language = "English";
        }
        Json_Translation_Script.Device_Language = Temp_Language;

        // 2. Settings as Intro_Script saves them; what was never saved is volume 1, speed 1 and BGM on.
        Intro_Script.Static_Volume_Int = PlayerPrefs.HasKey("KillTheBoss_VolumeInt") ? PlayerPrefs.GetInt("KillTheBoss_VolumeInt") : 1;
        Intro_Script.Static_Speed_Float = PlayerPrefs.HasKey("KillTheBoss_Speed_Float") ? PlayerPrefs.GetFloat("KillTheBoss_Speed_Float") : 1f;
        Intro_Script.Static_BGM_Bool = PlayerPrefs.HasKey("KillTheBoss_BGM_String") ? PlayerPrefs.GetString("KillTheBoss_BGM_String") == "true" : true;

        // 3. User code: 16 characters of the coupon alphabet (a-z, 0-9), made once and kept.
        if (PlayerPrefs.GetString("KillTheBoss_UserCode") == string.Empty)
        {
            string Code_Space = "abcdefghijklmnopqrstuvwxyz0123456789";
            string Temp_Code = string.Empty;
            for (int i = 0; i < 16; i++)
            {
                Temp_Code += Code_Space[Random.Range(0, Code_Space.Length)];
            }
            PlayerPrefs.SetString("KillTheBoss_UserCode", Temp_Code);
        }

        // 4. The daily notice may show once a start.
        Main_Popup.Main_Popup_Bool = true;
    }

    // Each loader calls this at the end of its Start; after the third, go to the intro.
    public void Logo_LoadCommnet()
    {
        Load_Count++;
        if (Load_Count == 3)
        {
            SceneManager.LoadScene("KillTheBoss_Intro");
        }
    }
}
