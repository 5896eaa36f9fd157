/// <summary>
/// Sealed class with two static fields of its own type, both null until assigned.
/// </summary>
internal sealed class UtilsReader
{
    internal static UtilsReader ForgotStrategy;
    internal static UtilsReader ResolveComposer;
}
