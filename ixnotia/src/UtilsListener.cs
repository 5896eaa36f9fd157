/// <summary>
/// Sealed class with four static fields typed as itself, all starting as null.
/// </summary>
internal sealed class UtilsListener
{
    internal static UtilsListener AddListener;
    internal static UtilsListener RestartModel;
    internal static UtilsListener CustomizeStrategy;
    internal static UtilsListener RestartEvent;
}
