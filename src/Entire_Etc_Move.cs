/*
 * Shuttles an object between two waypoints, flipping direction on a repeating timer, and drags any
 * Player inside its trigger along with it. Its trigger also links it into a WayPoint_Serve_Script:
 * touching the object named Advance_Path2 or Backward_Path2 sets it as that script's Path_Advance
 * or Path_Backward on the object found by Advance_Path or Backward_Path. Leaving that object
 * clears the link.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Entire_Etc_Move : MonoBehaviour {
	public GameObject Path_Advance;
	public GameObject Path_Backward;
	private GameObject Tagged_Obj;
	private Vector3 RightMove_Vector3;
	private Vector3 LeftMove_Vector3;

	public float StageBoss_Speed;
	public float StageBoss_DriTime;
	public int Direction_Random;

	public string Advance_Path;
	public string Advance_Path2;
	public GameObject Advance_Obj;
	public string Backward_Path;
	public string Backward_Path2;
	public GameObject Backward_Obj;
	
	private Transform Transform_This_Obj;
	
	public _Stage Enum_Stage;
	public _Unit Enum_Unit;

	void Start() {
		InvokeRepeating ("Direction_Time", 1.3f, StageBoss_DriTime);
		Transform_This_Obj = this.gameObject.GetComponent<Transform> ();
	}
	void Update() {
		Path_Advance_Cacul ();
		Path_Backward_Cacul ();
		
		if (Direction_Random == (-1)) {
			// Unlike the enemy mover, speed is fixed at StageBoss_Speed with no random factor.
			Transform_This_Obj.Translate (RightMove_Vector3 * StageBoss_Speed * Time.deltaTime);
		}
		else if (Direction_Random == (1)) {
			Transform_This_Obj.Translate (LeftMove_Vector3 * StageBoss_Speed * Time.deltaTime);
		}
	}
	void Direction_Time() {
		// Never picks 0, so the object never stops; starting from 0, the first flip gives 1,
		// heading toward Path_Backward first.
		if (Direction_Random == (-1) || Direction_Random == (0)) {
			Direction_Random = 1;
		}
		else if (Direction_Random == (1) || Direction_Random == (0)) {
			Direction_Random = -1;
		}
	}
	public void Path_Advance_Cacul() {
		if (Path_Advance != null) {
			Transform Current_Pos = this.transform;
			Transform Target_Pos = Path_Advance.transform;
			RightMove_Vector3 = (Target_Pos.position - Current_Pos.position).normalized;
		}
		else if (Path_Advance == null) {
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
	/// <summary>
	/// Runs every physics step while overlapping, snapping the player to this object's position so
	/// it rides along.
	/// </summary>
	void OnTriggerStay(Collider other) {
		if (other.gameObject.CompareTag ("Player")) {
			Tagged_Obj = other.gameObject;
			Tagged_Obj.transform.position = this.gameObject.transform.position;
		}
	}
	void OnTriggerEnter(Collider other) {
		// The null check latches the link so repeated enters don't search again; exit only clears
		// a link this object made.
		if (other.gameObject.name.Equals(Advance_Path2) && Advance_Obj == null) {
			Advance_Obj = GameObject.Find (Advance_Path);
			Advance_Obj.GetComponent<WayPoint_Serve_Script> ().Path_Advance = this.gameObject;
		}
		if (other.gameObject.name.Equals(Backward_Path2) && Backward_Obj == null) {
			Backward_Obj = GameObject.Find (Backward_Path);
			Backward_Obj.GetComponent<WayPoint_Serve_Script> ().Path_Backward = this.gameObject;
		}
	}
	void OnTriggerExit(Collider other) {
		if (other.gameObject.name.Equals(Advance_Path2) && Advance_Obj != null) {
			// Clearing the field as well lets the next enter find and link again.
			Advance_Obj.GetComponent<WayPoint_Serve_Script> ().Path_Advance = null;
			Advance_Obj = null;
		}
		if (other.gameObject.name.Equals(Backward_Path2) && Backward_Obj != null) {
			Backward_Obj.GetComponent<WayPoint_Serve_Script> ().Path_Backward = null;
			Backward_Obj = null;
		}
	}
}
