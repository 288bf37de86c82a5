/// <summary>
/// Grades numbered 0 to 4; Item_Create's bag sort puts higher numbers first.
/// </summary>
public enum WeaponGrade
{
    Common = 0, Rare = 1, Unique = 2, Legendary = 3, Etc = 4
}
