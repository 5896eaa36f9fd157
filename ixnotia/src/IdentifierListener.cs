/// <summary>
/// Sealed class with two static fields of its own type, both null until assigned.
/// </summary>
internal sealed class IdentifierListener
{
    internal static IdentifierListener CollectReader;
    internal static IdentifierListener PostReader;
}
