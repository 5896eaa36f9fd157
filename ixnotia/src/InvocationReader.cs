/// <summary>
/// Sealed class with two static fields of its own type, both null until assigned.
/// </summary>
internal sealed class InvocationReader
{
    internal static InvocationReader CollectStrategy;
    internal static InvocationReader RemoveStrategy;
}
