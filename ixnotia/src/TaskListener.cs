/// <summary>
/// Sealed class holding six static references to itself, each null until some code sets it.
/// </summary>
internal sealed class TaskListener
{
    internal static TaskListener FlushReader;
    internal static TaskListener CallThread;
    internal static TaskListener AwakeThread;
    internal static TaskListener IncludeThread;
    internal static TaskListener DestroyThread;
    internal static TaskListener DestroyWrapper;
}
