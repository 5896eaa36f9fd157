/// <summary>
/// Sealed class with two static fields typed as itself, both starting as null.
/// </summary>
internal sealed class PrototypeListener
{
    internal static PrototypeListener ConnectListener;
    internal static PrototypeListener ValidateModel;
}
