/*
 * Moves an enemy back and forth along a chain of scene waypoints named by prefix and index.
 * Init_WayPoint places it on a stage's start waypoint and takes the indexes one above and one
 * below as its two targets, while Free_WayPoint instead picks two random waypoints in a stage's
 * range. A repeating Direction_Time call chooses whether to head toward Path_Advance, toward
 * Path_Backward or to stand, and picks a new speed. Update then steps toward the chosen waypoint
 * every frame, recomputing the direction from the current position.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Entire_Enemy_Move : MonoBehaviour {
	public GameObject Path_Advance;
	public GameObject Path_Backward;
	private Vector3 RightMove_Vector3;
	private Vector3 LeftMove_Vector3;
	public float StageBoss_Speed;
	public float StageBoss_DriTime;
	public float Boss_MaxSpeed;
	[HideInInspector]
	public int Direction_Random;
	[HideInInspector]
	public float Random_Speed;
	[HideInInspector]
	public float SkillTableStop_Speed;
	[HideInInspector]
	public float TrapMove_Speed;
	private Transform Transform_This_Obj;
	public _Stage Enum_Stage;
	public _Unit Enum_Unit;
	public Animator Boss_Ani;
	[HideInInspector]
	public bool InvokeMove = true;

	void Start() {
		// Direction_Random starts at 0, so the object stays still until the first call 1.3 seconds
		// in; with InvokeMove false it never gets a direction here.
		if (InvokeMove) {
			InvokeRepeating ("Direction_Time", 1.3f, StageBoss_DriTime);
		}
		// Both speed multipliers start at 1, leaving the random speed unchanged until something
		// else sets them.
		TrapMove_Speed = 1f;
		SkillTableStop_Speed = 1f;
		Transform_This_Obj = this.gameObject.GetComponent<Transform> ();
	}
	void Update() {
		Path_Advance_Cacul ();
		Path_Backward_Cacul ();

		// A value of -1 heads toward Path_Advance and 1 toward Path_Backward; 0 falls through both
		// tests and the object holds still.
		if (Direction_Random == (-1)) {
			Transform_This_Obj.Translate (RightMove_Vector3 * Random_Speed * TrapMove_Speed * SkillTableStop_Speed * Time.deltaTime);
		}
		else if (Direction_Random == (1)) {
			Transform_This_Obj.Translate (LeftMove_Vector3 * Random_Speed * TrapMove_Speed * SkillTableStop_Speed * Time.deltaTime);
		}
	}
	/// <summary>
	/// Stage_1, for example, moves the object onto Ene_ObjPath_16 and targets 17 and 15; stages
	/// with no branch here keep their position and targets but still get their SphereCollider
	/// enabled.
	/// </summary>
	public void Init_WayPoint() {
		if (Enum_Stage == _Stage.Stage_1) {
			Postion_Keyin_Method ("Ene", 16);
		}
		else if (Enum_Stage == _Stage.Stage_2) {
			Postion_Keyin_Method ("Ene", 11);
		}
		else if (Enum_Stage == _Stage.Stage_3) {
			Postion_Keyin_Method ("Ene", 13);
		}
		else if (Enum_Stage == _Stage.Stage_4) {
			Postion_Keyin_Method ("Ene", 13);
		}
		else if (Enum_Stage == _Stage.Stage_5) {
			Postion_Keyin_Method ("Ene", 12);
		}
		else if (Enum_Stage == _Stage.Stage_6) {
			Postion_Keyin_Method ("Our", 14);
		}
		else if (Enum_Stage == _Stage.Stage_7) {
			Postion_Keyin_Method ("Ene", 15);
		}
		else if (Enum_Stage == _Stage.Stage_8) {
			Postion_Keyin_Method ("Ene", 11);
		}
		else if (Enum_Stage == _Stage.Stage_9) {
			Postion_Keyin_Method ("Ene", 24);
		}
		else if (Enum_Stage == _Stage.Stage_10) {
			Postion_Keyin_Method ("Ene", 17);
		}
		else if (Enum_Stage == _Stage.Stage_11) {
			Postion_Keyin_Method ("Ene", 15);
		}
		else if (Enum_Stage == _Stage.Stage_12) {
			Postion_Keyin_Method ("Ene", 13);
		}
		else if (Enum_Stage == _Stage.Stage_13) {
			Postion_Keyin_Method ("Ene", 13);
		}
		else if (Enum_Stage == _Stage.Stage_14) {
			Postion_Keyin_Method ("Ene", 14);
		}
		else if (Enum_Stage == _Stage.Stage_15) {
			Postion_Keyin_Method ("Ene", 13);
		}
		else if (Enum_Stage == _Stage.Stage_16) {
			Postion_Keyin_Method ("Ene", 17);
		}
		else if (Enum_Stage == _Stage.Stage_17) {
			Postion_Keyin_Method ("Ene", 24);
		}
		else if (Enum_Stage == _Stage.Stage_18) {
			Postion_Keyin_Method ("Ene", 25);
		}
		else if (Enum_Stage == _Stage.Stage_19) {
			Postion_Keyin_Method ("Ene", 11);
		}
		else if (Enum_Stage == _Stage.Stage_20) {
			Postion_Keyin_Method ("Ene", 11);
		}
		else if (Enum_Stage == _Stage.Stage_21) {
			Postion_Keyin_Method ("Ene", 12);
		}
		else if (Enum_Stage == _Stage.Stage_22) {
			Postion_Keyin_Method ("Ene", 19);
		}
		else if (Enum_Stage == _Stage.Stage_23) {
			Postion_Keyin_Method ("Ene", 20);
		}
		else if (Enum_Stage == _Stage.Stage_24) {
			Postion_Keyin_Method ("Ene", 17);
		}
		else if (Enum_Stage == _Stage.Stage_25) {
			Postion_Keyin_Method ("Ene", 18);
		}
		else if (Enum_Stage == _Stage.Stage_26) {
			Postion_Keyin_Method ("Ene", 18);
		}
		else if (Enum_Stage == _Stage.Stage_27) {
			Postion_Keyin_Method ("Ene", 23);
		}
		else if (Enum_Stage == _Stage.Stage_28) {
			Postion_Keyin_Method ("Ene", 17);
		}
		else if (Enum_Stage == _Stage.Stage_29) {
			Postion_Keyin_Method ("Ene", 14);
		}
		else if (Enum_Stage == _Stage.Stage_30) {
			Postion_Keyin_Method ("Our", 13);
		}
		else if (Enum_Stage == _Stage.Stage_31) {
			Postion_Keyin_Method ("Ene", 15);
		}
		else if (Enum_Stage == _Stage.Stage_32) {
			Postion_Keyin_Method ("Ene", 14);
		}
		else if (Enum_Stage == _Stage.Stage_33) {
			Postion_Keyin_Method ("Ene", 14);
		}
		else if (Enum_Stage == _Stage.Stage_34) {
			Postion_Keyin_Method ("Ene", 17);
		}
		else if (Enum_Stage == _Stage.Stage_35) {
			Postion_Keyin_Method ("Ene", 18);
		}
		else if (Enum_Stage == _Stage.Stage_36) {
			Postion_Keyin_Method ("Ene", 14);
		}
		else if (Enum_Stage == _Stage.Stage_37) {
			Postion_Keyin_Method ("Our", 1);
		}
		else if (Enum_Stage == _Stage.Stage_38) {
			Postion_Keyin_Method ("Our", 26);
		}
		else if (Enum_Stage == _Stage.Stage_39) {
			Postion_Keyin_Method ("Our", 30);
		}
		this.gameObject.GetComponent<SphereCollider> ().enabled = true;
	}
	/// <summary>
	/// A neighbour name absent from the scene leaves that target null, which the Path_*_Cacul
	/// methods turn into a zero direction, so the object cannot move that way.
	/// </summary>
	private void Postion_Keyin_Method(string Temp_String, int Temp_Int) {
		Transform_This_Obj.position = GameObject.Find (Temp_String + "_ObjPath_" + Temp_Int.ToString()).transform.position;
		Path_Advance = GameObject.Find (Temp_String + "_ObjPath_" + (Temp_Int + 1).ToString());
		Path_Backward = GameObject.Find (Temp_String + "_ObjPath_" + (Temp_Int - 1).ToString());
	}
	/// <summary>
	/// Only the listed stages reassign targets; the others keep their current pair. Stage_21 draws
	/// from the Our_ prefix, the rest from Ene_.
	/// </summary>
	public void Free_WayPoint() {
		if (Enum_Stage == _Stage.Stage_1) {
			Serch_Waypoint_Base (12, 20);
		}
		else if (Enum_Stage == _Stage.Stage_2) {
			Serch_Waypoint_Base(8, 15);
		}
		else if (Enum_Stage == _Stage.Stage_3) {
			Serch_Waypoint_Base (9, 17);
		}
		else if (Enum_Stage == _Stage.Stage_4) {
			Serch_Waypoint_Base (9, 20);
		}
		else if (Enum_Stage == _Stage.Stage_9) {
			Serch_Waypoint_Base (0, 35);
		}
		else if (Enum_Stage == _Stage.Stage_12) {
			Serch_Waypoint_Base (9, 17);
		}
		else if (Enum_Stage == _Stage.Stage_15) {
			Serch_Waypoint_Base (9, 19);
		}
		else if (Enum_Stage == _Stage.Stage_21) {
			Serch_Waypoint_PlayerZone (0, 7);
		}
		else if (Enum_Stage == _Stage.Stage_25) {
			Serch_Waypoint_Base (12, 19);
		}
		else if (Enum_Stage == _Stage.Stage_26) {
			Serch_Waypoint_Base (15, 21);
		}
		else if (Enum_Stage == _Stage.Stage_27) {
			Serch_Waypoint_Base (16, 23);
		}
	}
	void Direction_Time() {
		// Random.Range with ints excludes the upper bound, so this yields -1, 0 or 1, roughly a
		// third each.
		Direction_Random = Random.Range (-1,2);

		if(Direction_Random == 0) {
			if(Boss_Ani != null) {
				Boss_Ani.SetBool ("Boss_MoveRun", false);
				Boss_Ani.SetBool ("Boss_MoveStop", true);
			}
		}
		else if(Direction_Random != 0) {
			if(Boss_Ani != null) {
				Boss_Ani.SetBool ("Boss_MoveStop", false);
				Boss_Ani.SetBool ("Boss_MoveRun", true);
			}
		}
		
		// The float Range includes both ends; with StageBoss_Speed 2 and Boss_MaxSpeed 1.5 the
		// speed lands between 1.8 and 3.0.
		Random_Speed = StageBoss_Speed * Random.Range (0.9f, Boss_MaxSpeed);
	}
	private void Serch_Waypoint_Base(int Temp_a, int Temp_b) {
		string Base = "Ene_ObjPath_";
		// The upper bound is exclusive, so (12, 20) draws indexes 12 through 19.
		int First_Int = Random.Range (Temp_a, Temp_b);
		int Second_Int = Random.Range (Temp_a, Temp_b);
		int Current_Int_a = 0;
		int Current_Int_b = 0;

		if (Path_Advance != null && Path_Backward != null) {
			// Both prefixes are 12 characters long, so Substring(12) leaves just the index, for
			// example 17 from Ene_ObjPath_17.
			Current_Int_a = System.Convert.ToInt32 (Path_Advance.name.Substring (12));
			Current_Int_b = System.Convert.ToInt32 (Path_Backward.name.Substring (12));
		}
		// Redraws until the two targets differ and neither repeats the index it replaces on the
		// same side. When either target was null, both current indexes stay 0, so index 0 cannot
		// be drawn on either side, which narrows the ranges that start at 0.
		while (First_Int == Second_Int || First_Int == Current_Int_a || Second_Int == Current_Int_b) {
			First_Int = Random.Range (Temp_a, Temp_b);
			Second_Int = Random.Range (Temp_a, Temp_b);
		}
		Path_Advance = GameObject.Find (Base + First_Int.ToString());
		Path_Backward = GameObject.Find (Base + Second_Int.ToString());
	}
	private void Serch_Waypoint_PlayerZone(int Temp_a, int Temp_b) {
		string PlayerBase = "Our_ObjPath_";
		int First_Int = Random.Range (Temp_a, Temp_b);
		int Second_Int = Random.Range (Temp_a, Temp_b);
		int Current_Int_a = 0;
		int Current_Int_b = 0;
		
		if (Path_Advance != null && Path_Backward != null) {
			Current_Int_a = System.Convert.ToInt32 (Path_Advance.name.Substring (12));
			Current_Int_b = System.Convert.ToInt32 (Path_Backward.name.Substring (12));
		}
		// Same rules with the Our_ prefix; with the range 0 to 6 and no current pair, each side
		// draws from 1 to 6.
		while (First_Int == Second_Int || First_Int == Current_Int_a || Second_Int == Current_Int_b) {
			First_Int = Random.Range (Temp_a, Temp_b);
			Second_Int = Random.Range (Temp_a, Temp_b);
		}
		Path_Advance = GameObject.Find (PlayerBase + First_Int.ToString());
		Path_Backward = GameObject.Find (PlayerBase + Second_Int.ToString());
	}
	public void Path_Advance_Cacul() {
		if (Path_Advance != null) {
			Transform Current_Pos = this.transform;
			Transform Target_Pos = Path_Advance.transform;
			// Recomputed every frame from the current position, so the step keeps aiming at the
			// waypoint as the object moves; normalizing makes the travel speed independent of
			// distance.
			RightMove_Vector3 = (Target_Pos.position - Current_Pos.position).normalized;
		}
		else if (Path_Advance == null) {
			// A missing target yields zero, so Update's step toward it does nothing.
			RightMove_Vector3 = Vector3.zero;
		}
	}
	public void Path_Backward_Cacul() {
		if (Path_Backward != null) {
			Transform Current_Pos = this.transform;
			Transform Target_Pos = Path_Backward.transform;
			LeftMove_Vector3 = (Target_Pos.position - Current_Pos.position).normalized;
		}
		else if (Path_Backward == null) {
			LeftMove_Vector3 = Vector3.zero;
		}
	}
}
