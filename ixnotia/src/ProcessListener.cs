/// <summary>
/// Sealed class holding three static references to itself, each null until set.
/// </summary>
internal sealed class ProcessListener
{
    internal static ProcessListener InterruptListener;
    internal static ProcessListener CloneStrategy;
    internal static ProcessListener CallWrapper;
}
