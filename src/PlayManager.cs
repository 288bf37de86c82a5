/*
 * Runs one boss stage. Start applies volume, speed and BGM settings from Intro_Script, removes a
 * leftover main audio clone, sets the stage and boss names, and starts a one-second countdown
 * through InvokeRepeating. When the player dies, Game_Restart_Popup freezes both sides and opens a
 * five-second revive popup that charges diamonds stored in PlayerPrefs. If the countdown runs out
 * or the popup times out, Game_Finish_Method ends the stage as a loss; it also reads Game_Victory
 * to play the victory ending, and either ending shows the reward object after a delay. Pausing
 * sets Time.timeScale to zero, which Update watches to fade in the pause overlay, and resume or
 * quit restore the time scale before their delayed coroutines run.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/*===== Play Manager Script =====*/
public class PlayManager : MonoBehaviour {
	
	//Game Victory Check//
    [HideInInspector]  public bool Game_Victory;
    [HideInInspector]  public bool Game_Lose;

	//Object Place//
    public GameObject Boss_Move;
    public GameObject Boss_Skill;
    public GameObject Player_Move;
    public GameObject Player_Attack;
    public Animator Player_Ani;

	//PlayManager Prefab Object//
	public _Stage Enum_Stage;
	public int PlayTime_Val;
	/// <summary>
	/// Start sets this to the starting time, and Game_Finish_Method overwrites it with the time
	/// left as an integer percentage of that start.
	/// </summary>
	[HideInInspector]  public int PlayTime_Copy;
	public Text PlayTime_Text;
	public GameObject PlayTime_Obj;
	public Text PlayStage_Text;
    public Text PlayStage_Text2;
    public Text BossName_Text;
    public GameObject Ready_Panel;
	public GameObject Option_Obj;
	public GameObject Resume_Obj;
	public GameObject Quit_Obj;
	public GameObject Time_Obj;
	public GameObject Pause_Obj;
	public GameObject Game_RewardObj;
	public Text Level_Text;
	public Animator Option_Ani;
	/// <summary>
	/// Fade level for the pause overlay, raised by Update and reset to 0 in Start and
	/// Resume_Button.
	/// </summary>
	int Alpha;
	
	public Door_Script Door_Script;
	
	public GameObject Restart_Popup_Obj;
    public GameObject Restart_Button;
    [HideInInspector]  public int Revive_Number;
    public Text Restart_Text;
    public Text Revive_Text;
    /// <summary>
    /// Seconds left in the revive popup, counted down from 5 in steps of 0.01.
    /// </summary>
    float Remain_Time;
    public Image Blue_Revive_Gauge;
    /// <summary>
    /// Diamond cost of the next revive: it starts at 5 and rises by 3 after each paid revive, so 5,
    /// 8, 11.
    /// </summary>
    int Revive_Dia;
	public Text Revive_Dia_Text;
	
    /// <summary>
    /// Static, so it is set outside this scene; any value other than Easy, Normal or Hard activates
    /// none of the three posts.
    /// </summary>
    public static string Stage_Level;
    public GameObject[] StageLevel_Post = new GameObject[3];

    GameObject Main_Audio_Serch;
    public AudioSource AudioSource;
    AudioSource AudioSound;
    public AudioClip Player_Die_Sound;
    public AudioClip Player_Revive_Sound;
    public AudioClip Boss_Die_Sound;
    public AudioClip Game_Victory_Sound;
    public AudioClip Game_Lose_Sound;
    public AudioClip Entire_Button_Sound;


#region //-----Custom Method-----

	void
	Awake() {
		// Awake runs before Start, so the listener volume is already set when Start enables the
		// BGM source.
		AudioListener.volume = Intro_Script.Static_Volume_Int;
	}

	void
	Start () {
		//Game Speed//
		Time.timeScale = Intro_Script.Static_Speed_Float;

		AudioSound = GetComponent<AudioSource>();

		//Object Serch//
		Main_Audio_Serch = GameObject.Find("Main_Audio(Clone)");
		
		if ( Main_Audio_Serch != null ) {
			Main_Manager.Main_Audio_Bool = false;
			Destroy(Main_Audio_Serch);
		}

		//BGM Set//
        if ( Intro_Script.Static_BGM_Bool == true ) {
            AudioSource.enabled = true;
        } else if ( Intro_Script.Static_BGM_Bool == false ) {
            AudioSource.enabled = false;
        }

		//Game Victory Bool//
		Game_Victory = false;
		Game_Lose  = false;
		
		Alpha = 0;
		
		Revive_Dia = 5;
		Revive_Number = 0;
		
		Level_Text.text = PlayerPrefs.GetInt("KillTheBoss_Player_Level").ToString();
		
		//Game Time Set//
		PlayTime_Copy = PlayTime_Val;
		PlayTime_Text.text  = PlayTime_Val.ToString();
		// The first tick comes at 2.3 s, the 1 s wait plus the 1.3 s ready panel in
		// ReadyDelayTime, so the clock starts as the panel hides.
		InvokeRepeating("PlayTime_Method", 2.3f, 1f);
		
		//Game Name Set//
		PlayStage_Name_Method();
		
		//Ready Set//
		StartCoroutine(ReadyDelayTime(1.3f));
		
		//Level Set//
        if ( Stage_Level == "Easy" ) {
			StageLevel_Post[0].SetActive(true);
		} else if ( Stage_Level == "Normal" ) {
            StageLevel_Post[1].SetActive(true);
		} else if ( Stage_Level == "Hard" ) {
            StageLevel_Post[2].SetActive(true);
        }
		
		// GetInt returns 0 for a missing key, so the first play stores 1.
		PlayerPrefs.SetInt("KillTheBoss_Total_PlayNum", PlayerPrefs.GetInt("KillTheBoss_Total_PlayNum") + 1);

	}
	
	void
	Update() {
		// Update ignores the time scale, so this still runs while paused. Alpha rises by 4 per
		// frame from 0 to 164, which overwrites the 160 set by Pause_Button and makes the overlay
		// fade in from almost clear.
		if ( Time.timeScale.Equals(0.0f) && PlayTime_Text.text.Equals("PAUSE") && Alpha <= 160 ) {
			Alpha += 4;
			
			Option_Obj.GetComponent<Image>().color = hexColor(0, 0, 0, Alpha);
			Resume_Obj.GetComponent<Image>().color = hexColor(255, 255, 255, Alpha+95);
			Quit_Obj.GetComponent<Image>().color   = hexColor(255, 255, 255, Alpha+95);
		}
	}

	public void
	Game_Restart_Popup() {
		// Stopping the countdown here keeps the clock from ending the game while the revive popup
		// is open.
		gameObject.GetComponent<Talk_Box_Script>().CancelInvoke();
		CancelInvoke("PlayTime_Method");

        //Boss Stop//
        Boss_Move.GetComponent<Entire_Enemy_Move>().enabled = false;
        Boss_Move.transform.FindChild("Boss_Colider").gameObject.GetComponent<CapsuleCollider>().enabled = false;
        Boss_Skill.GetComponent<Boss_SkillTable_Script>().enabled = false;

        //Player Stop//
        Entire_Player_Move.Tocuh_KeyIn = 0;
        Player_Move.GetComponent<Entire_Player_Move>().enabled = false;
        Player_Move.transform.FindChild("Player_Colider").gameObject.GetComponent<CapsuleCollider>().enabled = false;
        Player_Move.transform.FindChild("Player_Colider").gameObject.GetComponent<Player_Hpbar_Script>().CancelInvoke();
        Player_Attack.GetComponent<Player_AttackTable_Script>().enabled = false;

        AudioSound.PlayOneShot(Player_Die_Sound);

        StartCoroutine(Game_Restart_Popup_Delay());
	}

	IEnumerator
	Game_Restart_Popup_Delay() {
		// The popup appears one second after the die sound starts.
		yield return new WaitForSeconds(1);

		Restart_Popup_Obj.SetActive(true);

		Remain_Time = 5;

		Restart_Text.font = Json_Translation_Script.Return_Font("Fonth");
		Revive_Text.font  = Json_Translation_Script.Return_Font("Fonth");

		Restart_Text.text = Json_Translation_Script.Translation_Play_Base(8);
		Revive_Text.text  = Json_Translation_Script.Translation_Play_Base(10);

		Revive_Dia_Text.text = Revive_Dia.ToString();
		// Clearing old listeners first keeps repeated deaths from stacking handlers, which would
		// charge for several revives on one click.
		Restart_Button.GetComponent<Button>().onClick.RemoveAllListeners();
		Restart_Button.GetComponent<Button>().onClick.AddListener(() => {
			Game_Restart_Action();
		});

		// Cancelling first stops a second death from running two timers at once.
		CancelInvoke("Reamin_Time_Check");
		InvokeRepeating("Reamin_Time_Check", 0.5f, 0.01f);
	}

	void
	Reamin_Time_Check() {
		Remain_Time -= 0.01f;
		// Remain_Time * 0.2 maps 5 s to a full gauge and 0 to empty; at 2.5 s left the fill is
		// 0.5.
		Blue_Revive_Gauge.fillAmount = Remain_Time * 0.2f;

		if ( Remain_Time < 0 ) {
			Restart_Popup_Obj.SetActive(false);
			CancelInvoke("Reamin_Time_Check");
			Game_Lose = true;
			Game_Finish_Method();
		}
	}

	void
	Game_Restart_Action() {
		// A missing key reads as 0 diamonds.
		int Temp_Int = PlayerPrefs.GetInt("KillTheBoss_Dia");

		// With too few diamonds nothing happens, and the popup timer keeps running toward the
		// loss.
		if ( Temp_Int >= Revive_Dia ) {
			//Dia Spend Number Sum//
			PlayerPrefs.SetInt("KillTheBoss_Dia", Temp_Int - Revive_Dia);
			Revive_Number += 1;
			Revive_Dia += 3;

            CancelInvoke("Reamin_Time_Check");
            // The countdown resumes from the current PlayTime_Val after one second.
            InvokeRepeating("PlayTime_Method", 1f, 1f);
            gameObject.GetComponent<Talk_Box_Script>().Invoke_Talk_Method();

            Restart_Popup_Obj.SetActive(false);

            //Boss Restart//
            Boss_Move.GetComponent<Entire_Enemy_Move>().enabled = true;
            Boss_Move.transform.FindChild("Boss_Colider").gameObject.GetComponent<CapsuleCollider>().enabled = true;


            // Boss skills stay off here; BossAttackDelayTime turns them back on after 3 s, which
            // gives the revived player a grace period.
            Boss_Skill.GetComponent<Boss_SkillTable_Script>().enabled = false;

            //Player Restart//
            Player_Move.GetComponent<Entire_Player_Move>().enabled = true;
            Player_Move.transform.FindChild("Player_Colider").gameObject.GetComponent<CapsuleCollider>().enabled = true;
            StartCoroutine(BossAttackDelayTime());
            Player_Move.transform.FindChild("Player_Colider").GetComponent<Player_Hpbar_Script>().Player_Revival();

			//Achievement_13 Set//
			PlayerPrefs.SetInt("KillTheBoss_Fight_10", PlayerPrefs.GetInt("KillTheBoss_Fight_10") + 1);
			PlayerPrefs.SetInt("KillTheBoss_SPEND_CumulativeDIA", PlayerPrefs.GetInt("KillTheBoss_SPEND_CumulativeDIA") + Revive_Dia);

            AudioSound.PlayOneShot(Player_Revive_Sound);
		}
	}

	IEnumerator
	BossAttackDelayTime() {
		yield return new WaitForSeconds(3);
        Boss_Skill.GetComponent<Boss_SkillTable_Script>().enabled = true;
	}

	public void
	Game_Finish_Method() {
		CancelInvoke("PlayTime_Method");
		// Integer arithmetic: with a start of 90 and 45 left, 45*100/90 = 50. A start value of 0
		// would divide by zero.
		PlayTime_Copy = PlayTime_Val * 100/PlayTime_Copy;

		//- Player & Boss Base Destroy: UI처리//
		
		if (Boss_Move != null) {
			Boss_Move.GetComponent<Entire_Enemy_Move>().enabled = false;
		}
		if (Boss_Move != null) {
			Boss_Move.transform.FindChild("Boss_Colider").gameObject.GetComponent<CapsuleCollider>().enabled = false;
		}
		if (Boss_Skill != null) {
			Boss_Skill.GetComponent<Boss_SkillTable_Script>().enabled = false;
		}
		if (Boss_Skill != null) {
			Boss_Skill.GetComponent<AudioSource>().enabled = false;
		}

		Player_Move.GetComponent<Entire_Player_Move>().enabled = false;
		Player_Move.transform.FindChild("Player_Colider").gameObject.GetComponent<CapsuleCollider>().enabled = false;
		Player_Attack.GetComponent<Player_AttackTable_Script>().enabled = false;

		gameObject.GetComponent<Talk_Box_Script>().CancelInvoke();

		// If neither flag is set, the components stay disabled and no reward object appears.
		if ( Game_Victory == true ) {
			Player_Ani.SetBool("Player_Victory", true);
			
			PlayerPrefs.SetInt("KillTheBoss_Fight_0", PlayerPrefs.GetInt("KillTheBoss_Fight_0") + 1);
			PlayerPrefs.SetInt("KillTheBoss_Fight_2", PlayerPrefs.GetInt("KillTheBoss_Fight_2") + 1);

            GetComponent<AudioSource>().PlayOneShot(Boss_Die_Sound);
			// The longer 3 s delay on victory leaves time for the victory animation and the boss
			// die sound.
			StartCoroutine(FinishedDelayTime(3));
		} else if ( Game_Lose == true ) {
			StartCoroutine(FinishedDelayTime(0.5f));
		}
	}
	
	void
	PlayTime_Method() {
		PlayTime_Val = PlayTime_Val - 1;
		PlayTime_Text.text = PlayTime_Val.ToString();
		
		// At exactly 10 the timer grows and turns red, and nothing here resets it.
		if ( PlayTime_Val == 10 ) {
			PlayTime_Obj.GetComponent<RectTransform>().localScale = new Vector3(1.2f, 1.2f, 1.0f);
			PlayTime_Text.color = hexColor(166, 35, 37, 255);
		}
		
		// Game_Finish_Method cancels this invoke, so the loss path runs once per countdown.
		if ( PlayTime_Val <= 0 ) {
			PlayManager Temp_Obj = GameObject.Find("PlayManager").GetComponent<PlayManager>();
			Temp_Obj.Game_Lose = true;
			Temp_Obj.Game_Finish_Method();
		}
	}

	void
	PlayStage_Name_Method() {
		PlayStage_Text.font = Json_Translation_Script.Return_Font("Dimbo");
		BossName_Text.font  = Json_Translation_Script.Return_Font("Fonth");

		// Both stage texts get the same name, with Enum_Stage cast to int as the lookup index.
		PlayStage_Text2.text = PlayStage_Text.text = Json_Translation_Script.Translation_Play_StageName((int)Enum_Stage);
		BossName_Text.text = Json_Translation_Script.Translation_Play_BossName((int)Enum_Stage);
	}
	
	IEnumerator
	ReadyDelayTime(float Temp_Float) {
		yield return new WaitForSeconds(1);
		
		Ready_Panel.SetActive(true);

		// The panel stays up for Temp_Float seconds after the one-second delay.
		yield return new WaitForSeconds(Temp_Float);

		Ready_Panel.SetActive(false);
	}
	
	IEnumerator
	FinishedDelayTime(float Temp_Float) {
		yield return new WaitForSeconds(Temp_Float);
		
		if ( Game_Victory == true ) {
			AudioSound.PlayOneShot(Game_Victory_Sound);
		} else if ( Game_Lose == true ) {
			AudioSound.PlayOneShot(Game_Lose_Sound);
		}
		
		Game_RewardObj.SetActive(true);
	}
	
	public void
	Pause_Button() {
		AudioSound.PlayOneShot(Entire_Button_Sound);

		Option_Obj.GetComponent<Image>().color     = hexColor(0, 0, 0, 160);
		Resume_Obj.GetComponent<RectTransform>().localScale = new Vector3(1.0f, 1.0f, 1.0f);
		Quit_Obj.GetComponent<RectTransform>().localScale   = new Vector3(1.0f, 1.0f, 1.0f);
		// The "PAUSE" text is the marker Update checks, and Resume_Button puts the number back.
		PlayTime_Text.text = "PAUSE";
		
		Time_Obj.SetActive(false);
		Pause_Obj.SetActive(true);
		Option_Obj.SetActive(true);
		
		// A zero time scale halts the InvokeRepeating countdown and any WaitForSeconds.
		Time.timeScale = 0;
	}
	
	public void
	Resume_Button() {
		AudioSound.PlayOneShot(Entire_Button_Sound);

		Alpha = 0;
		
		PlayTime_Text.text = PlayTime_Val.ToString();
		
		Time_Obj.SetActive(true);
		Pause_Obj.SetActive(false);
		// The speed must be restored before LoadDelayTime starts, because its WaitForSeconds would
		// never finish at a time scale of 0.
		Time.timeScale = Intro_Script.Static_Speed_Float;
		
		Option_Obj.GetComponent<Animator>().enabled = true;
		Option_Ani.SetBool("Pause_Ani", true);
		
		StartCoroutine(LoadDelayTime("Resume"));
	}
	
	public void
	Quit_Button() {
		AudioSound.PlayOneShot(Entire_Button_Sound);
		// Setting the time scale to 1 lets the 0.333 s wait in LoadDelayTime elapse even from a
		// pause.
		Time.timeScale = 1;
		
		Option_Obj.GetComponent<Animator>().enabled = true;
		Option_Ani.SetBool("Quit_ani", true);
		
		StartCoroutine(LoadDelayTime("Quit"));
	}
	
	IEnumerator
	LoadDelayTime(string Temp_String) {
		if ( Temp_String.Equals("Resume") ) {
			yield return new WaitForSeconds(0.333f);
			
			Option_Obj.GetComponent<Animator>().enabled = false;
			Option_Obj.SetActive(false);
		} else if ( Temp_String.Equals("Quit") ) {
			yield return new WaitForSeconds(0.333f);
			
			Option_Obj.GetComponent<Animator>().enabled= false;
			// The stage number is stored one-based, so Enum_Stage 0 gives 1, and the result is
			// recorded as false for a quit.
			PlayReward.RecentPlay_StageNum = (int)Enum_Stage + 1;
			PlayReward.RecentPlay_Result   = false;
			Door_Script.Door_Close_Method("KillTheBoss_Main");
		}
	}

	public void
	Play_Exit() {
		//Analytics Method//
		PlayerPrefs.SetInt("KillTheBoss_" + Enum_Stage.ToString() + "_PlayNum", PlayerPrefs.GetInt("KillTheBoss_" + Enum_Stage.ToString() + "_PlayNum") + 1);
		string analytics_event_name = "KillTheBoss_Analytics_StagePlayNum";
		var analytics_event = new System.Collections.Generic.Dictionary<string, object>();
		analytics_event.Add("STAGE " + Enum_Stage.ToString(), PlayerPrefs.GetInt("KillTheBoss_" + Enum_Stage.ToString() + "_PlayNum"));
		UnityEngine.Analytics.Analytics.CustomEvent (analytics_event_name, analytics_event);

		StartCoroutine(IEnum_Play_Exit());
	}

	IEnumerator
	IEnum_Play_Exit() {
		// The door is closed 0.4 s after the analytics event is sent.
		yield return new WaitForSeconds(0.4f);

		Door_Script.Door_Close_Method("KillTheBoss_Main");
	}

	Vector4
	hexColor(float r, float g, float b, float a) {
		// Divides 0–255 channel values down to 0–1, so 166 becomes about 0.651. Callers such as
		// Update can pass values above 255.
		Vector4 Temp_Vector4 = new Vector4(r / 255, g / 255, b / 255, a / 255);
		return Temp_Vector4;		//색상코드는 255가 1* 이므로 떨어트려준다.
	}
#endregion

}
