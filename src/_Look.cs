/// <summary>
/// Two-value enum: Trace is 0 and Fixed is 1.
/// </summary>
public enum _Look
{
    Trace, Fixed
}
