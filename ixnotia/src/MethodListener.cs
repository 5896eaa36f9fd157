/// <summary>
/// Sealed class holding three static references to itself, each null until set.
/// </summary>
internal sealed class MethodListener
{
    internal static MethodListener SortWatcher;
    internal static MethodListener RateEvent;
    internal static MethodListener CalcEvent;
}
