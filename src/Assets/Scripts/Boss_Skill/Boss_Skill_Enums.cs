/// <summary>
/// Choices for a boss skill, with one enum for each aspect: target, movement, speed, when it ends,
/// what it spawns, linked effect and sprite. Values are numbered from zero in declared order, so
/// inserting one renumbers those after it.
/// </summary>
public enum _Skill_Target { None, Player }
public enum _Skill_Move { Base, Diagonal, Rotation, Guided_Trans, Guided_Pos, Stop, ZeroRotate, TargetRotate, Limit_Swich }
public enum _Skill_Speed { Base, Accelation, Resistance, ResistanceTwo, Zero, Random }
public enum _Skill_Destory { Base, Base_Time, Nothing_Time, Nothing_Ran_Time, Trans_Point, Pos_Point, Player_Crash, Player_Crash_Time, Prefab_Crash_Time, Stay }
public enum _Skill_Create
{
    None, Base, Boss6_3, Boss6_5, Boss7_2, Boss9_6, Boss11_4, Boss14_2, Boss14_4, Boss15_4, Boss16_2, Boss22_3, Boss22_4,
    Boss22_5, Boss23_5, Boss29_3, Boss29_5, Boss30_1, Boss32_4, Boss33_1, Boss34_4, Boss38_1
}
public enum _Skill_ImpactLink { Stun, Slow, FixSlow, Continue, Dark, Curse }
public enum _Skill_Sprite { Random }
