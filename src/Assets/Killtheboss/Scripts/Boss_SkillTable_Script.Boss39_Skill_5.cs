/*
 * Coroutine for a boss skill: after one second it spawns Skill_Prefab[6] at Temp_Obj's position
 * and sets its Target_Trans to Skill_Instantiate's transform.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class Boss_SkillTable_Script : MonoBehaviour
{
    IEnumerator IEnum_Boss39_Skill_5(GameObject Temp_Obj)
    {
        yield return new WaitForSeconds(1.0f);

        GameObject Skill_Instantiate_Serve = null;
        Skill_Instantiate_Serve = Instantiate(Skill_Prefab[6], Temp_Obj.transform.position, Quaternion.identity) as GameObject;
        Skill_Instantiate_Serve.GetComponent<Boss_SkillPrefab_Script>().Target_Trans = Skill_Instantiate.transform;
    }

}
