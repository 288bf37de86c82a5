/// <summary>
/// Three weapon types, numbered 0 to 2 in declared order.
/// </summary>
public enum _WeaponType
{
    Type_Sword, Type_Spear, Type_Ax
}
