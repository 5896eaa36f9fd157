/// <summary>
/// Sealed class holding three static references to itself, each null until set.
/// </summary>
internal sealed class ReaderListener
{
    internal static ReaderListener FillWatcher;
    internal static ReaderListener DestroyEvent;
    internal static ReaderListener PrintEvent;
}
