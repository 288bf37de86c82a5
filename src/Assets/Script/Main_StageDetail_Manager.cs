/*
 * Drives a stage detail panel. Start sets fonts and the reward label. The three level methods
 * store the chosen difficulty in PlayManager.Stage_Level, swap on/off sprites and show a scaled
 * boss defense. Stage_Clear_Level reads this stage's clear flags from PlayerPrefs to unlock the
 * Normal and Hard buttons. Move_Play_Stage checks the bag, activity and weight values in
 * PlayerPrefs. On failure it shows a notice through Popup_Play_Unable; otherwise it spends one
 * activity, saves the scroll position and calls Door_Script.Door_Close_Method with the play stage
 * name.
 */
using UnityEngine;
using UnityEngine.UI;

public class Main_StageDetail_Manager : MonoBehaviour {

	public int Stage_Number = 0;

	public Text Stage_Name_Text = null;
	public Image Stage_BackGround = null;
	public Image Boss_Image = null;
	public Text Boss_Name_Text = null;
	public Text Boss_Health_Text = null;
	public Text Boss_Defense_Text = null;

	[HideInInspector]
	public int Boss_Defsense_Int = 0;

	/// <summary>
	/// The level methods index these arrays directly (one, two and three images), so their sizes
	/// must stay as declared.
	/// </summary>
	public Image[] Easy_Image = new Image[1] {null};
	public Image[] Normal_Image = new Image[2] {null, null};
	public Image[] Hard_Image = new Image[3] {null, null, null};

	/// <summary>
	/// Index 0 is used for Easy, 1 for Normal and 2 for Hard, in both the on and off arrays.
	/// </summary>
	public Sprite[] Stage_Level_Sprite_On = new Sprite[3] {null, null, null};
	public Sprite[] Stage_Level_Sprite_Off = new Sprite[3] {null, null, null};

	public Image Easy_Star = null;
	public Image Normal_Star = null;
	public Image Hard_Star = null;

	public GameObject Normal_Button = null;
	public GameObject Normal_Lock = null;
	public GameObject Hard_Button = null;
	public GameObject Hard_Lock = null;

	public Text Reward_Text = null;

	public Image[] Stage_Reward_Item = new Image[3] {null, null, null};

	public Main_UnityAds Main_UnityAds = null;
	public Profile_Panel Profile_Panel = null;

	public Button PlayStart_Button = null;
	public Button PlayBack_Button = null;

	public GameObject Main_Scroll_Coordinate = null;
	public Door_Script	Door_Script = null;

	public GameObject	Popup_Obj = null;
	public GameObject	YesNo_Popup = null;
	public GameObject	Notice_Popup = null;

	public Text	YesNo_Text = null;
	public Text	Notice_Text = null;

	/// <summary>
	/// Fetched in Start. The level methods fetch it again when it is null, so they still play a
	/// sound if called before Start has run.
	/// </summary>
	private AudioSource AudioSound = null;
	public AudioClip Entire_Button_Sound = null;
	public AudioClip Play_StartButton_Sound = null;
	
	void Start () {

		AudioSound = this.GetComponent<AudioSource>();
		
		//스테이지 이름
		Stage_Name_Text.font = Json_Translation_Script.Return_Font("Dimbo");
		
		//보스 이름
		Boss_Name_Text.font = Json_Translation_Script.Return_Font("Fonth");
		
		//보상 텍스트
		Reward_Text.font = Json_Translation_Script.Return_Font("Fonth");
		Reward_Text.text = Json_Translation_Script.Translation_Main_Etc(5);
	}
	
	//긛 눌렀을 때
	public void Main_StageDetail_Off(){
		
		AudioSound.PlayOneShot(Entire_Button_Sound);

		// This hides the parent object, not this one, and sets its CanvasGroup alpha to 0, so the
		// parent is expected to carry a CanvasGroup.
		this.gameObject.transform.parent.gameObject.SetActive(false);
		this.gameObject.transform.parent.gameObject.GetComponent<CanvasGroup>().alpha = 0f;
	}
	
	//스테이지 플레이 버튼
	public void Move_Play_Stage()
	{
		AudioSound.PlayOneShot(Play_StartButton_Sound);

		//가방에 빈 공간이 있는지 확인
		if(PlayerPrefs.GetInt("emptySlots_Sword") <= 0 || PlayerPrefs.GetInt("emptySlots_Shield") <= 0 || PlayerPrefs.GetInt("emptySlots_Armor") <= 0)
		{
			Popup_Play_Unable("Inven");

		}
		else if(PlayerPrefs.GetInt("KillTheBoss_Activity") <= 0 && PlayerPrefs.GetInt("KillTheBoss_Activity_Cash") <= 0)
		{
			Popup_Play_Unable("Activity");
		}
		else if(PlayerPrefs.GetInt("KillTheBoss_Value_Weight") < PlayerPrefs.GetInt("KillTheBoss_Current_Weight"))
		{
			Popup_Play_Unable("Weight");
		}
		else
		{
			//스테이지에서 귁귁 거리는 원인을 찾는중,,, 나중에 Door_Close_Method에서 다시 풀어줌
			PlayStart_Button.enabled = false;
			PlayBack_Button.enabled = false;

			//언제나 스테이지 재도전을 하면 어뷰징 방지로 Ad를 취소
			if(PlayerPrefs.GetString("KillTheBoss_UnityAds") == "Ad_buff"){
				PlayerPrefs.SetString("KillTheBoss_UnityAds",string.Empty);
			}	

			//보스 도저전횟수 1++
			PlayerPrefs.SetInt("KillTheBoss_Fight_1",PlayerPrefs.GetInt("KillTheBoss_Fight_1") + 1);

			//맥스에 도달했을때만, 시각 시간을 기록!
			if(PlayerPrefs.GetInt("KillTheBoss_Activity_Max") == PlayerPrefs.GetInt("KillTheBoss_Activity")){
				PlayerPrefs.SetInt("Time_Spend_Flag",(int)(UnbiasedTime.Instance.Now() - new System.DateTime(2000, 1, 1)).TotalSeconds);
			}
			// Base activity is spent first, and cash activity only when base is zero; the earlier
			// check guarantees that one of them is positive.
			if(PlayerPrefs.GetInt("KillTheBoss_Activity") > 0)
				this.Profile_Panel.Entire_BaseActivity_Minus();
			else if(PlayerPrefs.GetInt("KillTheBoss_Activity_Cash") > 0)
				this.Profile_Panel.Entire_CashActivity_Minus();

			//스크롤 뷰의 X포지션 저장 씬 돌아왔을 때, X포지션 지정을 위함.
			PlayerPrefs.SetFloat("Main_Coordinate_X", Main_Scroll_Coordinate.GetComponent<RectTransform>().localPosition.x);

			//문 여닫기
			Door_Script.Door_Close_Method("KillTheBoss_PlayStage");
		}
	}

	//플레이에 들어갈 수 없을 때 (공통 팝업)
	public void Popup_Play_Unable(string Temp_String)
	{
		// This opens the shared popup with only the notice panel visible.
		Popup_Obj.SetActive(true);
		YesNo_Popup.SetActive(false);
		Notice_Popup.SetActive(true);

		Notice_Text.font = Json_Translation_Script.Return_Font("Dimbo");

		//각각의 텍스트
		if(Temp_String == "Inven")
			Notice_Text.text = Json_Translation_Script.Translation_Main_Etc(3);
		else if(Temp_String == "Activity")
			Notice_Text.text = Json_Translation_Script.Translation_Main_Etc(4);
		else if(Temp_String == "Weight")
			Notice_Text.text = Json_Translation_Script.Translation_Main_Etc(6);
	}


	//Stage Level 조정
	public void Stage_Level_Easy(){
		if(AudioSound == null){
			AudioSound = this.GetComponent<AudioSource>();
		}
		AudioSound.PlayOneShot(Entire_Button_Sound);

		PlayManager.Stage_Level = "Easy";

		Easy_Image[0].sprite = Stage_Level_Sprite_On[0];

		// The chained assignment gives both Normal images the same off sprite.
		Normal_Image[0].sprite = Normal_Image[1].sprite = Stage_Level_Sprite_Off[1];
		Hard_Image[0].sprite = Hard_Image[1].sprite = Hard_Image[2].sprite = Stage_Level_Sprite_Off[2];

		int Temp_Int = 0;
		// Example: a base of 2500 gives 1000, and N0 adds group separators for the current
		// culture, such as "1,000".
		Temp_Int = (int)(Boss_Defsense_Int * 0.4f);

		Boss_Defense_Text.text = Temp_Int.ToString("N0");

	}

	public void Stage_Level_Normal(){
		if(AudioSound == null){
			AudioSound = this.GetComponent<AudioSource>();
		}
		AudioSound.PlayOneShot(Entire_Button_Sound);

		PlayManager.Stage_Level = "Normal";

		Easy_Image[0].sprite = Stage_Level_Sprite_Off[0];

		Normal_Image[0].sprite = Normal_Image[1].sprite = Stage_Level_Sprite_On[1];
		Hard_Image[0].sprite = Hard_Image[1].sprite = Hard_Image[2].sprite = Stage_Level_Sprite_Off[2];

		int Temp_Int = 0;
		// The cast truncates, so a base of 15 gives 10.5, which is shown as 10.
		Temp_Int = (int)(Boss_Defsense_Int * 0.7f);

		Boss_Defense_Text.text = Temp_Int.ToString("N0");
	}

	public void Stage_Level_Hard(){
		if(AudioSound == null){
			AudioSound = this.GetComponent<AudioSource>();
		}
		AudioSound.PlayOneShot(Entire_Button_Sound);

		PlayManager.Stage_Level = "Hard";

		Easy_Image[0].sprite = Stage_Level_Sprite_Off[0];
		
		Normal_Image[0].sprite = Normal_Image[1].sprite = Stage_Level_Sprite_Off[1];
		Hard_Image[0].sprite = Hard_Image[1].sprite = Hard_Image[2].sprite = Stage_Level_Sprite_On[2];

		int Temp_Int = 0;
		// With a multiplier of 1.0, Hard shows the base value unchanged.
		Temp_Int = (int)(Boss_Defsense_Int * 1.0f);

		Boss_Defense_Text.text = Temp_Int.ToString("N0");
	}

	//Stage 난이도별로 On off 처리 및, 광고 버프 별기
	public void Stage_Clear_Level(){
		// Keys are prefixed with the stage number, so stage 3 reads "3EasyClear". A negative value
		// matches neither branch and leaves the lock and button as they were.
		if(PlayerPrefs.GetInt(this.Stage_Number+"EasyClear")==0){
			Normal_Lock.SetActive(true);
			Normal_Button.SetActive(false);
		}
		else if(PlayerPrefs.GetInt(this.Stage_Number+"EasyClear")>=1){
			Normal_Lock.SetActive(false);
			Normal_Button.SetActive(true);
		}

		if(PlayerPrefs.GetInt(this.Stage_Number+"NormalClear")==0){
			Hard_Lock.SetActive(true);
			Hard_Button.SetActive(false);
		}
		else if(PlayerPrefs.GetInt(this.Stage_Number+"NormalClear")>=1){
			Hard_Lock.SetActive(false);
			Hard_Button.SetActive(true);
		}

		//별기
		Main_UnityAds.BuffAni_Check();
	}
}
