/// <summary>
/// Sealed class with two static fields of its own type, both null until assigned.
/// </summary>
internal sealed class InfoReader
{
    internal static InfoReader ViewModel;
    internal static InfoReader StopEvent;
}
