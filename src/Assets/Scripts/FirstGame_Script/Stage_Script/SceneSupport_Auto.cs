/*
 * Builds a boss stage at scene start from the stage number saved in PlayerPrefs. Start reads that
 * number, loads the matching background, boss prefab and boss portrait from Resources, and
 * instantiates the boss. It then cross-wires the boss with the player, path, canvas UI and the
 * reward, manager, item and dialogue components, switching each component on before filling its
 * fields. Last, it calls Stage_StructureCreation, which switches on the same stage value to spawn
 * extra objects from Etc_Prefab_Array and link them to the boss, player, path and canvas. The boss
 * has to be instantiated first, because most later steps reach into its child 0.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every inspector reference below is dereferenced in Start with no null check, so all of them must
/// be assigned in the scene. The order of steps in Start matters because later links read objects
/// that earlier steps create.
/// </summary>
public class SceneSupport_Auto : MonoBehaviour {

	public Door_Script Door_Script;
	/// <summary>
	/// Start overwrites this from the saved stage number, so a value set in the inspector does not
	/// survive. Stage_StructureCreation, the player, path, manager and dialogue all read it
	/// afterwards.
	/// </summary>
	public _Stage Enum_Stage;
	/// <summary>
	/// Raw stage index from PlayerPrefs. It is concatenated into Resources paths, passed to
	/// PlayReward and used to pick the dialogue anchor, while its enum form drives the switch.
	/// </summary>
	int Stage_Num;

	/// <summary>
	/// Receives the stage background. If the Resources path holds no sprite, Resources.Load returns
	/// null and the renderer is left with no sprite.
	/// </summary>
	public SpriteRenderer BackGroud;

	/// <summary>
	/// Start replaces this with the instantiated boss. Every lookup on it assumes the prefab layout
	/// in which child 0 carries the look, hp bar and movement components, and child 0's child 1
	/// carries Boss_SkillTable_Script.
	/// </summary>
	public GameObject Boss_Obj;
	/// <summary>
	/// Must already be in the scene; Start activates it. Its child 0 is what the boss looks at, and
	/// the same object is handed to skill tables and the tutorial as the player collider or attack
	/// table.
	/// </summary>
	public GameObject Player_Obj;
	/// <summary>
	/// Activated in Start. Its WayPoint_Top_Script is shared as Map_Tile with every skill table and
	/// is also passed to the tutorial.
	/// </summary>
	public GameObject Path_Obj;
	/// <summary>
	/// UI root whose children are reached only by index. Child 0 becomes the parent of every hp
	/// bar, and child 3 holds the boss bar images and texts, so reordering its children changes
	/// what these lookups return.
	/// </summary>
	public GameObject Canvas_Obj;
	public Image Boss_Picture;

	/// <summary>
	/// Start switches on each of these four components and fills its fields, in the order reward,
	/// manager, item component, dialogue.
	/// </summary>
	public PlayReward PlayReward;
	public PlayManager PlayManager;
	public PlayEtc_Pot_Com_Ski_Script PlayEtc_Pot_Com_Ski_Script;
	public Talk_Box_Script Talk_Box_Script;

	/// <summary>
	/// Parent for every holder spawned from Etc_Obj_Box. Holders are named Etc_Obj_1, Etc_Obj_2 and
	/// so on in creation order, so they stay reachable here even after the array slots are reused.
	/// </summary>
	public GameObject Etc_Obj_Parent;
	/// <summary>
	/// Holder prefab. Each per-stage object is spawned at a holder's position and then parented to
	/// that holder.
	/// </summary>
	public GameObject Etc_Obj_Box;

	/// <summary>
	/// Each stage case reallocates this array. Slots are reused when a case spawns several holders,
	/// so only the last objects written stay referenced.
	/// </summary>
	public GameObject[] Etc_Obj_Array;
	/// <summary>
	/// Cases index this array at fixed positions, from 0 for the tutorial up to 17 for stages 34 to
	/// 36. Its inspector order must match those indices, and those stages need at least 18 entries.
	/// </summary>
	public GameObject[] Etc_Prefab_Array;
	/// <summary>
	/// Sprites for the prefab 5 instances in stages 5 and 6; stage 6 reads indices 0 to 2.
	/// </summary>
	public Sprite[] Etc_Sprite_Array;

	void Start () {
		// Opens the door before any loading or wiring below runs.
		Door_Script.Door_Open_Method();

		// PlayerPrefs.GetInt returns 0 when the key is missing. A fresh install therefore gets
		// stage 0, which is the tutorial branch both here and in Stage_StructureCreation.
		Stage_Num = PlayerPrefs.GetInt ("PlayStage_Num");
		// The cast does not check the range. A stored number with no matching _Stage member still
		// casts, still builds Resources paths from the number, and matches no case in the switch
		// below.
		Enum_Stage = (_Stage)Stage_Num;
		// 터치 01 : Stage에 따른 배경 출력 //
		BackGroud.sprite = Resources.Load<Sprite> ("Play_Resources/Boss_Background/play_scene_" + (Stage_Num).ToString());

		// 터치 02 : Stage에 따른 보스 출력 //
		GameObject Boss = Resources.Load<GameObject>("Play_Resources/Boss_Prefab/Boss_Obj_Group(Boss_" + (Stage_Num).ToString() + ")");
		// The prefab path above embeds the stage number; stage 3, for example, loads
		// Boss_Obj_Group(Boss_3). The boss spawns at the world origin. If nothing was loaded,
		// Instantiate throws and the rest of Start does not run.
		Boss_Obj = Instantiate (Boss, Vector3.zero, Quaternion.identity) as GameObject;
		// Boss and player target each other's child 0 transforms. This direction is set here; the
		// reverse link is set after the player is activated below.
		Boss_Obj.transform.GetChild (0).GetComponent<Entire_AutoLook> ().Target_Pos = Player_Obj.transform.GetChild (0).transform;
		// Fetched once and reused for the canvas links. PlayReward later receives this same
		// component as its damage source.
		Enemy_Hpbar_Script Enemy_Hpbar_Script = Boss_Obj.transform.GetChild (0).GetComponent<Enemy_Hpbar_Script> ();
		// Canvas child 0 is the same parent that every extra enemy hp bar gets in
		// Stage_StructureCreation.
		Enemy_Hpbar_Script.Canvas_Parent_Obj = Canvas_Obj.transform.GetChild (0).gameObject;
		// Under canvas child 3, child 1 holds the boss bar parts by index: 1 feeds
		// HpBar_UI_Controll_Shadow, 2 feeds HpBar_UI_Controll, and 3 feeds Health_Text. Child 3's
		// child 2, then its child 0, holds the defense text.
		Enemy_Hpbar_Script.HpBar_UI_Controll_Shadow = Canvas_Obj.transform.GetChild (3).transform.GetChild (1).transform.GetChild (1).GetComponent<Image> ();
		Enemy_Hpbar_Script.HpBar_UI_Controll = Canvas_Obj.transform.GetChild (3).transform.GetChild (1).transform.GetChild (2).GetComponent<Image> ();
		Enemy_Hpbar_Script.Health_Text = Canvas_Obj.transform.GetChild (3).transform.GetChild (1).transform.GetChild (3).GetComponent<Text> ();
		Enemy_Hpbar_Script.Enemy_Defense_Text = Canvas_Obj.transform.GetChild (3).transform.GetChild (2).transform.GetChild (0).GetComponent<Text> ();
		// The skill table on the boss's child 0, child 1 gets the player's child 0 as
		// Player_Colider.
		Boss_Obj.transform.GetChild (0).transform.GetChild (1).GetComponent<Boss_SkillTable_Script> ().Player_Colider = Player_Obj.transform.GetChild (0).gameObject;
		// The path component is handed over here, before its own Enum_Stage and Enemy_Obj are set
		// a few steps later; both are in place by the end of Start.
		Boss_Obj.transform.GetChild (0).transform.GetChild (1).GetComponent<Boss_SkillTable_Script> ().Map_Tile = Path_Obj.GetComponent<WayPoint_Top_Script> ();

		// 터치 03 : Stage에 따른 플레이어 출력 //
		Player_Obj.SetActive (true);
		// Player movement receives the same stage value that every other component here gets.
		Player_Obj.GetComponent<Entire_Player_Move> ().Enum_Stage = Enum_Stage;
		// Reverse of the earlier link: player child 0 looks at boss child 0. It must come after
		// the boss Instantiate, because Boss_Obj is only replaced there.
		Player_Obj.transform.GetChild (0).GetComponent<Entire_AutoLook> ().Target_Pos = Boss_Obj.transform.GetChild (0).transform;

		// 터치 04 : Stage에 따른 맵(경로) 초기화 //
		Path_Obj.SetActive (true);
		// The path gets the stage value and, below, the boss root rather than its child 0.
		Path_Obj.GetComponent<WayPoint_Top_Script> ().Enum_Stage = Enum_Stage;
		// This is the boss root returned by Instantiate, the same object PlayManager receives as
		// Boss_Move.
		Path_Obj.GetComponent<WayPoint_Top_Script> ().Enemy_Obj = Boss_Obj;

		// 터치 05 : Stage에 따른 보스 얼굴 출력 //
		Boss_Picture.sprite = Resources.Load<Sprite> ("Play_Resources/Boss_Picture/play_boss_" + (Stage_Num).ToString () + "_icon");

		// 터치 06 : PlayReward == 보상 설정 //
		PlayReward.enabled = true;
		// Enabled before its fields are filled. On an active object, Unity calls OnEnable as soon
		// as enabled turns true and calls Start later, so these values are in place by the
		// component's Start but not during its OnEnable.
		PlayReward.Stage_Number = Stage_Num;
		// The damage source is the boss's hp bar component, the same instance wired to the canvas
		// above.
		PlayReward.Enemy_Total_Damage = Boss_Obj.transform.GetChild (0).GetComponent<Enemy_Hpbar_Script>();

		// 터치 07 : PlayManager == 아래의 메서드들을 관장하고 있는 클래스 역할 //
		PlayManager.enabled = true;
		// Boss_Move takes the boss root, while Boss_Skill takes child 0's child 1, the object
		// holding Boss_SkillTable_Script.
		PlayManager.Boss_Move = Boss_Obj;
		PlayManager.Boss_Skill = Boss_Obj.transform.GetChild (0).transform.GetChild (1).gameObject;
		PlayManager.Enum_Stage = Enum_Stage;
		// Play time is 150 plus 5 per stage plus any saved Long war Value bonus. For stage 12 with
		// no saved key, that gives 150 + 60 + 0 = 210, since GetInt returns 0 for a missing key.
		PlayManager.PlayTime_Val = 150 + (5 * (int)Enum_Stage) + PlayerPrefs.GetInt ("Long war Value");

		// 터치 08 : PlayEtc_Pot_Com_Ski_Script 활성화 및 보스 연결 //
		PlayEtc_Pot_Com_Ski_Script.enabled = true;
		// The boss root is the only link this component receives here.
		PlayEtc_Pot_Com_Ski_Script.Boss_Obj = Boss_Obj;

		// 터치 09 : Stage에 따른 대화 상자 설정
		Talk_Box_Script.enabled = true;
		// Dialogue gets the stage value, then an anchor on the boss that depends on the stage.
		Talk_Box_Script.Enum_Stage = Enum_Stage;
		// Every stage other than 0 searches child 0's child 0 for an immediate child named
		// Boss_Head_Top. Those boss prefabs must contain it, because a failed lookup returns null
		// and reading gameObject then throws.
		if (Stage_Num != 0) {
			Talk_Box_Script.Boss_Obj = Boss_Obj.transform.GetChild (0).transform.GetChild (0).FindChild ("Boss_Head_Top").gameObject;
		} else if (Stage_Num == 0) {
			// The stage 0 boss skips the head lookup, and dialogue anchors to its child 0
			// directly.
			Talk_Box_Script.Boss_Obj = Boss_Obj.transform.GetChild (0).gameObject;
		}

		// 터치 10 : Stage별 호출되는 기능 분리 메서드
		Stage_StructureCreation ();
	}

	/// <summary>
	/// Runs from the end of Start, after the boss, player, path and canvas are wired, because
	/// several cases reuse them. Most cases repeat one pattern: instantiate Etc_Obj_Box at a fixed
	/// position and z angle, parent it under Etc_Obj_Parent, name it Etc_Obj_N, then instantiate a
	/// prefab at the holder's position and parent it to the holder. SetParent keeps world
	/// placement, so each child ends at local position zero under its holder.
	/// </summary>
	void Stage_StructureCreation()
	{
		// A stage value with no case here spawns nothing and leaves Etc_Obj_Array as the inspector
		// set it. Among 0 to 36, that applies to 1, 4, 7, 8 and 9, and to anything above 36.
		switch (Enum_Stage) {
		case _Stage.Stage_0:
			// Tutorial: the player's look mode switches to _Look.Fixed instead of tracking the
			// boss target set in Start.
			Player_Obj.transform.GetChild (0).GetComponent<Entire_AutoLook> ().Enum_Look = _Look.Fixed;

			Etc_Obj_Array = new GameObject[1];
			// The tutorial prefab is index 0. It is spawned at the origin and is not parented
			// under Etc_Obj_Parent.
			Etc_Obj_Array [0] = Instantiate( Etc_Prefab_Array [0], new Vector3 ( 0f, 0f, 0f) , Quaternion.Euler( 0f, 0f, 0f) ) as GameObject;

			// The tutorial script receives the player root, the player's child 0 as its attack
			// table, the shared path script and the dialogue component, the same objects Start
			// wired to the boss.
			Etc_Obj_Array [0].GetComponent<Tutorial_Script> ().Player_Obj = Player_Obj;
			Etc_Obj_Array [0].GetComponent<Tutorial_Script> ().Player_AttackTable = Player_Obj.transform.GetChild (0).gameObject;
			Etc_Obj_Array [0].GetComponent<Tutorial_Script> ().WayPoint_Top_Script = Path_Obj.GetComponent<WayPoint_Top_Script> ();
			Etc_Obj_Array [0].GetComponent<Tutorial_Script> ().Talk_Box_Script = Talk_Box_Script.GetComponent<Talk_Box_Script> ();
			break;
		case _Stage.Stage_2:
			// Stage 2 fills all three slots: a second enemy, a holder, and an object under that
			// holder.
			Etc_Obj_Array = new GameObject[3];
			// Prefab 1 is a second enemy at (-0.5, 1, 0) with no holder. The next lines give it
			// the boss's look target, hp bar parent and skill table links, but none of the boss
			// bar images from canvas child 3.
			Etc_Obj_Array [0] = Instantiate( Etc_Prefab_Array [1], new Vector3 ( -0.5f, 1f, 0f) , Quaternion.Euler( 0f, 0f, 0f) ) as GameObject;

			Etc_Obj_Array [0].transform.GetChild (0).GetComponent<Entire_AutoLook>().Target_Pos = Player_Obj.transform.GetChild (0).transform ;
			Etc_Obj_Array [0].transform.GetChild (0).GetComponent<Enemy_Hpbar_Script> ().Canvas_Parent_Obj = Canvas_Obj.transform.GetChild (0).gameObject;
			Etc_Obj_Array [0].transform.GetChild (0).transform.GetChild (1).GetComponent<Boss_SkillTable_Script> ().Player_Colider = Player_Obj.transform.GetChild (0).gameObject;
			Etc_Obj_Array [0].transform.GetChild (0).transform.GetChild (1).GetComponent<Boss_SkillTable_Script> ().Map_Tile = Path_Obj.GetComponent<WayPoint_Top_Script>();

			// The holder for prefab 2 follows the Etc_Obj_1 naming used by every other stage.
			Etc_Obj_Array [1] = Instantiate (Etc_Obj_Box, new Vector3 (0f, -0.5f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [1].name = "Etc_Obj_1";

			// Prefab 2 copies the holder's position and rotation, so after parenting its local
			// transform is the identity.
			Etc_Obj_Array [2] = Instantiate( Etc_Prefab_Array [2], Etc_Obj_Array [1].transform.position, Etc_Obj_Array [1].transform.rotation) as GameObject;
			// Its Etc_Hpbar_Script gets canvas child 0 as parent, like the enemy bars.
			Etc_Obj_Array [2].GetComponent<Etc_Hpbar_Script> ().Canvas_Parent_Obj = Canvas_Obj.transform.GetChild (0).gameObject;
			Etc_Obj_Array [2].transform.SetParent (Etc_Obj_Array [1].transform);

			break;
		case _Stage.Stage_3:
			// Stage 3 builds three holders at (1, 0.5), (0.5, 0) and (0, -0.5), each turned 225
			// degrees, with a prefab 3 object under each. With only two slots, each holder
			// overwrites slot 0 and each child overwrites slot 1. After the case, only Etc_Obj_3
			// and its child remain in the array, while all three stay under Etc_Obj_Parent.
			Etc_Obj_Array = new GameObject[2];
			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (1f, 0.5f, 0f), Quaternion.Euler (0f, 0f, 225f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_1";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [3], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);
			// Each prefab 3 instance gets its own hp bar under canvas child 0.
			Etc_Obj_Array [1].GetComponent<Enemy_Hpbar_Script> ().Canvas_Parent_Obj = Canvas_Obj.transform.GetChild (0).gameObject;

			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (0.5f, 0f, 0f), Quaternion.Euler (0f, 0f, 225f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_2";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [3], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);
			Etc_Obj_Array [1].GetComponent<Enemy_Hpbar_Script> ().Canvas_Parent_Obj = Canvas_Obj.transform.GetChild (0).gameObject;

			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (0f, -0.5f, 0f), Quaternion.Euler (0f, 0f, 225f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_3";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [3], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);
			Etc_Obj_Array [1].GetComponent<Enemy_Hpbar_Script> ().Canvas_Parent_Obj = Canvas_Obj.transform.GetChild (0).gameObject;

			break;
		case _Stage.Stage_5:
			// Stage 5 keeps all three objects referenced: the holder in slot 0, prefab 4 in slot 1
			// and prefab 5 in slot 2, all at (-2.5, -1, 0).
			Etc_Obj_Array = new GameObject[3];
			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (-2.5f, -1f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_1";
			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [4], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);
			Etc_Obj_Array [2] = Instantiate( Etc_Prefab_Array [5], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			// The sprite is replaced before parenting. Stage 6 uses this same prefab with other
			// sprite indices.
			Etc_Obj_Array [2].GetComponent<SpriteRenderer> ().sprite = Etc_Sprite_Array [0];
			Etc_Obj_Array [2].transform.SetParent (Etc_Obj_Array [0].transform);

			break;
		case _Stage.Stage_6:
			// Stage 6 repeats the stage 5 trio four times and reuses the same three slots, so only
			// the fourth trio stays in the array.
			Etc_Obj_Array = new GameObject[3];
			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (1f, 2.5f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_1";
			// Prefab 4 gets an explicit 45 degree angle instead of the unrotated holder's, so
			// after SetParent it keeps a 45 degree local rotation.
			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [4], Etc_Obj_Array [0].transform.position, Quaternion.Euler(0f, 0f, 45f)) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);
			Etc_Obj_Array [2] = Instantiate( Etc_Prefab_Array [5], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			Etc_Obj_Array [2].GetComponent<SpriteRenderer> ().sprite = Etc_Sprite_Array [0];
			Etc_Obj_Array [2].transform.SetParent (Etc_Obj_Array [0].transform);

			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (0.5f, 2f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_2";
			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [4], Etc_Obj_Array [0].transform.position, Quaternion.Euler(0f, 0f, 45f)) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);
			Etc_Obj_Array [2] = Instantiate( Etc_Prefab_Array [5], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			// The second holder uses sprite 1, the third uses 2 and the fourth goes back to 0, so
			// Etc_Sprite_Array needs at least three entries.
			Etc_Obj_Array [2].GetComponent<SpriteRenderer> ().sprite = Etc_Sprite_Array [1];
			Etc_Obj_Array [2].transform.SetParent (Etc_Obj_Array [0].transform);

			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (1.5f, -1f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_3";
			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [4], Etc_Obj_Array [0].transform.position, Quaternion.Euler(0f, 0f, 45f)) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);
			Etc_Obj_Array [2] = Instantiate( Etc_Prefab_Array [5], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			Etc_Obj_Array [2].GetComponent<SpriteRenderer> ().sprite = Etc_Sprite_Array [2];
			Etc_Obj_Array [2].transform.SetParent (Etc_Obj_Array [0].transform);

			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (1f, -1.5f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_4";
			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [4], Etc_Obj_Array [0].transform.position, Quaternion.Euler(0f, 0f, 45f)) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);
			Etc_Obj_Array [2] = Instantiate( Etc_Prefab_Array [5], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			Etc_Obj_Array [2].GetComponent<SpriteRenderer> ().sprite = Etc_Sprite_Array [0];
			Etc_Obj_Array [2].transform.SetParent (Etc_Obj_Array [0].transform);
			break;
		case _Stage.Stage_10:
			// Stages 10, 11 and 12 use prefab 6, which carries both an Enemy_Hpbar_Script and a
			// Stage_Feature_Script whose Trap_Name is set to a stage-specific string.
			Etc_Obj_Array = new GameObject[2];
			// The holder at (-3, 1.5) is turned 45 degrees. The child copies that rotation, so its
			// own local rotation stays zero.
			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (-3f, 1.5f, 0f), Quaternion.Euler (0f, 0f, 45f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_1";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [6], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);
			// The trap's hp bar gets canvas child 0 as parent, like every other bar.
			Etc_Obj_Array [1].GetComponent<Enemy_Hpbar_Script>().Canvas_Parent_Obj = Canvas_Obj.transform.GetChild (0).gameObject;
			Etc_Obj_Array [1].GetComponent<Stage_Feature_Script>().Trap_Name = "Stage_10";
			break;
		case _Stage.Stage_11:
			Etc_Obj_Array = new GameObject[2];
			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (-4f, -0.5f, 0f), Quaternion.Euler (0f, 0f, 45f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_1";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [6], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);
			Etc_Obj_Array [1].GetComponent<Enemy_Hpbar_Script>().Canvas_Parent_Obj = Canvas_Obj.transform.GetChild (0).gameObject;
			// Stage 11 names its two traps Stage_11_1 and Stage_11_2, so the instances differ,
			// while stages 10 and 12 use one name each.
			Etc_Obj_Array [1].GetComponent<Stage_Feature_Script>().Trap_Name = "Stage_11_1";

			// The second holder sits one unit below the first and is turned 135 degrees, 90 more
			// than the first.
			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (-4f, -1.5f, 0f), Quaternion.Euler (0f, 0f, 135f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_2";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [6], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);
			Etc_Obj_Array [1].GetComponent<Enemy_Hpbar_Script>().Canvas_Parent_Obj = Canvas_Obj.transform.GetChild (0).gameObject;
			Etc_Obj_Array [1].GetComponent<Stage_Feature_Script>().Trap_Name = "Stage_11_2";

			break;
		case _Stage.Stage_12:
			Etc_Obj_Array = new GameObject[2];
			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (1f, -2.5f, 0f), Quaternion.Euler (0f, 0f, 45f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_1";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [6], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);
			Etc_Obj_Array [1].GetComponent<Enemy_Hpbar_Script>().Canvas_Parent_Obj = Canvas_Obj.transform.GetChild (0).gameObject;
			Etc_Obj_Array [1].GetComponent<Stage_Feature_Script>().Trap_Name = "Stage_12";
			break;
		case _Stage.Stage_13:
			// Stages 13 to 15 place prefab 7 under one or two holders with no further wiring.
			Etc_Obj_Array = new GameObject[2];
			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (1.5f, -2f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_1";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [7], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);
			break;
		case _Stage.Stage_14:
			Etc_Obj_Array = new GameObject[2];
			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (3f, 0.5f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_1";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [7], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);

			// Stage 14's second holder overwrites slots 0 and 1, leaving Etc_Obj_1 reachable only
			// through Etc_Obj_Parent.
			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (1f, -0.5f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_2";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [7], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);
			break;
		case _Stage.Stage_15:
			Etc_Obj_Array = new GameObject[2];
			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (3f, -2.5f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_1";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [7], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);

			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (2f, -0.5f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_2";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [7], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);
			break;
		case _Stage.Stage_16:
			// Stages 16, 17 and 18 produce the same result here: one holder at the origin with
			// prefab 8 under it.
			Etc_Obj_Array = new GameObject[2];
			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (0f, 0f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_1";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [8], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);
			break;
		case _Stage.Stage_17:
			Etc_Obj_Array = new GameObject[2];
			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (0f, 0f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_1";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [8], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);
			break;
		case _Stage.Stage_18:
			Etc_Obj_Array = new GameObject[2];
			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (0f, 0f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_1";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [8], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);
			break;
		case _Stage.Stage_19:
			// Stages 19 and 21 spawn a prefab carrying both a Stage_Feature_Script set to
			// DayNight_Create and its own Boss_SkillTable_Script.
			Etc_Obj_Array = new GameObject[2];
			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (0f, 0f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_1";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [9], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);
			Etc_Obj_Array [1].GetComponent<Stage_Feature_Script> ().Trap_Name = "DayNight_Create";
			// This skill table gets boss child 0 as Boss_Colider, plus the same player collider
			// and path as the boss's own table. It also gets the boss's movement, hp bar and look
			// components, all read from boss child 0.
			Etc_Obj_Array [1].GetComponent<Boss_SkillTable_Script> ().Boss_Colider = Boss_Obj.transform.GetChild (0).gameObject;
			Etc_Obj_Array [1].GetComponent<Boss_SkillTable_Script> ().Player_Colider = Player_Obj.transform.GetChild (0).gameObject;
			Etc_Obj_Array [1].GetComponent<Boss_SkillTable_Script> ().Map_Tile = Path_Obj.GetComponent<WayPoint_Top_Script>();
			Etc_Obj_Array [1].GetComponent<Boss_SkillTable_Script> ().Entire_Enemy_Move = Boss_Obj.transform.GetChild (0).GetComponent<Entire_Enemy_Move> ();
			Etc_Obj_Array [1].GetComponent<Boss_SkillTable_Script> ().Enemy_Hpbar_Script = Boss_Obj.transform.GetChild (0).GetComponent<Enemy_Hpbar_Script> ();
			Etc_Obj_Array [1].GetComponent<Boss_SkillTable_Script> ().Entire_AutoLook = Boss_Obj.transform.GetChild (0).GetComponent<Entire_AutoLook> ();
			break;
		case _Stage.Stage_20:
			Etc_Obj_Array = new GameObject[2];
			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (0f, 0f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_1";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [10], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);
			// Stage 20 sets its trap to DayNight_Move and links it to the boss instead of the
			// player.
			Etc_Obj_Array [1].GetComponent<Stage_Feature_Script> ().Trap_Name = "DayNight_Move";
			// This writes into Map_Create_Prefab by index, so the prefab 10 asset must already
			// hold an array of at least two entries. Slot 0 gets the boss root; slot 1 gets the
			// child reached through indices 0, 0, 0, 1 under the boss.
			Etc_Obj_Array [1].GetComponent<Stage_Feature_Script> ().Map_Create_Prefab [0] = Boss_Obj.gameObject;
			Etc_Obj_Array [1].GetComponent<Stage_Feature_Script> ().Map_Create_Prefab [1] = Boss_Obj.transform.GetChild(0).transform.GetChild (0).transform.GetChild (0).transform.GetChild (1).gameObject;
			// The trap gets the same boss hp bar component that the canvas and PlayReward use.
			Etc_Obj_Array [1].GetComponent<Stage_Feature_Script> ().Enemy_Hpbar_Script = Boss_Obj.transform.GetChild (0).GetComponent<Enemy_Hpbar_Script> ();
			break;
		case _Stage.Stage_21:
			Etc_Obj_Array = new GameObject[2];
			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (0f, 0f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_1";

			// Stage 21 matches stage 19 except for prefab index 11.
			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [11], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);
			Etc_Obj_Array [1].GetComponent<Stage_Feature_Script> ().Trap_Name = "DayNight_Create";
			Etc_Obj_Array [1].GetComponent<Boss_SkillTable_Script> ().Boss_Colider = Boss_Obj.transform.GetChild (0).gameObject;
			Etc_Obj_Array [1].GetComponent<Boss_SkillTable_Script> ().Player_Colider = Player_Obj.transform.GetChild (0).gameObject;
			Etc_Obj_Array [1].GetComponent<Boss_SkillTable_Script> ().Map_Tile = Path_Obj.GetComponent<WayPoint_Top_Script>();
			Etc_Obj_Array [1].GetComponent<Boss_SkillTable_Script> ().Entire_Enemy_Move = Boss_Obj.transform.GetChild (0).GetComponent<Entire_Enemy_Move> ();
			Etc_Obj_Array [1].GetComponent<Boss_SkillTable_Script> ().Enemy_Hpbar_Script = Boss_Obj.transform.GetChild (0).GetComponent<Enemy_Hpbar_Script> ();
			Etc_Obj_Array [1].GetComponent<Boss_SkillTable_Script> ().Entire_AutoLook = Boss_Obj.transform.GetChild (0).GetComponent<Entire_AutoLook> ();
			break;
		case _Stage.Stage_22:
			// Stages 22 to 24 place several prefab 12 instances under rotated holders. Each child
			// copies its holder's position and rotation, so only the holder carries the angle.
			Etc_Obj_Array = new GameObject[2];
			// Angles such as 281.1 are degrees about the z axis, the only axis rotated in this 2D
			// layout.
			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (5.04f, 0.5f, 0f), Quaternion.Euler (0f, 0f, 281.1f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_1";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [12], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);

			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (-0.71f, 2.8f, 0f), Quaternion.Euler (0f, 0f, 19.6f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_2";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [12], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);

			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (-4.98f, 2.51f, 0f), Quaternion.Euler (0f, 0f, 52.3f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_3";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [12], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);

			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (-1.02f, -2.71f, 0f), Quaternion.Euler (0f, 0f, 176.1f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_4";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [12], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);
			break;
		case _Stage.Stage_23:
			Etc_Obj_Array = new GameObject[2];
			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (-4.6f, 1.99f, 0f), Quaternion.Euler (0f, 0f, 38.7f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_1";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [12], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);

			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (-2.38f, 2.32f, 0f), Quaternion.Euler (0f, 0f, 28.5f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_2";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [12], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);

			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (-4.2f, 3f, 0f), Quaternion.Euler (0f, 0f, 10.4f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_3";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [12], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);

			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (-1.47f, -2.91f, 0f), Quaternion.Euler (0f, 0f, 211.7f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_4";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [12], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);
			break;
		case _Stage.Stage_24:
			Etc_Obj_Array = new GameObject[2];
			// Stage 24 has five holders, Etc_Obj_1 to Etc_Obj_5, and the two array slots end up
			// pointing at Etc_Obj_5 and its child.
			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (-0.02f, 2.51f, 0f), Quaternion.Euler (0f, 0f, 30.4f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_1";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [12], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);

			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (4.08f, 2.85f, 0f), Quaternion.Euler (0f, 0f, 324.4f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_2";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [12], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);

			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (4.78f, -0.3f, 0f), Quaternion.Euler (0f, 0f, 241.5f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_3";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [12], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);

			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (-2.85f, -2.77f, 0f), Quaternion.Euler (0f, 0f, 156.9f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_4";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [12], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);

			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (-3.24f, -0.63f, 0f), Quaternion.Euler (0f, 0f, 104.3f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_5";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [12], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);
			break;
		case _Stage.Stage_25:
			// Stages 25 to 27 each place one prefab 13 at the origin; only Trap_Name differs, set
			// to the stage's own name.
			Etc_Obj_Array = new GameObject[2];
			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (0f, 0f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_1";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [13], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);
			Etc_Obj_Array [1].GetComponent<Stage_Feature_Script> ().Trap_Name = "Stage_25";
			break;
		case _Stage.Stage_26:
			Etc_Obj_Array = new GameObject[2];
			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (0f, 0f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_1";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [13], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);
			Etc_Obj_Array [1].GetComponent<Stage_Feature_Script> ().Trap_Name = "Stage_26";
			break;
		case _Stage.Stage_27:
			Etc_Obj_Array = new GameObject[2];
			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (0f, 0f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_1";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [13], Etc_Obj_Array [0].transform.position, Etc_Obj_Array [0].transform.rotation) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);
			Etc_Obj_Array [1].GetComponent<Stage_Feature_Script> ().Trap_Name = "Stage_27";
			break;
		case _Stage.Stage_28:
			// From stage 28 on, holders stay unrotated and the prefab gets its own angle, so after
			// SetParent that angle sits in the child's local rotation.
			Etc_Obj_Array = new GameObject[2];
			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (-4.35f, -1.1f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_1";

			// Stage 28 mixes prefab 14 and prefab 15 under two holders.
			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [14], Etc_Obj_Array [0].transform.position, Quaternion.Euler(0f,0f,0f) ) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);

			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (0.63f, 1.74f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_2";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [15], Etc_Obj_Array [0].transform.position, Quaternion.Euler(0f, 0f, 0f) ) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);
			break;
		case _Stage.Stage_29:
			Etc_Obj_Array = new GameObject[2];
			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (-2.81f, 0.38f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_1";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [14], Etc_Obj_Array [0].transform.position, Quaternion.Euler(0f,0f,0f) ) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);

			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (-0.82f, -3.07f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_2";

			// The second prefab 14 here is turned 90 degrees, while the first stays at zero.
			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [14], Etc_Obj_Array [0].transform.position, Quaternion.Euler(0f,0f,90f)) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);

			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (-4.66f, 1.8f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_3";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [15], Etc_Obj_Array [0].transform.position, Quaternion.Euler(0f,0f,55.7f)) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);

			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (4.88f, 1.74f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_4";

			// An angle of -49.8 degrees gives the same orientation as 310.2, because Euler accepts
			// either form.
			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [15], Etc_Obj_Array [0].transform.position, Quaternion.Euler(0f,0f,-49.8f)) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);
			break;
		case _Stage.Stage_30:
			// Stage 30 places nine prefab 15 instances, Etc_Obj_1 to Etc_Obj_9, each with its own
			// z angle, and only the ninth pair stays in the array.
			Etc_Obj_Array = new GameObject[2];
			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (-2.35f, -1.99f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_1";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [15], Etc_Obj_Array [0].transform.position, Quaternion.Euler(0f,0f,132.3f)) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);

			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (-3f, -0.39f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_2";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [15], Etc_Obj_Array [0].transform.position, Quaternion.Euler(0f,0f,91.4f)) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);

			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (-2.49f, 1.21f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_3";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [15], Etc_Obj_Array [0].transform.position, Quaternion.Euler(0f,0f,46.9f)) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);

			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (-0.96f, 1.94f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_4";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [15], Etc_Obj_Array [0].transform.position, Quaternion.Euler(0f,0f,-2.4f)) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);

			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (1.91f, 1.76f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_5";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [15], Etc_Obj_Array [0].transform.position, Quaternion.Euler(0f,0f,-16.8f)) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);

			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (3.33f, 0.78f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_6";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [15], Etc_Obj_Array [0].transform.position, Quaternion.Euler(0f,0f,-55.3f)) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);

			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (3.59f, -0.79f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_7";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [15], Etc_Obj_Array [0].transform.position, Quaternion.Euler(0f,0f,-101.6f)) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);

			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (2.91f, -2.13f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_8";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [15], Etc_Obj_Array [0].transform.position, Quaternion.Euler(0f,0f,227.9f)) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);

			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (1.44f, -3.25f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_9";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [15], Etc_Obj_Array [0].transform.position, Quaternion.Euler(0f,0f,202.7f)) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);
			break;
		case _Stage.Stage_31:
			// Stages 31 to 33 pair one prefab 14 with one prefab 16. The prefab 16 holders sit
			// further out, at x values from 7.45 to 8.
			Etc_Obj_Array = new GameObject[2];
			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (3.25f, -2.55f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_1";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [14], Etc_Obj_Array [0].transform.position, Quaternion.Euler(0f,0f,95f)) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);

			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (7.45f, 4.25f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_2";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [16], Etc_Obj_Array [0].transform.position, Quaternion.Euler(0f,0f,35.6f)) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);
			break;
		case _Stage.Stage_32:
			Etc_Obj_Array = new GameObject[2];
			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (-1f, -1.75f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_1";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [14], Etc_Obj_Array [0].transform.position, Quaternion.Euler(0f,0f,0f)) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);

			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (8f, -0.6f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_2";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [16], Etc_Obj_Array [0].transform.position, Quaternion.Euler(0f,0f,-15f)) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);
			break;
		case _Stage.Stage_33:
			Etc_Obj_Array = new GameObject[2];
			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (-0.8f, -2f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_1";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [14], Etc_Obj_Array [0].transform.position, Quaternion.Euler(0f,0f,0f)) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);

			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (7.6f, -1.11f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_2";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [16], Etc_Obj_Array [0].transform.position, Quaternion.Euler(0f,0f,-12.4f)) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);
			break;
		case _Stage.Stage_34:
			// Stages 34 to 36 each place a single prefab 17 at a stage-specific position and
			// angle, which requires Etc_Prefab_Array to have at least 18 entries.
			Etc_Obj_Array = new GameObject[2];
			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (6.21f, 1.17f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_1";

			// The angle goes on the child while the holder stays at zero, as in the other cases
			// from stage 28 on.
			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [17], Etc_Obj_Array [0].transform.position, Quaternion.Euler(0f,0f,113.2f)) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);
			break;
		case _Stage.Stage_35:
			Etc_Obj_Array = new GameObject[2];
			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (-2.95f, 4.08f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_1";

			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [17], Etc_Obj_Array [0].transform.position, Quaternion.Euler(0f,0f,205.6f)) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);
			break;
		case _Stage.Stage_36:
			Etc_Obj_Array = new GameObject[2];
			Etc_Obj_Array [0] = Instantiate (Etc_Obj_Box, new Vector3 (0f, -3.57f, 0f), Quaternion.Euler (0f, 0f, 0f)) as GameObject;
			Etc_Obj_Array [0].transform.SetParent (Etc_Obj_Parent.transform);
			Etc_Obj_Array [0].name = "Etc_Obj_1";

			// This is the last case; a stage value above 36 matches nothing and spawns no extras.
			Etc_Obj_Array [1] = Instantiate( Etc_Prefab_Array [17], Etc_Obj_Array [0].transform.position, Quaternion.Euler(0f,0f,35.6f)) as GameObject;
			Etc_Obj_Array [1].transform.SetParent (Etc_Obj_Array [0].transform);
			break;
		}
	}
}
