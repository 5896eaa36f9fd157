internal sealed class BroadcasterListener
{
    internal static BroadcasterListener ComputeWatcher;

    internal static object ManageWatcher(object a, object b) => null;
}
