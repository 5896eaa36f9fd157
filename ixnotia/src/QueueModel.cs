/// <summary>
/// Sealed class with two static fields of its own type, both null until assigned.
/// </summary>
internal sealed class QueueModel
{
    internal static QueueModel OrderWrapper;
    internal static QueueModel MapWrapper;
}
