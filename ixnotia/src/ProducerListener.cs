/// <summary>
/// Sealed class with two static fields of its own type, both null until assigned.
/// </summary>
internal sealed class ProducerListener
{
    internal static ProducerListener LogoutWatcher;
    internal static ProducerListener AddModel;
}
