/// <summary>
/// Sealed class with two static fields of its own type, both null until assigned.
/// </summary>
internal sealed class RequestModel
{
    internal static RequestModel PushWrapper;
    internal static RequestModel VerifyWrapper;
}
