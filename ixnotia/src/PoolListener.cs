/// <summary>
/// Sealed internal class that holds twenty static fields, each typed as the class itself. Like all
/// reference-type statics, every field starts as null and stays null until some code stores an
/// instance, so each access must allow for null. Being sealed, the class cannot be subclassed, and
/// it declares no behaviour of its own.
/// </summary>
internal sealed class PoolListener
{
    internal static PoolListener DeleteWatcher;
    internal static PoolListener SetupReader;
    internal static PoolListener InvokeReader;
    internal static PoolListener VerifyModel;
    internal static PoolListener CollectModel;
    internal static PoolListener PostStrategy;
    internal static PoolListener ListStrategy;
    internal static PoolListener CollectThread;
    internal static PoolListener PopThread;
    internal static PoolListener PrepareEvent;
    internal static PoolListener TestEvent;
    internal static PoolListener ExcludeWrapper;
    internal static PoolListener FindWrapper;
    internal static PoolListener MoveWrapper;
    internal static PoolListener AddWrapper;
    internal static PoolListener SelectWrapper;
    internal static PoolListener PrepareWrapper;
    internal static PoolListener RestartWrapper;
    internal static PoolListener InsertWrapper;
    internal static PoolListener ChangeWrapper;
}
