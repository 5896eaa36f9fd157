/// <summary>
/// Sealed class with two static fields of its own type, both null until assigned.
/// </summary>
internal sealed class StatusListener
{
    internal static StatusListener InstantiateReader;
    internal static StatusListener EnableEvent;
}
