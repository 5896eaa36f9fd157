/// <summary>
/// Sealed class holding nine static fields of its own type; each starts as null and stays so until
/// assigned, so reads must allow for null.
/// </summary>
internal sealed class ProcListener
{
    internal static ProcListener InsertReader;
    internal static ProcListener SearchStrategy;
    internal static ProcListener PopStrategy;
    internal static ProcListener ConnectThread;
    internal static ProcListener SearchThread;
    internal static ProcListener SetThread;
    internal static ProcListener CheckThread;
    internal static ProcListener PushThread;
    internal static ProcListener SelectComposer;
}
