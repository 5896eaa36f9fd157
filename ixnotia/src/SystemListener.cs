/// <summary>
/// Sealed class with two static fields of its own type, both null until assigned.
/// </summary>
internal sealed class SystemListener
{
    internal static SystemListener SearchListener;
    internal static SystemListener ResolveModel;
}
