using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
#if UNITY_EDITOR 
using UnityEditor;
#endif
using JsonFx.Json;

// 맨처음 로고사라지고 나서 게임 설정 하는 스크립트(언어, 배경음, 배속 등)
public class Intro_Script : MonoBehaviour
{
    public Door_Script Door_Script;

    /* 설정에 사용되는 UI 버튼 */

    public Sprite[] LanguageButton_Sprite = new Sprite[2]; // 언어 설정 버튼
    public static int Static_Volume_Int; // 볼륨 상태 저장하는 static 변수
    public Sprite[] SpeedButton_Sprite = new Sprite[2]; // 스피드 설정 버튼
    public static float Static_Speed_Float; // 스피드 상태 저장하는 static 변수
    public Sprite[] VolumeButton_Sprite = new Sprite[2]; // 볼륨 설정 버튼
    public static bool Static_BGM_Bool; // 배경음 상태 저장하는 static 변수
    public Sprite[] BGMButton_Sprite = new Sprite[2]; // 배경음 설정 버튼
    public Image LanguageButton_Image;
    public Image SpeedButton_Image;
    public Image VolumeButton_Image;
    public Image BGMButton_Image;
    /* 게임 앱 이름 */

    public Sprite[] AppName_Sprtie = new Sprite[5];
    public Image AppName_Image;
    /* 시작 버튼 */

    public GameObject Start_Button;

    // 팝업(공지사항, 예/아니오)
    public GameObject Popup_Obj;
    public GameObject YesNo_Popup; // 예,아니오 만 있는 Popup
    public GameObject Notice_Popup; // 공지사항 Popup
    public Text YesNo_Text; // 예,아니오 팝업 텍스트
    public Text Notice_Text; // 공지(확인) 팝업 텍스트

    public GameObject UserCode_Obj;

    public AudioClip Entire_Button_Sound;

    // 스타트시 나오는 기본값 설정
    void Start ()
	{
        // 기본으로 남아있으면 빼주기
        if (Door_Script.Door_Bool == true)
        {
            Door_Script.Door_Bool = false;
        }


        // 1. 언어 설정
        if (Json_Translation_Script.Device_Language == "English")
        {
            LanguageButton_Image.sprite = LanguageButton_Sprite[1];
        }
        else if (Json_Translation_Script.Device_Language != "English")
        {
            LanguageButton_Image.sprite = LanguageButton_Sprite[0];
        }

        // 게임 이름 번역
        if (Json_Translation_Script.Device_Language == "English")
        {
            AppName_Image.sprite = AppName_Sprtie[0];
        }
        else if (Json_Translation_Script.Device_Language == "Korean")
        {
            AppName_Image.sprite = AppName_Sprtie[1];
        }
        else if (Json_Translation_Script.Device_Language == "Japanese")
        {
            AppName_Image.sprite = AppName_Sprtie[2];
        }
        else if (Json_Translation_Script.Device_Language == "ChineseSimplified" || Json_Translation_Script.Device_Language == "ChineseTraditional")
        {
            AppName_Image.sprite = AppName_Sprtie[3];
        }
        else if (Json_Translation_Script.Device_Language == "Russian")
        {
            AppName_Image.sprite = AppName_Sprtie[4];
        }
        else
        {
            AppName_Image.sprite = AppName_Sprtie[0];
        }
        
        // 2. 배속 설정
        if (Static_Speed_Float == 1.25f)
        {
            SpeedButton_Image.sprite = SpeedButton_Sprite[1];
        }
        else if (Static_Speed_Float == 1f)
        {
            SpeedButton_Image.sprite = SpeedButton_Sprite[0];
        }

        // 3. 볼륨 설정
        if(Static_Volume_Int == 1)
        {
            VolumeButton_Image.sprite = VolumeButton_Sprite[1];
            AudioListener.volume = Static_Volume_Int;

            if (Static_BGM_Bool == true)
            {
                BGMButton_Image.sprite = BGMButton_Sprite[1];
                PlayerPrefs.SetString("KillTheBoss_BGM_String", "true");
                Static_BGM_Bool = true;
            }
            else if (Static_BGM_Bool == false)
            {
                BGMButton_Image.sprite = BGMButton_Sprite[0];
                PlayerPrefs.SetString("KillTheBoss_BGM_String", "false");
                Static_BGM_Bool = false;
            }
        }
        // 4. 볼륨에 영향을 받는 배경음 설정
        else if(Static_Volume_Int == 0)
        {
            VolumeButton_Image.sprite = VolumeButton_Sprite[0];
            AudioListener.volume = Static_Volume_Int;

            // 배경음도 마찬가지
            BGMButton_Image.sprite = BGMButton_Sprite[0];
            PlayerPrefs.SetString("KillTheBoss_BGM_String", "false");
            Static_BGM_Bool = false;
        }
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Popup_Obj.SetActive(true);
            YesNo_Popup.SetActive(true);
            YesNo_Text.text = Json_Translation_Script.Translation_Main_Etc(2);

            YesNo_Popup.transform.GetChild(1).gameObject.GetComponent<Button>().onClick.RemoveAllListeners();
            YesNo_Popup.transform.GetChild(1).gameObject.GetComponent<Button>().onClick.AddListener(Quit_Application);
        }
    }
    // 언어 버튼
    public void Language_SelctButton()
    {
        if (LanguageButton_Image.sprite == LanguageButton_Sprite[1])
        {
            LanguageButton_Image.sprite = LanguageButton_Sprite[0];
            Json_Translation_Script.Device_Language = Application.systemLanguage.ToString();
            if (Json_Translation_Script.Device_Language != "Korean" && Json_Translation_Script.Device_Language != "Japanese"
                && Json_Translation_Script.Device_Language != "ChineseSimplified" && Json_Translation_Script.Device_Language != "ChineseTraditional" 
                && Json_Translation_Script.Device_Language != "Russian")
            {
                Json_Translation_Script.Device_Language = "English";
            }
        }
        else if (LanguageButton_Image.sprite == LanguageButton_Sprite[0])
        {
            LanguageButton_Image.sprite = LanguageButton_Sprite[1];
            Json_Translation_Script.Device_Language = "English";
        }

        if (Json_Translation_Script.Device_Language == "Korean")
        {
            AppName_Image.sprite = AppName_Sprtie[1];
        }
        else if (Json_Translation_Script.Device_Language == "Japanese")
        {
            AppName_Image.sprite = AppName_Sprtie[2];
        }
        else if (Json_Translation_Script.Device_Language == "ChineseSimplified" || Json_Translation_Script.Device_Language == "ChineseTraditional")
        {
            AppName_Image.sprite = AppName_Sprtie[3];
        }
        else if (Json_Translation_Script.Device_Language == "Russian")
        {
            AppName_Image.sprite = AppName_Sprtie[4];
        }
        else
        {
            AppName_Image.sprite = AppName_Sprtie[0];
        }
    }

    // 배속 버튼
    public void Speed_SelctButton()
    {
        // 원배속 -> 1 ,빠른배속 -> 1.25
        if (SpeedButton_Image.sprite == SpeedButton_Sprite[0])
        {
            SpeedButton_Image.sprite = SpeedButton_Sprite[1];
            Static_Speed_Float = 1.25f;
            PlayerPrefs.SetFloat("KillTheBoss_Speed_Float", 1.25f);
        }
        else if (SpeedButton_Image.sprite == SpeedButton_Sprite[1])
        {
            SpeedButton_Image.sprite = SpeedButton_Sprite[0];
            Static_Speed_Float = 1f;
            PlayerPrefs.SetFloat("KillTheBoss_Speed_Float", 1f);
        }
    }

    // 볼륨 버튼
    public void Volume_SelctButton()
    {
        // 볼륨 off -> 0 ,볼륨 on -> 1
        if (VolumeButton_Image.sprite == VolumeButton_Sprite[0])
        {
            VolumeButton_Image.sprite = VolumeButton_Sprite[1];
            Static_Volume_Int = 1;
            PlayerPrefs.SetInt("KillTheBoss_VolumeInt", 1);
            AudioListener.volume = Static_Volume_Int;

            // 볼륨이 on이 되면 배경음도 같이 on
            BGMButton_Image.sprite = BGMButton_Sprite[1];
            PlayerPrefs.SetString("KillTheBoss_BGM_String", "true");
            Static_BGM_Bool = true;
        }
        else if (VolumeButton_Image.sprite == VolumeButton_Sprite[1])
        {
            VolumeButton_Image.sprite = VolumeButton_Sprite[0];
            Static_Volume_Int = 0;
            PlayerPrefs.SetInt("KillTheBoss_VolumeInt", 0);
            AudioListener.volume = Static_Volume_Int;

            // 볼륨이 off이 되면 배경음도 같이 off
            BGMButton_Image.sprite = BGMButton_Sprite[0];
            PlayerPrefs.SetString("KillTheBoss_BGM_String", "false");
            Static_BGM_Bool = false;
        }
    }

    // 배경음 버튼
    public void BGM_SelctButton()
    {
        // 볼륨이 on상태일때만 배경음 설정으로 ON / OFF
        if (VolumeButton_Image.sprite == VolumeButton_Sprite[1])
        {
            // 배경음 off -> 0 , 배경음 on -> 1
            if (BGMButton_Image.sprite == BGMButton_Sprite[0])
            {
                BGMButton_Image.sprite = BGMButton_Sprite[1];
                PlayerPrefs.SetString("KillTheBoss_BGM_String", "true");
                Static_BGM_Bool = true;
            }
            else if (BGMButton_Image.sprite == BGMButton_Sprite[1])
            {
                BGMButton_Image.sprite = BGMButton_Sprite[0];
                PlayerPrefs.SetString("KillTheBoss_BGM_String", "false");
                Static_BGM_Bool = false;
            }

        }
    }

    public void UserId_Button()
    {
        UniPasteBoard.SetClipBoardString(PlayerPrefs.GetString("KillTheBoss_UserCode"));
        UserCode_Obj.GetComponent<Text>().font = Json_Translation_Script.Return_Font("Dimbo");
        UserCode_Obj.GetComponent<Text>().text = Json_Translation_Script.Translation_Main_Etc(38);

        UserCode_Obj.SetActive(false);
        UserCode_Obj.SetActive(true);
        UserCode_Obj.GetComponent<Animator>().Play("Reward_Notice_ani");
    }
    // 게임 시작 버튼
    public void StartButton()
    {
        // 게임초기화 했으면.
        if (PlayerPrefs.GetInt("KillTheBoss_Init") != 0)
        {
            Door_Script.Door_Close_Method("KillTheBoss_Main");
        }
        // 최초입장 했을경우.
        else if (PlayerPrefs.GetInt("KillTheBoss_Init") == 0)
        {
            Profile_Panel.Init_Game();

            PlayerPrefs.SetInt("PlayStage_Num", 0);
            Door_Script.Door_Close_Method("KillTheBoss_PlayStage");
        }
    }

    // Kill the boss 게임을 종료하는 함수
    public void Exit_Killtheboss()
    {
        GetComponent<AudioSource>().PlayOneShot(Entire_Button_Sound);
        Popup_Obj.SetActive(true);
        YesNo_Popup.SetActive(true);
        YesNo_Text.font = Json_Translation_Script.Return_Font("Dimbo");
        YesNo_Text.text = Json_Translation_Script.Translation_Main_Etc(2);

        YesNo_Popup.transform.GetChild(1).gameObject.GetComponent<Button>().onClick.RemoveAllListeners();
        YesNo_Popup.transform.GetChild(1).gameObject.GetComponent<Button>().onClick.AddListener(Quit_Application);

        
    }
    public void Quit_Application()
    {
        Application.Quit();
    }
}
