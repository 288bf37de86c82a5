/// <summary>
/// Item kinds; Materials and Etc show an xcount, the others a +level.
/// </summary>
public enum WeaponType
{
    Sword, Shield, Armor, Materials, Etc
}
