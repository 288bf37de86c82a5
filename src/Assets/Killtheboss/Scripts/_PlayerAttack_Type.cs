/// <summary>
/// Six kinds of player attack, numbered from zero as declared.
/// </summary>
public enum _PlayerAttack_Type
{
    Attack, Trap, Skill_No2, Skill_No7, Skill_No9, Skill_No12
}
