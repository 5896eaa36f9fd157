/// <summary>
/// Sealed class with two static fields of its own type, both null until assigned.
/// </summary>
internal sealed class ProxyListener
{
    internal static ProxyListener ForgotWatcher;
    internal static ProxyListener InstantiateWatcher;
}
