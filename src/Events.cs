/// <summary>
/// Declares an enumeration whose only member is NullEvent.
/// </summary>
public enum Events
{
    NullEvent
}
