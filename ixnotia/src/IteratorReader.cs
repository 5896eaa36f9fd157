/// <summary>
/// Sealed class with two static fields of its own type, both null until assigned.
/// </summary>
internal sealed class IteratorReader
{
    internal static IteratorReader ResetThread;
    internal static IteratorReader CancelThread;
}
