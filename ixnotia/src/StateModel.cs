/// <summary>
/// Sealed class with two static fields typed as itself, both starting as null.
/// </summary>
internal sealed class StateModel
{
    internal static StateModel NewWrapper;
    internal static StateModel CompareWrapper;
}
