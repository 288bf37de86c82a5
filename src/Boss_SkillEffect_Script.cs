/*
 * Keeps a spawned effect pinned to Target_Trans every frame, offset by Move_Vector3 turned by the
 * target's local rotation, and destroys it after Sustainment_Time seconds.
 */
using UnityEngine;
using System.Collections;

public class Boss_SkillEffect_Script : MonoBehaviour {

	public Vector3 Move_Vector3;
	[HideInInspector]
	public Transform Target_Trans;
	[HideInInspector]
	public float Sustainment_Time;
	Transform Transform_This_Obj;

	// Use this for initialization
	void Start () {
		// Zero means no timed destruction; spawners set this right after Instantiate, which still
		// comes before Start runs.
		if (Sustainment_Time != 0) {
			StartCoroutine (SustainmentTime (Sustainment_Time));
		}
		Transform_This_Obj = this.gameObject.GetComponent<Transform> ();
	}
	
	// Update is called once per frame
	void Update () {
		Transform_This_Obj.position = Target_Trans.position + Target_Trans.localRotation*Move_Vector3;
		Transform_This_Obj.rotation = Target_Trans.rotation;
	}

	IEnumerator SustainmentTime(float Temp_Float){
		yield return new WaitForSeconds (Temp_Float);
		Destroy (this.gameObject);
	}
}
