/*
 * Copies its own Path_Advance and Path_Backward onto the Entire_Etc_Move of any object tagged
 * Etc_Line that enters its trigger, so a waypoint tells passing objects where to head next.
 */
using UnityEngine;
using UnityEngine.UI;

public class WayPoint_Etc_Script : MonoBehaviour
{
    public GameObject Path_Advance;
    public GameObject Path_Backward;
    GameObject Tagged_Obj;
    void Start()
    {

    }

    private void OnTriggerEnter(Collider other)
    {
       if (other.gameObject.CompareTag("Etc_Line"))
        {
            Tagged_Obj = other.gameObject;
            Tagged_Obj.GetComponent<Entire_Etc_Move>().Path_Advance = Path_Advance;
            Tagged_Obj.GetComponent<Entire_Etc_Move>().Path_Backward= Path_Backward;
        }
    }
}
