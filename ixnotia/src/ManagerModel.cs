/// <summary>
/// Holds one shared static instance slot and a method that returns null.
/// </summary>
internal sealed class ManagerModel
{
    internal static ManagerModel RestartComposer;

    /// <summary>
    /// Ignores both arguments, so every call returns null.
    /// </summary>
    internal static object ManageWatcher(object a, object b) => null;
}
