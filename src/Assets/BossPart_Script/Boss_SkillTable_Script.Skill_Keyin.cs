/*
 * Copies one boss skill's timings, weapon offset and angle into the class's fields, lengthening
 * the delay on easier difficulty levels.
 */
using UnityEngine;

public partial class Boss_SkillTable_Script : MonoBehaviour
{
	void Skill_Keyin_Method(float Skill_Stay, float Skill_Attack, float Skill_AniExit, float Skill_Delay ,float Skill_Rate, Vector3 Weapon_Distance, int Weapon_Roatation)
	{
		// A delay of 2 becomes 5 on Easy and 3.5 on Normal; Hard or any other level string leaves
		// it unchanged.
		if (PlayManager.Stage_Level == "Easy")
		{
			Skill_Delay = Skill_Delay + 3;
		}
		else if (PlayManager.Stage_Level == "Normal")
		{
			Skill_Delay = Skill_Delay + 1.5f;
		}
		else if (PlayManager.Stage_Level == "Hard")
		{
		}

		Skill_Stay_Val = Skill_Stay;
		Skill_Attack_Val = Skill_Attack;
		Skill_Ani_Val = Skill_AniExit;
		Skill_Delay_Val = Skill_Delay;
		Skill_Rate_Val = Skill_Rate;
		Weapon_Position = Weapon_Distance;
		Skill_EngleVal = Weapon_Roatation;
	}

}
