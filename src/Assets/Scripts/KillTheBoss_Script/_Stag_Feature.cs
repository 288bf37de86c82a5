/// <summary>
/// Seven stage feature values, numbered 0 to 6 in declared order.
/// </summary>
public enum _Stag_Feature
{
    Bridge, Smog, DayNight, Cave, Railway, Slow, Thorn
}
