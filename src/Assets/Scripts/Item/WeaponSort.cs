/// <summary>
/// Three weapon sorts, numbered 0 to 2 in declared order.
/// </summary>
public enum WeaponSort
{
    Sword, Spear, Ax
}
