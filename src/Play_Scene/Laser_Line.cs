using UnityEngine;

public class Laser_Line : MonoBehaviour {

	public Transform Target_Tran;
	public LineRenderer LineRenderer;

	// Use this for initialization
	void Start () {
		gameObject.GetComponent<LineRenderer> ().sortingLayerName = "Enemy_Skill";
	}
	
	// Update is called once per frame
	void Update () {
		// Reset each frame so the line follows both ends as they move.
		LineRenderer.SetPosition(0, transform.position);
		LineRenderer.SetPosition(1, Target_Tran.position);
	}
}
