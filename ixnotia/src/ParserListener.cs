/// <summary>
/// Sealed class holding three static references to itself, each null until set.
/// </summary>
internal sealed class ParserListener
{
    internal static ParserListener TestWatcher;
    internal static ParserListener CloneModel;
    internal static ParserListener LogoutThread;
}
