/// <summary>
/// Sealed class holding seven static fields typed as itself; each stays null until assigned, so
/// every read must allow for null.
/// </summary>
internal sealed class ListListener
{
    internal static ListListener PrepareWatcher;
    internal static ListListener CalcListener;
    internal static ListListener NewReader;
    internal static ListListener PublishModel;
    internal static ListListener LogoutStrategy;
    internal static ListListener PatchEvent;
    internal static ListListener RevertEvent;
}
