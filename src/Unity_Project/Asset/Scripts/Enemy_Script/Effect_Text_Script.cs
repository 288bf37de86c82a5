using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// A floating damage or heal text: it follows the unit it came from (Create_Tran) while it rises, and ends
// after a while, as Profile_Text_Prefab does.
public class Effect_Text_Script : MonoBehaviour
{
    // Unit the text rises from
    public Transform Create_Tran;

    private Vector3 Follow_Offset;
    private float Rise_Value;

    void Start()
    {
        // Where the text was made, from the unit
        if (Create_Tran != null)
        {
            Follow_Offset = transform.position - Create_Tran.position;
        }
        Rise_Value = 0f;

        StartCoroutine(PayRun(1.2f));
    }

    void Update()
    {
        Rise_Value += 20 * Time.deltaTime;

        // Follow the unit, else rise where it is
        if (Create_Tran != null)
        {
            transform.position = Create_Tran.position + Follow_Offset + Vector3.up * Rise_Value;
        }
        else
        {
            transform.Translate(Vector3.up * 20 * Time.deltaTime);
        }
    }

    IEnumerator PayRun(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);
        Destroy(this.gameObject);
    }
}
