/*
 * Each stage slot on the map paints its cleared state and star grades from PlayerPrefs at Start
 * and decides whether a click opens the detail panel. When clicked, it copies its own stage data
 * into the shared Main_StageDetail_Manager. A stage is reachable once the previous stage's Easy is
 * cleared, and certain gate stages also need enough collected stars of a given tier. Stored clear
 * values index Star_Sprite directly, so they must stay within 0 to 3.
 */
using UnityEngine;
using UnityEngine.UI;

public class Main_StageSlot : MonoBehaviour {

	public GameObject Stage_Box = null;

	public int Stage_Number;
	public Sprite[] Stage_Icon = new Sprite[2] {null, null};

	/// <summary>
	/// One image per difficulty; Stage_Detail_Button copies their sprites, so it relies on Start
	/// having filled this array.
	/// </summary>
	private Image[] Star_Level = new Image[3]{ null, null, null };
	public Sprite[] Star_Sprite = new Sprite[4] {null,null,null,null};

	//StarLock
	public GameObject StageLock_Obj = null;
	public Image StageLock_Star = null;
	public Text StageLock_Text = null;

	//StageLock 타입
	public string StageLock_Type;

	//StageLock 숫자
	public int StageLock_Value;

	//보스 체력 스트링
	public string Boss_Health_String;

	//보스 방어력
	public int Boss_Defense_int;

	//득템 아템
	public string[] Reward_Item_String = new string[3]{string.Empty,string.Empty,string.Empty};

	private AudioSource AudioSound = null;
	public AudioClip Entire_Button_Sound = null;

	void Start () {

		AudioSound = this.GetComponent<AudioSource>();

		// Taken from the first three children of the slot's second child, so the prefab hierarchy
		// must keep that order.
		Star_Level[0] = this.gameObject.transform.GetChild(1).transform.GetChild(0).gameObject.GetComponent<Image>();
		Star_Level[1] = this.gameObject.transform.GetChild(1).transform.GetChild(1).gameObject.GetComponent<Image>();
		Star_Level[2] = this.gameObject.transform.GetChild(1).transform.GetChild(2).gameObject.GetComponent<Image>();

		//Star
		//안 클리어 했을 때
		if(PlayerPrefs.GetInt(this.Stage_Number+"EasyClear") == 0)
		{
			// Uncleared stages use Stage_Icon[0] and hide all three stars; any positive Easy value
			// switches to Stage_Icon[1] and shows each difficulty's grade.
			this.gameObject.transform.GetComponent<Image>().sprite = Stage_Icon[0];
			Star_Level[0].enabled = false;
			Star_Level[1].enabled = false;
			Star_Level[2].enabled = false;
		}
		else if(PlayerPrefs.GetInt(this.Stage_Number+"EasyClear") > 0)
		{
			this.gameObject.transform.GetComponent<Image>().sprite = Stage_Icon[1];
			Star_Level[0].enabled = true;
			Star_Level[1].enabled = true;
			Star_Level[2].enabled = true;
			Star_Level[0].sprite = Star_Sprite[PlayerPrefs.GetInt(this.Stage_Number+"EasyClear")];
			Star_Level[1].sprite = Star_Sprite[PlayerPrefs.GetInt(this.Stage_Number+"NormalClear")];
			Star_Level[2].sprite = Star_Sprite[PlayerPrefs.GetInt(this.Stage_Number+"HardClear")];
		}

		//잠금 스테이지 클릭 관련
		this.gameObject.GetComponent<Button>().onClick.RemoveAllListeners();

		// Stage 1 is always clickable at full brightness, and both branches below exclude it, so
		// it gets exactly one listener.
		if(this.Stage_Number == 1){

			this.gameObject.GetComponent<Button>().onClick.AddListener(()=>Stage_Detail_Button());

			//알파치
			this.gameObject.GetComponent<Image>().color = hexColor(255,255,255,255);
		}

		// For stage 1 this reads the key 0EasyClear, which nothing below uses because both checks
		// require another stage.
		int Before_Stage = PlayerPrefs.GetInt((this.Stage_Number-1)+"EasyClear");
		//쉬운 스테이지가 클리어가 되어 있지 않은 4스테이지 이상
		if(Before_Stage == 0 && this.Stage_Number!=1)
		{
			// A stage whose predecessor has no Easy clear is dimmed to 100/255 grey and gets no
			// listener, so clicks do nothing.
			this.gameObject.GetComponent<Image>().color = hexColor(100,100,100,255);
		}
		//쉬운 스테이지가 클리어가 되어 있는 4 스테이지 이상
		else if(Before_Stage > 0 && this.Stage_Number!=1){

			//1. 잠금 스테이지 해제 조건을 성립못했을 때
			if(PlayerPrefs.GetInt("KillTheBoss_ClearStage")+1 == this.Stage_Number && PlayerPrefs.GetInt(this.Stage_Number+"EasyClear") == 0 && (this.Stage_Number%3==1))
			{
				//잠금해제 스테이지 Text,Image 부착
				StageLock_Obj.SetActive(true);

				// The gate applies only to the stage right after the highest cleared one that is
				// not yet Easy-cleared and whose number is 3k+1 (4, 7, 10). TempInt counts, over
				// all earlier stages, each difficulty whose stored grade reaches the tier
				// threshold: 1 for Bronze, 2 for Silver, 3 for Gold.
				int TempInt = 0;
				if(StageLock_Type == "Bronze")
				{
					StageLock_Star.sprite = Star_Sprite[1];
					for(int i=1; i<(this.Stage_Number);i++)
					{
						if(PlayerPrefs.GetInt(i+"EasyClear")>=1) { TempInt++; }
						if(PlayerPrefs.GetInt(i+"NormalClear")>=1) { TempInt++; }
						if(PlayerPrefs.GetInt(i+"HardClear")>=1) { TempInt++; }
					}

					if(TempInt < StageLock_Value)
					{
						// Progress reads as count/required, red while short and green once met.
						StageLock_Text.text = "<color=#d7422eff>"+TempInt.ToString()+"</color>/"+StageLock_Value.ToString();
					}
					else if(TempInt >= StageLock_Value)
					{
						StageLock_Text.text = "<color=#86d347ff>"+TempInt.ToString()+"</color>/"+StageLock_Value.ToString();
					}
				}
				else if(StageLock_Type == "Silver")
				{
					StageLock_Star.sprite = Star_Sprite[2];
					for(int i=1; i<(this.Stage_Number);i++)
					{
						if(PlayerPrefs.GetInt(i+"EasyClear")>=2) { TempInt++; }
						if(PlayerPrefs.GetInt(i+"NormalClear")>=2) { TempInt++; }
						if(PlayerPrefs.GetInt(i+"HardClear")>=2) { TempInt++; }
					}
					
					if(TempInt < StageLock_Value)
					{
						StageLock_Text.text = "<color=#d7422eff>"+TempInt.ToString()+"</color>/"+StageLock_Value.ToString();
					}
					else if(TempInt >= StageLock_Value)
					{
						StageLock_Text.text = "<color=#86d347ff>"+TempInt.ToString()+"</color>/"+StageLock_Value.ToString();
					}
				}
				else if(StageLock_Type == "Gold")
				{
					StageLock_Star.sprite = Star_Sprite[3];
					for(int i=1; i<(this.Stage_Number);i++)
					{
						if(PlayerPrefs.GetInt(i+"EasyClear")>=3) { TempInt++; }
						if(PlayerPrefs.GetInt(i+"NormalClear")>=3) { TempInt++; }
						if(PlayerPrefs.GetInt(i+"HardClear")>=3) { TempInt++; }
					}
					
					if(TempInt < StageLock_Value)
					{
						StageLock_Text.text = "<color=#d7422eff>"+TempInt.ToString()+"</color>/"+StageLock_Value.ToString();
					}
					else if(TempInt >= StageLock_Value)
					{
						StageLock_Text.text = "<color=#86d347ff>"+TempInt.ToString()+"</color>/"+StageLock_Value.ToString();
					}
				}

				// With StageLock_Value 6 and stages 1 to 3 each graded Easy 2, Normal 1, Hard 0,
				// Bronze counts 6 and the slot opens, while Silver counts 3 and it stays closed.
				// An unknown type keeps TempInt at 0, so the slot opens only when StageLock_Value
				// is 0 or less.
				if(TempInt >= StageLock_Value)
				{
					this.gameObject.GetComponent<Button>().onClick.AddListener(()=>Stage_Detail_Button());
				}

			}else{
				// Non-gate stages with a cleared predecessor, including gate stages already
				// Easy-cleared, open normally.
				this.gameObject.GetComponent<Button>().onClick.AddListener(()=>Stage_Detail_Button());
			}
			// Gated slots show at full brightness even when no listener was added.
			this.gameObject.GetComponent<Image>().color = hexColor(255,255,255,255);
		}
	}
	//Stage Detail Button Method
	public void Stage_Detail_Button(){

		AudioSound.PlayOneShot(Entire_Button_Sound);

		// The panel is activated at alpha 0, and the fields below are filled while it is
		// invisible.
		Stage_Box.GetComponent<CanvasGroup>().alpha = 0f;

		Stage_Box.SetActive(true);

		// Requires a child named Stage_Detail under Stage_Box that carries the manager.
		Main_StageDetail_Manager TEMP = Stage_Box.transform.FindChild("Stage_Detail").GetComponent<Main_StageDetail_Manager>();
		// Must be set before the level call below, which derives the shown defense from it.
		TEMP.Boss_Defsense_Int = this.Boss_Defense_int;

		PlayerPrefs.SetInt("PlayStage_Num",Stage_Number);
		TEMP.GetComponent<Main_StageDetail_Manager>().Stage_Number = Stage_Number;

		// Preselects the highest unlocked difficulty: Hard once Normal is cleared, otherwise
		// Normal once Easy is cleared, otherwise Easy.
		if(PlayerPrefs.GetInt(this.Stage_Number+"NormalClear")>=1){
			TEMP.Stage_Level_Hard();
		}else if(PlayerPrefs.GetInt(this.Stage_Number+"EasyClear")>=1){
			TEMP.Stage_Level_Normal();
		}else{
			TEMP.Stage_Level_Easy();
		}

		//스테이지이름
		TEMP.Stage_Name_Text.text = Json_Translation_Script.Translation_Play_StageName(Stage_Number);

		// Art is loaded from Resources by stage number; stage 4 loads play_scene_4 and
		// play_boss_4_icon.
		TEMP.Stage_BackGround.sprite = Resources.Load<Sprite>("Play_Resources/Boss_Background/play_scene_"+Stage_Number.ToString());

		//보스 이미지
		TEMP.Boss_Image.sprite = Resources.Load<Sprite>("Play_Resources/Boss_Picture/play_boss_"+Stage_Number.ToString()+"_icon");

		//보스 이름
		TEMP.Boss_Name_Text.text = Json_Translation_Script.Translation_Play_BossName(Stage_Number);

		//보스 체력
		TEMP.Boss_Health_Text.text = Boss_Health_String;
		
		//클리어 별
		TEMP.Easy_Star.sprite = Star_Level[0].sprite;
		TEMP.Normal_Star.sprite = Star_Level[1].sprite;
		TEMP.Hard_Star.sprite = Star_Level[2].sprite;
		
		//보상 아템들
		string Temp_ItemType = string.Empty;		
		// The first two characters of each reward name pick the folder and layout. Each name needs
		// at least two characters or Substring throws, and an unknown prefix leaves that image as
		// the last shown stage set it.
		for(int i=0; i<3; i++ )
		{
			//타입 분리
			Temp_ItemType = Reward_Item_String[i].Substring(0,2);
			//무기일 떄
			if(Temp_ItemType == "Sw"){
				TEMP.Stage_Reward_Item[i].sprite = Resources.Load<Sprite>("Play_Resources/Item_Sprite/1_Sword_Item/"+Reward_Item_String[i]);
				TEMP.Stage_Reward_Item[i].gameObject.GetComponent<RectTransform>().localPosition = new Vector3(-13f,10.5f,0f);
				TEMP.Stage_Reward_Item[i].gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.4f,0.4f,1f);
				TEMP.Stage_Reward_Item[i].GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 256.0f);
				TEMP.Stage_Reward_Item[i].GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 312.0f);
			}else if(Temp_ItemType == "Sh"){
				TEMP.Stage_Reward_Item[i].sprite = Resources.Load<Sprite>("Play_Resources/Item_Sprite/2_Shield_Item/"+Reward_Item_String[i]);
				TEMP.Stage_Reward_Item[i].gameObject.GetComponent<RectTransform>().localPosition = new Vector3(-1.5f,3f,0f);
				TEMP.Stage_Reward_Item[i].gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.42f,0.42f,1f);
				TEMP.Stage_Reward_Item[i].GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 256.0f);
				TEMP.Stage_Reward_Item[i].GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 312.0f);
			}else if(Temp_ItemType == "Ar"){
				TEMP.Stage_Reward_Item[i].sprite = Resources.Load<Sprite>("Play_Resources/Item_Sprite/3_Armor_Item/"+Reward_Item_String[i]);
				TEMP.Stage_Reward_Item[i].gameObject.GetComponent<RectTransform>().localPosition = new Vector3(0.0f,1.5f,0f);
				TEMP.Stage_Reward_Item[i].gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.37f,0.37f,1f);
				TEMP.Stage_Reward_Item[i].GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 256.0f);
				TEMP.Stage_Reward_Item[i].GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 312.0f);
			}else if(Temp_ItemType == "Ma"){
				TEMP.Stage_Reward_Item[i].sprite = Resources.Load<Sprite>("Play_Resources/Item_Sprite/4_Materials_Item/"+Reward_Item_String[i]);
				TEMP.Stage_Reward_Item[i].gameObject.GetComponent<RectTransform>().localPosition = new Vector3(0.8f,0f,0f);
				TEMP.Stage_Reward_Item[i].gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.4f,0.4f,1f);
				TEMP.Stage_Reward_Item[i].GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 240.0f);
				TEMP.Stage_Reward_Item[i].GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 240.0f);
			}			
		}
		
		//스테이지 마다 난이도 클리어 조정
		TEMP.Stage_Clear_Level();
	}
	//관리용 함수
	Vector4 hexColor(float r, float g, float b, float a){
		// Maps 0–255 channels to Unity's 0–1 range, and the result converts implicitly to Color;
		// 100 becomes about 0.392.
		Vector4 Temp = new Vector4(r/255f,g/255f,b/255f,a/255f);
		return Temp;
	}

}
