/// <summary>
/// Sealed class with two static fields of its own type, both null until assigned.
/// </summary>
internal sealed class ServerListener
{
    internal static ServerListener VerifyListener;
    internal static ServerListener PrintModel;
}
