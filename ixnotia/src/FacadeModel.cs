internal sealed class FacadeModel
{
    internal static FacadeModel InvokeComposer;

    internal static object ManageWatcher(object a, object b) => null;
}
