internal sealed class ManagerModel
{
    internal static ManagerModel RestartComposer;
}
