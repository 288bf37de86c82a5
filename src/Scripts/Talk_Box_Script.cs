/*
 * Spawns speech bubbles for a player object and a boss object on a canvas and keeps them beside
 * their owners. Outside the tutorial stage, Start schedules repeating timers that create bubbles
 * with random stage lines and re-pick each bubble's offset and sprite by its owner's quadrant. The
 * tutorial instead creates empty bubbles through TutorialTalk_Method and fills in the text itself.
 * Every frame, Update moves the newest bubble of each owner to its owner's screen point plus that
 * offset.
 */
using UnityEngine;
using UnityEngine.UI;

public class Talk_Box_Script : MonoBehaviour
{
	public _Stage Enum_Stage;
	private Text Player_Text;
	private string Player_String;
	private Text Boss_Text;
	private string Boss_String;

	private GameObject Canvas_Parent_Obj;
	public GameObject Player_Obj;
	public GameObject Boss_Obj;

	[HideInInspector]
	public GameObject Instantiate_PlayerTalk;
	[HideInInspector]
	public GameObject Instantiate_BossTalk;
	private Transform Transform_PlayerTalk;
	private Transform Transform_Player_Obj;
	private Transform Transform_BossTalk;
	private Transform Transform_Boss_Obj;

	public GameObject Talk_Prefab;
	private Vector3 Player_TalkVector3;
	private Vector3 Boss_TalkVector3;
	public Sprite[] TalkBox_Sprite = new Sprite[4];

	void Start()
	{
		// Bubbles are parented here, so an object named Canvas_Parent must exist in the scene.
		Canvas_Parent_Obj = GameObject.Find ("Canvas_Parent");

		// The stage is read from the PlayManager on this same object, not from the Enum_Stage
		// field, to decide whether timed talk starts.
		if (gameObject.GetComponent<PlayManager> ().Enum_Stage != _Stage.Tutorial)
			Invoke_Talk_Method ();
	}

	void Update()
	{
		// The world point plus offset is converted to viewport and then to screen coordinates. A
		// destroyed bubble compares equal to null in Unity, so following stops once the bubble is
		// gone.
		if (Instantiate_PlayerTalk != null)
			Transform_PlayerTalk.position = Camera.main.ViewportToScreenPoint(Camera.main.WorldToViewportPoint(Transform_Player_Obj.position + Player_TalkVector3));

		if (Instantiate_BossTalk != null)
			Transform_BossTalk.position = Camera.main.ViewportToScreenPoint(Camera.main.WorldToViewportPoint(Transform_Boss_Obj.position + Boss_TalkVector3));
	}

	// Play진행 시 Talk 함수 반복 invoke
	public void Invoke_Talk_Method ()
	{
		// Player bubbles appear at 5 seconds and then every 15, boss bubbles at 3 and then every
		// 9, and the quadrant check runs every 0.5 seconds from 3 seconds.
		InvokeRepeating ("PlayerTalk_Method", 5f, 15f);
		InvokeRepeating ("BossTalk_Method", 3f, 9f);
		InvokeRepeating ("Talk_Box_Position", 3f, 0.5f);
	}

	// 위치 변경시 대화 상자 방향 변동
	public void Talk_Box_Position ()
	{
		// The quadrant of the owner's position picks an offset pointing away from the origin and
		// sprite 0 to 3 for upper right, upper left, lower left and lower right; a zero coordinate
		// counts as positive. Example: a player at (-2, 1) gets offset (-1.4, 0.7) and sprite 1.
		// The offset is stored even when there is no bubble, so a later bubble uses it.
		if (Player_Obj.transform.position.y >= 0 && Player_Obj.transform.position.x >= 0) {
			Player_TalkVector3 = new Vector3 (1.4f, 0.7f, 0);
			if (Instantiate_PlayerTalk != null)
				Instantiate_PlayerTalk.GetComponent<Image> ().sprite = TalkBox_Sprite [0];
			
		} else if (Player_Obj.transform.position.y >= 0 && Player_Obj.transform.position.x < 0) {
			Player_TalkVector3 = new Vector3 (-1.4f, 0.7f, 0);
			if (Instantiate_PlayerTalk != null)
				Instantiate_PlayerTalk.GetComponent<Image> ().sprite = TalkBox_Sprite [1];
			
		} else if (Player_Obj.transform.position.y < 0 && Player_Obj.transform.position.x < 0) {
			Player_TalkVector3 = new Vector3 (-1.4f, -0.7f, 0);
			if (Instantiate_PlayerTalk != null)
				Instantiate_PlayerTalk.GetComponent<Image> ().sprite = TalkBox_Sprite [2];				
		} else if (Player_Obj.transform.position.y < 0 && Player_Obj.transform.position.x >= 0) {
			Player_TalkVector3 = new Vector3 (1.4f, -0.7f, 0);
			if (Instantiate_PlayerTalk != null)
				Instantiate_PlayerTalk.GetComponent<Image> ().sprite = TalkBox_Sprite [3];			
		}

		// Boss offsets are larger, 1.6 by 0.9, with the same quadrant-to-sprite mapping.
		if (Boss_Obj.transform.position.y >= 0 && Boss_Obj.transform.position.x >= 0) {
			Boss_TalkVector3 = new Vector3 (1.6f, 0.9f, 0);
			if (Instantiate_BossTalk != null)
				Instantiate_BossTalk.GetComponent<Image> ().sprite = TalkBox_Sprite [0];
			
		} else if (Boss_Obj.transform.position.y >= 0 && Boss_Obj.transform.position.x < 0) {
			Boss_TalkVector3 = new Vector3 (-1.6f, 0.9f, 0);
			if (Instantiate_BossTalk != null)
				Instantiate_BossTalk.GetComponent<Image> ().sprite = TalkBox_Sprite [1];
			
		} else if (Boss_Obj.transform.position.y < 0 && Boss_Obj.transform.position.x < 0) {
			Boss_TalkVector3 = new Vector3 (-1.6f, -0.9f, 0);
			if (Instantiate_BossTalk != null)
				Instantiate_BossTalk.GetComponent<Image> ().sprite = TalkBox_Sprite [2];				
		} else if (Boss_Obj.transform.position.y < 0 && Boss_Obj.transform.position.x >= 0) {
			Boss_TalkVector3 = new Vector3 (1.6f, -0.9f, 0);
			if (Instantiate_BossTalk != null)
				Instantiate_BossTalk.GetComponent<Image> ().sprite = TalkBox_Sprite [3];			
		}
	}

	// Player 대화 반복 메서드
	void PlayerTalk_Method ()
	{
		// The line index is (stage value - 1) * 10 + 5 + r, with r from 0 to 4. Player lines
		// therefore take slots 5 to 9 of each block of ten and boss lines slots 10 to 14; with a
		// stage value of 2 the player gets 15 to 19.
		int Temp_string = Random.Range (0, 5);
		int Temp_i = 5;
		Player_String = Json_Translation_Script.Translation_Play_TalkBox ((((int)Enum_Stage - 1) * 10) + Temp_i + Temp_string);

		// The field now points at the new bubble, so Update follows only the latest one. The -200
		// x spawn position is replaced by Update's first placement.
		Instantiate_PlayerTalk = Instantiate (Talk_Prefab, transform.position + new Vector3(-200f,0f,0f), Quaternion.Euler(0,0,0)) as GameObject;
		Transform_PlayerTalk = Instantiate_PlayerTalk.GetComponent<Transform> ();
		Transform_Player_Obj = Player_Obj.GetComponent<Transform> ();
		Instantiate_PlayerTalk.transform.SetParent (Canvas_Parent_Obj.transform);
		// SetParent keeps world scale by default, so the scale is reset to 1 under the canvas.
		Instantiate_PlayerTalk.transform.localScale = new Vector3 (1f, 1f, 1f);

		// Talk_Prefab needs a child named TalkText.
		Player_Text = Instantiate_PlayerTalk.transform.FindChild ("TalkText").gameObject.GetComponent<Text> ();
		Player_Text.font = Json_Translation_Script.Return_Font ("Fonth");
		Player_Text.text = Player_String;
	}

	// Computer 대화 반복 메서드
	void BossTalk_Method ()
	{
		int Temp_string = Random.Range (0, 5);
		int Temp_i = 10;
		Boss_String = Json_Translation_Script.Translation_Play_TalkBox ((((int)Enum_Stage - 1) * 10) + Temp_i + Temp_string);

		Instantiate_BossTalk = Instantiate (Talk_Prefab, transform.position + new Vector3(-200f,0f,0f), Quaternion.Euler(0, 0, 0)) as GameObject;
		Transform_BossTalk = Instantiate_BossTalk.GetComponent<Transform> ();
		Transform_Boss_Obj = Boss_Obj.GetComponent<Transform> ();
		Instantiate_BossTalk.transform.SetParent (Canvas_Parent_Obj.transform);
		Instantiate_BossTalk.transform.localScale = new Vector3 (1f, 1f, 1f);

		Boss_Text = Instantiate_BossTalk.transform.FindChild ("TalkText").gameObject.GetComponent<Text> ();
		Boss_Text.font = Json_Translation_Script.Return_Font ("Fonth");
		Boss_Text.text = Boss_String;
	}

	// Tutorial 위치함수
	public void TutorialTalk_Pos ()
	{
		// In the tutorial only the quadrant check repeats, and it starts at once because Start
		// skipped Invoke_Talk_Method.
		InvokeRepeating ("Talk_Box_Position", 0f, 0.5f);
	}

	// Tutorial 멘트 쓸 오브젝트 생성
	public void TutorialTalk_Method ()
	{
		// Creates an empty bubble tied to Player_Obj; tutorial callers set its text afterwards.
		Instantiate_PlayerTalk = Instantiate (Talk_Prefab, transform.position + new Vector3(-200f,0f,0f), Quaternion.Euler(0,0,0)) as GameObject;
		Transform_PlayerTalk = Instantiate_PlayerTalk.GetComponent<Transform> ();
		Transform_Player_Obj = Player_Obj.GetComponent<Transform> ();
		Instantiate_PlayerTalk.transform.SetParent (Canvas_Parent_Obj.transform);
		Instantiate_PlayerTalk.transform.localScale = new Vector3 (1f, 1f, 1f);
	}
}
