/*
 * Turns this object about the Z axis toward Target_Pos each frame in Trace mode only: Start
 * subscribes Trace_Method to Look_Apply just for Trace, so Update calls nothing otherwise.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Entire_AutoLook : MonoBehaviour {
	public _Look Enum_Look;
	public _Unit Enum_Unit;

	public delegate void LookEvent();
	public event LookEvent Look_Apply;
	public Transform Target_Pos;
	private Vector3 Target_Direction;

	void Start() {
		Look_Apply = null;
		if (Enum_Look == _Look.Trace) {
			Look_Apply += new LookEvent (Trace_Method);
		}
		else if (Enum_Look == _Look.Fixed) {
		}
	}
	void Update() {
		if(Look_Apply != null) {
			Look_Apply ();
		}
	}
	void Trace_Method() {
		if (Enum_Unit == _Unit.Player) {
			Target_Direction = (Target_Pos.position - transform.position).normalized;
			// Vector3.Angle is unsigned, 0 to 180, so a target on the right becomes 360 minus it;
			// a target straight right gives 90, then 270, turning the up axis rightward.
			float z = Vector3.Angle (Vector3.up, Target_Direction);
			if (Target_Pos.position.x > transform.position.x) {
				z = 360 - z;
			}
			Quaternion Rotation = Quaternion.identity;
			Rotation.eulerAngles = new Vector3 (0, 0, z);
			transform.rotation = Quaternion.Slerp (transform.rotation, Rotation, Time.deltaTime * 7f);
		}
		else if (Enum_Unit == _Unit.Boss || Enum_Unit == _Unit.Monster) {
			if (Target_Pos != null) {
				Target_Direction = (Target_Pos.position - transform.position).normalized;
				// Boss and Monster aim their down axis instead, so the side test is mirrored, and
				// they turn more slowly.
				float z = Vector3.Angle (Vector3.down, Target_Direction);
				if (Target_Pos.position.x < transform.position.x) {
					z = 360 - z;
				}
				Quaternion Rotation = Quaternion.identity;
				Rotation.eulerAngles = new Vector3 (0, 0, z);
				transform.rotation = Quaternion.Slerp (transform.rotation, Rotation, Time.deltaTime * 2f);
			}
		}
	}
}
