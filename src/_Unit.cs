/// <summary>
/// Unit kinds valued 0 to 3; the fight tests set Etc_Ene and Monster.
/// </summary>
public enum _Unit
{
    Player, Boss, Monster, Etc_Ene
}
