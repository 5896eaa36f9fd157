/// <summary>
/// Sealed class with four static fields of its own type, all null until assigned.
/// </summary>
internal sealed class ServiceReader
{
    internal static ServiceReader RunThread;
    internal static ServiceReader OrderThread;
    internal static ServiceReader CalcThread;
    internal static ServiceReader ExcludeThread;
}
