/*
 * Times a unit's skill phases. Start picks the path by unit type: a boss starts IEnum_DelayTime
 * with a time five seconds past level load, and a monster or Etc_Ene waits two seconds and then
 * calls Ready_Zero. Update fires whatever handlers are subscribed to SkillBox once per frame, so
 * clearing the event stops the current phase. Move_UnAble and Move_Able stop and restart the
 * movement component's repeating Direction_Time call.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


//#########################################################################
public partial class Boss_SkillTable_Script : MonoBehaviour {

	[HideInInspector] public int Skill_Random ;
	
	int Skill_Number_Copy ;

	bool Skill_info ;
	float Skill_Stay_Val ;
	float Skill_Delay_Val ;
	float Skill_Attack_Val ;
	float Skill_Ani_Val ;

	float Skill_Rate_Time ;
	float Skill_Rate_Val ;

	Quaternion Skill_Dir_Qua = Quaternion.identity ;
	
	Vector3 Weapon_Position ;

	int Skill_EngleVal ;

	//--------------------------------------------------------
	public _Boss Enum_Boss ;
	public _Unit Enum_Unit ;


	public GameObject Boss_Colider,Player_Colider; 
	public WayPoint_Top_Script Map_Tile ;
	public Entire_Enemy_Move Entire_Enemy_Move;
	public Enemy_Hpbar_Script Enemy_Hpbar_Script ;
	public Entire_AutoLook Entire_AutoLook ;

	Transform Transform_This_Obj, Transform_Boss_Colider,Transform_Player_Colider; 
	//--------------------------------------------------------
	public GameObject[] Skill_Prefab;
	GameObject Skill_Prefab_Copy;
	GameObject Skill_Instantiate ;

	public Animator Boss_Ani ;
	
	//--------------------------------------------------------		

	public delegate void SkillEvent();
	public event SkillEvent SkillBox;

	//--------------------------------------------------------

	public AudioClip[] Boss_Voice_Sound ;


	//--------------------------------------------------------
	void Start () {

		if (Enum_Unit == _Unit.Boss) {			
			
			// This is a point in level time, not a duration: 12 s into the level gives 17.
			Skill_Delay_Val = Time.timeSinceLevelLoad + 5f; 

			Skill_info = true ;

			SkillBox = null ;

			StartCoroutine (IEnum_DelayTime (Skill_Delay_Val));

		} else if(Enum_Unit == _Unit.Monster || Enum_Unit == _Unit.Etc_Ene) {			
			
			StartCoroutine (IEnum_Ready_Zero());
		}



		// The collider transforms stay null when the matching GameObject is not assigned, so code
		// reading them must allow for that.
		Transform_This_Obj = gameObject.GetComponent<Transform> ();
		if (Boss_Colider != null) {
			Transform_Boss_Colider = Boss_Colider.gameObject.GetComponent<Transform> ();
		}
		if (Player_Colider != null) {
			Transform_Player_Colider = Player_Colider.gameObject.GetComponent<Transform> ();
		}		

	}
	//--------------------------------------------------------

	//--------------------------------------------------------		
	void Update () {

		// The null check is needed because invoking an event with no subscribers throws.
		if(SkillBox != null) {
			
			SkillBox ();
			
		}
		
	}
	//--------------------------------------------------------

	//--------------------------------------------------------
	IEnumerator IEnum_Ready_Zero() {

		yield return new WaitForSeconds (2f);

		Ready_Zero ();

	}
	// ----------------------------------------------------------------
	public void Ready_Zero() {

		// Sets the delay point to the current level time, without the five-second offset the boss
		// path in Start adds.
		Skill_Delay_Val = Time.timeSinceLevelLoad;

		Skill_info = false ;

		// Clearing SkillBox before SkillImplement_Method means no handler from an earlier phase
		// keeps firing.
		SkillBox = null ;

		SkillImplement_Method();
		
	}
	//--------------------------------------------------------
	void Move_UnAble() {

		if (Entire_Enemy_Move != null) {			
			// Cancels the repeating Direction_Time call, then zeroes SkillTableStop_Speed and
			// clears both animator move flags.
			Entire_Enemy_Move.CancelInvoke("Direction_Time");
		} 
		
		if (Entire_Enemy_Move != null) {			
			Entire_Enemy_Move.SkillTableStop_Speed = 0f;
		}

		if (Boss_Ani != null) {
			Boss_Ani.SetBool("Boss_MoveStop", false);				
		}

		if (Boss_Ani != null) {
			Boss_Ani.SetBool("Boss_MoveRun", false);				
		}
		
	}
	//--------------------------------------------------------
	void Move_Able() {

		// Only a boss has movement restored; for other unit types this method does nothing.
		if (Enum_Unit == _Unit.Boss) {
			
			if (Entire_Enemy_Move != null) {			
				// Cancelled first so the InvokeRepeating below does not add a second repeating
				// call beside one already running.
				Entire_Enemy_Move.CancelInvoke("Direction_Time");
			} 
			
			if (Boss_Ani != null) {
				Boss_Ani.SetBool("Boss_MoveStop", false);				
			}

			if (Boss_Ani != null) {
				Boss_Ani.SetBool("Boss_MoveRun", false);				
			}

			if (Entire_Enemy_Move != null) {			
				// The first call runs at once (delay 0), then repeats every StageBoss_DriTime
				// seconds.
				Entire_Enemy_Move.InvokeRepeating("Direction_Time",0f,Entire_Enemy_Move.StageBoss_DriTime);
			}
			
			if (Entire_Enemy_Move != null) {			
				Entire_Enemy_Move.SkillTableStop_Speed = 1f;
			}

		} 
		
	
	}
	//--------------------------------------------------------

}
