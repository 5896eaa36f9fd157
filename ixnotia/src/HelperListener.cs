/// <summary>
/// Sealed class holding three static references to itself, each null until set.
/// </summary>
internal sealed class HelperListener
{
    internal static HelperListener SetupWatcher;
    internal static HelperListener CallListener;
    internal static HelperListener ForgotReader;
}
