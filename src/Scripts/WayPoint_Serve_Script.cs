/*
 * Links each waypoint in a chain to its neighbours and passes those links to enemies and the
 * player that touch its trigger. On Start, the waypoint reads its parent's child count and finds
 * the objects whose names share its 12-character prefix with an index one above and one below its
 * own. It stores these as its advance and backward targets. The waypoint whose suffix equals the
 * child count minus one also calls into the script on "Path_Obj_Group". Trigger callbacks copy the
 * targets onto Entire_Enemy_Move or Entire_Player_Move, depending on the other collider's tag and
 * its direction value.
 */
using UnityEngine;

public class WayPoint_Serve_Script : MonoBehaviour {
    public  GameObject  Path_Advance;
    public  GameObject  Path_Backward;
    public  GameObject  Path_ItsPlace;
    GameObject Tagged_Obj;
    GameObject WayPoint_Top_Obj;
    int Path_Num;
	WayPoint_Top_Script WayPoint_Top_Script;

    void Start() {
        WayPoint_Top_Obj = transform.parent.gameObject;
        Path_Num = WayPoint_Top_Obj.transform.childCount;
        Path_ItsPlace = this.gameObject;
        Path_Init_Caculate();

        // The name is read as a 12-character prefix followed by an index. With 5 children, only
        // the waypoint whose suffix is "4" runs this block.
        if ((Path_Num - 1).ToString() == gameObject.name.Substring(12)) {
			WayPoint_Top_Script = GameObject.Find("Path_Obj_Group").GetComponent<WayPoint_Top_Script>();
			WayPoint_Top_Script.Start_WayPoint_Method();
			WayPoint_Top_Script.Modify_Waypoint(this.gameObject);
        }
    }

    private void OnTriggerEnter(Collider other) {
        if (other.gameObject.CompareTag("Enemy_Free")) {
            Tagged_Obj = other.gameObject;
            Tagged_Obj.GetComponent<Entire_Enemy_Move>().Free_WayPoint();
        }
        else if (other.gameObject.CompareTag("Enemy_Line")) {
             Tagged_Obj = other.gameObject;
            Tagged_Obj.GetComponent<Entire_Enemy_Move>().Path_Advance  = Path_Advance;
            Tagged_Obj.GetComponent<Entire_Enemy_Move>().Path_Backward = Path_Backward;
        }
    }

    private void OnTriggerStay(Collider other) {
         if (other.gameObject.CompareTag("Player")) {
            Tagged_Obj = other.gameObject;

            // Positive input links the player from this waypoint to the next one, and negative
            // input links it from the previous one to this waypoint. Zero input leaves the links
            // unchanged.
            if (Entire_Player_Move.Tocuh_KeyIn > 0f) {
                Tagged_Obj.GetComponent<Entire_Player_Move>().Path_Advance  = Path_Advance;
                Tagged_Obj.GetComponent<Entire_Player_Move>().Path_Backward = Path_ItsPlace;
            }
            else if (Entire_Player_Move.Tocuh_KeyIn < 0f) {
                 Tagged_Obj.GetComponent<Entire_Player_Move>().Path_Advance  = Path_ItsPlace;
                 Tagged_Obj.GetComponent<Entire_Player_Move>().Path_Backward = Path_Backward;
            }
         }
    }

    private void OnTriggerExit(Collider other) {
        if (other.gameObject.CompareTag("Enemy_Line")) {
             Tagged_Obj = other.gameObject;

             // A Direction_Random of zero leaves the enemy's links untouched.
             if (Tagged_Obj.GetComponent<Entire_Enemy_Move>().Direction_Random < 0) {
                Tagged_Obj.GetComponent<Entire_Enemy_Move>().Path_Advance  = Path_Advance;
                Tagged_Obj.GetComponent<Entire_Enemy_Move>().Path_Backward = Path_ItsPlace;
             }
             else if (Tagged_Obj.GetComponent<Entire_Enemy_Move>().Direction_Random > 0) {
                Tagged_Obj.GetComponent<Entire_Enemy_Move>().Path_Advance  = Path_ItsPlace;
                Tagged_Obj.GetComponent<Entire_Enemy_Move>().Path_Backward = Path_Backward;
             }
        }
    }

    public void Path_Init_Caculate() {
        string Path_Outer = "None"; string Path_Toward = "None";
        string Path_Front = "None"; string Path_Rear   = "None";
        string Path_Last = "None";

        Path_Toward = gameObject.name;
        Path_Outer = Path_Toward.Substring(0, 12);

        // The loop stops after the pass where the built name matches this object's name, so Front
        // and Rear hold index i+1 and i-1. For a suffix of "3" they come out as 4 and 2. If no
        // name matches, they keep the values from i = Path_Num.
        for (int i = 0; Path_Toward != Path_Last && i <= Path_Num; ++i) {
            Path_Last  = Path_Outer + i;
            Path_Front = Path_Outer + (i + 1);
            Path_Rear = Path_Outer + (i - 1);
        }

        GameObject Path_Next = GameObject.Find(Path_Front);
        // When no neighbour exists, as at either end of the chain, the field keeps its current
        // value.
        if (Path_Next != null) {
            Path_Advance = GameObject.Find(Path_Front);
        }
        Path_Next = GameObject.Find(Path_Rear);
        if (Path_Next != null) {
            Path_Backward = GameObject.Find(Path_Rear);
        }
    }
}
