// The kind of an Etc item: a field only; the game names no member.
public enum Etc_Type
{
}
