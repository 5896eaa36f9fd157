/// <summary>
/// Sealed class with two static fields of its own type, both null until assigned.
/// </summary>
internal sealed class PropertyModel
{
    internal static PropertyModel RevertWrapper;
    internal static PropertyModel ConnectComposer;
}
