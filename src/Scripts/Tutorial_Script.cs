/*
 * Drives a scripted tutorial as a step counter polled every frame. Each step waits until the
 * player's Path_Backward object is named after the tile holding the current marker: first 9, then
 * 3, 0, 6 and 0. It then plays the marker's destroy animation, replaces the player's bubble
 * through Talk_Box_Script and moves the marker on. Attacking stays off until the third target. At
 * the fourth target, movement and attacks stop while a coroutine fires three boss attacks.
 * Reaching the last target reports a victory to the PlayManager.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Tutorial_Script : MonoBehaviour
{
	/// <summary>
	/// Step counter: 0 while the opening coroutine waits, and 1 to 4 and 6 are polled by Update. It
	/// stays at 5 while the boss attack coroutine runs, so no step is checked, and 7 matches
	/// nothing, which ends the tutorial.
	/// </summary>
	private int Tutorial_Number;
	public GameObject Player_Obj;
	public GameObject Player_AttackTable;
	public GameObject Boss_Attack_Prefab;
	public GameObject Point_Prefab;
	private GameObject Point_Instantiate;

	public WayPoint_Top_Script WayPoint_Top_Script;
	public Talk_Box_Script Talk_Box_Script;
	private Text Player_Text;

	void Start ()
	{
		// Attack input stays off for the first three moves; Tutorial_Move_4 turns it on.
		Player_AttackTable.GetComponent<Player_AttackTable_Script> ().enabled = false;
		Tutorial_Number = 0;
		Tutorial_Move_1 ();
	}

	void Update()
	{
		// Each step method increments the counter when its condition holds, so each step's body
		// runs once.
		if (Tutorial_Number == 1)
			Tutorial_Move_2 ();
		else if (Tutorial_Number == 2)
			Tutorial_Move_3 ();
		else if (Tutorial_Number == 3)
			Tutorial_Move_4 ();
		else if (Tutorial_Number == 4)
			Tutorial_Move_5 ();
		else if (Tutorial_Number == 6)
			Tutorial_Move_6 ();
	}

	// Tutorial 시작 코루틴
	void Tutorial_Move_1 ()
	{
		StartCoroutine (IEnum_TutorialStart ());
	}

	IEnumerator IEnum_TutorialStart ()
	{
		yield return new WaitForSeconds (3f);
		Talk_Box_Script.TutorialTalk_Method ();
		// This is called right away so the new bubble gets its quadrant sprite and offset
		// immediately.
		Talk_Box_Script.Talk_Box_Position ();
		Player_Text = Talk_Box_Script.Instantiate_PlayerTalk.transform.FindChild ("TalkText").gameObject.GetComponent<Text> ();
		Player_Text.font = Json_Translation_Script.Return_Font ("Fonth");
		Player_Text.text = Json_Translation_Script.Translation_Play_TalkBox (0);
		// The first marker goes on tile 9, which Tutorial_Move_2 watches for.
		Point_Instantiate = Instantiate (Point_Prefab, WayPoint_Top_Script.Move_Tile_Num [9].transform.position, Quaternion.identity) as GameObject;
		Tutorial_Number += 1;
	}

	// Point를 잠시 지운뒤 다음 지점에 생성해주는 코루틴
	IEnumerator IEnum_PotinMake (int Temp_x)
	{
		// The first half second lets the marker's destroy animation play before removal. The
		// second wait leaves a gap, so the new marker on tile Temp_x appears one second after the
		// call.
		yield return new WaitForSeconds (0.5f);
		Destroy (Point_Instantiate);
		yield return new WaitForSeconds (0.5f);
		Point_Instantiate = Instantiate (Point_Prefab, WayPoint_Top_Script.Move_Tile_Num [Temp_x].transform.position, Quaternion.identity) as GameObject;
	}

	// Player모두가 1번 움직인 후 다음 point 생성
	void Tutorial_Move_2 ()
	{
		// The path name suffix equals the marker's tile index, so this fires when the player
		// reaches tile 9. The old bubble is destroyed before the new one is made, so only one
		// bubble follows the player.
		if (Player_Obj.GetComponent<Entire_Player_Move> ().Path_Backward.name == "Our_ObjPath_9") {
			Point_Instantiate.transform.GetChild (0).GetComponent<Animator> ().SetBool ("Tutorial_Point_Destory", true);
			if (Talk_Box_Script.Instantiate_PlayerTalk != null)
				Destroy (Talk_Box_Script.Instantiate_PlayerTalk);
			Talk_Box_Script.TutorialTalk_Method ();
			Talk_Box_Script.Talk_Box_Position ();
			Player_Text = Talk_Box_Script.Instantiate_PlayerTalk.transform.FindChild ("TalkText").gameObject.GetComponent<Text> ();
			Player_Text.font = Json_Translation_Script.Return_Font ("Fonth");
			Player_Text.text = Json_Translation_Script.Translation_Play_TalkBox (0);

			StartCoroutine (IEnum_PotinMake (3));
			Tutorial_Number += 1;
		}
	}

	// Player모두가 2번 움직인 후 다음 point 생성
	void Tutorial_Move_3 ()
	{
		if (Player_Obj.GetComponent<Entire_Player_Move> ().Path_Backward.name == "Our_ObjPath_3") {
			Point_Instantiate.transform.GetChild (0).GetComponent<Animator> ().SetBool ("Tutorial_Point_Destory", true);
			if (Talk_Box_Script.Instantiate_PlayerTalk != null)
				Destroy (Talk_Box_Script.Instantiate_PlayerTalk);
			Talk_Box_Script.TutorialTalk_Method ();
			Talk_Box_Script.Talk_Box_Position ();
			Player_Text = Talk_Box_Script.Instantiate_PlayerTalk.transform.FindChild ("TalkText").gameObject.GetComponent<Text> ();
			Player_Text.font = Json_Translation_Script.Return_Font ("Fonth");
			Player_Text.text = Json_Translation_Script.Translation_Play_TalkBox (0);

			StartCoroutine (IEnum_PotinMake (0));
			Tutorial_Number += 1;
		}
	}

	// Player모두가 3번 움직인 후 다음 point 생성
	void Tutorial_Move_4 ()
	{
		if (Player_Obj.GetComponent<Entire_Player_Move> ().Path_Backward.name == "Our_ObjPath_0") {
			Point_Instantiate.transform.GetChild (0).GetComponent<Animator> ().SetBool ("Tutorial_Point_Destory", true);
			if (Talk_Box_Script.Instantiate_PlayerTalk != null)
				Destroy (Talk_Box_Script.Instantiate_PlayerTalk);
			Talk_Box_Script.TutorialTalk_Method ();
			Talk_Box_Script.Talk_Box_Position ();
			Player_Text = Talk_Box_Script.Instantiate_PlayerTalk.transform.FindChild ("TalkText").gameObject.GetComponent<Text> ();
			Player_Text.font = Json_Translation_Script.Return_Font ("Fonth");
			Player_Text.text = Json_Translation_Script.Translation_Play_TalkBox (1);
			// Attacks stay available from here until Tutorial_Move_5 disables them.
			Player_AttackTable.GetComponent<Player_AttackTable_Script> ().enabled = true;

			StartCoroutine (IEnum_PotinMake (6));
			Tutorial_Number += 1;
		}
	}

	// Player모두가 4번 움직인 후 다음 point 생성
	void Tutorial_Move_5 ()
	{
		if (Player_Obj.GetComponent<Entire_Player_Move> ().Path_Backward.name == "Our_ObjPath_6") {
			Point_Instantiate.transform.GetChild (0).GetComponent<Animator> ().SetBool ("Tutorial_Point_Destory", true);
			// The marker is destroyed now rather than through IEnum_PotinMake, so no marker shows
			// during the boss attacks.
			Destroy (Point_Instantiate);
			if (Talk_Box_Script.Instantiate_PlayerTalk != null)
				Destroy (Talk_Box_Script.Instantiate_PlayerTalk);
			Talk_Box_Script.TutorialTalk_Method ();
			Talk_Box_Script.Talk_Box_Position ();
			Player_Text = Talk_Box_Script.Instantiate_PlayerTalk.transform.FindChild ("TalkText").gameObject.GetComponent<Text> ();
			Player_Text.font = Json_Translation_Script.Return_Font ("Fonth");
			Player_Text.text = Json_Translation_Script.Translation_Play_TalkBox (2);

			// Zeroing this input, stopping the player and disabling Entire_Player_Move freeze the
			// player while the attacks play out.
			Entire_Player_Move.Tocuh_KeyIn = 0f;
			Player_Obj.GetComponent<Entire_Player_Move> ().Tutorial_PlayerStop ();
			Player_Obj.GetComponent<Entire_Player_Move> ().enabled = false;
			Player_AttackTable.GetComponent<Player_AttackTable_Script> ().enabled = false;
			StartCoroutine (IEnum_TutorialAttack ());

			// The counter becomes 5, which Update ignores; IEnum_TutorialAttack sets it to 6 when
			// done.
			Tutorial_Number += 1;
		}
	}


	// 대화후 boss 순차 공격 코루틴
	IEnumerator IEnum_TutorialAttack ()
	{
		// Three attacks spawn at the same point, rotated -90 degrees about z, at 2, 3 and 4
		// seconds; two talk lines follow at 6 and 9 seconds.
		yield return new WaitForSeconds (2f);
		Instantiate (Boss_Attack_Prefab, new Vector3 (7f, -1.25f, 0f), Quaternion.Euler (0, 0, -90f));
		yield return new WaitForSeconds (1f);
		Instantiate (Boss_Attack_Prefab, new Vector3 (7f, -1.25f, 0f), Quaternion.Euler (0, 0, -90f));
		yield return new WaitForSeconds (1f);
		Instantiate (Boss_Attack_Prefab, new Vector3 (7f, -1.25f, 0f), Quaternion.Euler (0, 0, -90f));
		yield return new WaitForSeconds (2f);
		if (Talk_Box_Script.Instantiate_PlayerTalk != null)
			Destroy (Talk_Box_Script.Instantiate_PlayerTalk);
		Talk_Box_Script.TutorialTalk_Method ();
		Talk_Box_Script.Talk_Box_Position ();
		Player_Text = Talk_Box_Script.Instantiate_PlayerTalk.transform.FindChild ("TalkText").gameObject.GetComponent<Text> ();
		Player_Text.font = Json_Translation_Script.Return_Font ("Fonth");
		Player_Text.text = Json_Translation_Script.Translation_Play_TalkBox (3);
		yield return new WaitForSeconds (3f);
		if (Talk_Box_Script.Instantiate_PlayerTalk != null)
			Destroy (Talk_Box_Script.Instantiate_PlayerTalk);
		Talk_Box_Script.TutorialTalk_Method ();
		Talk_Box_Script.Talk_Box_Position ();
		Player_Text = Talk_Box_Script.Instantiate_PlayerTalk.transform.FindChild ("TalkText").gameObject.GetComponent<Text> ();
		Player_Text.font = Json_Translation_Script.Return_Font ("Fonth");
		Player_Text.text = Json_Translation_Script.Translation_Play_TalkBox (4);
		// Movement returns, but the attack table stays disabled, so the last leg is movement only.
		Player_Obj.GetComponent<Entire_Player_Move> ().enabled = true;

		StartCoroutine (IEnum_PotinMake (0));
		Tutorial_Number += 1;
	}

	// Player모두가 5번 움직인 후 pint Destroy
	void Tutorial_Move_6 ()
	{
		if (Player_Obj.GetComponent<Entire_Player_Move> ().Path_Backward.name == "Our_ObjPath_0") {
			Point_Instantiate.transform.GetChild (0).GetComponent<Animator> ().SetBool ("Tutorial_Point_Destory", true);
			Destroy (Point_Instantiate);

			// PlayManager is found by object name, and Game_Victory is set first so the flag is in
			// place when Game_Finish_Method runs.
			PlayManager Maintempstr = GameObject.Find ("PlayManager").GetComponent<PlayManager> ();
			Maintempstr.Game_Victory = true;
			Maintempstr.Game_Finish_Method ();
			Tutorial_Number += 1;
		}
	}
}
