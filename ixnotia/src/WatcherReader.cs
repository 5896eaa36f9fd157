/// <summary>
/// Sealed class holding six static fields of its own type, each null until some code assigns it.
/// </summary>
internal sealed class WatcherReader
{
    internal static WatcherReader ChangeReader;
    internal static WatcherReader RevertReader;
    internal static WatcherReader QueryStrategy;
    internal static WatcherReader CallStrategy;
    internal static WatcherReader ExcludeStrategy;
    internal static WatcherReader CallEvent;
}
