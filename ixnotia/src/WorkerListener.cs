/// <summary>
/// One static field typed as this sealed class; it starts as null.
/// </summary>
internal sealed class WorkerListener
{
    internal static WorkerListener CountListener;
}
