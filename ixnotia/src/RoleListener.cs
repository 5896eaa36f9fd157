/// <summary>
/// Sealed class with four static fields of its own type, all null until assigned.
/// </summary>
internal sealed class RoleListener
{
    internal static RoleListener RevertWatcher;
    internal static RoleListener VisitListener;
    internal static RoleListener CancelModel;
    internal static RoleListener FillThread;
}
