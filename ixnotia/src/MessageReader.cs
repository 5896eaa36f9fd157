/// <summary>
/// Sealed class holding three static references to itself, each null until set.
/// </summary>
internal sealed class MessageReader
{
    internal static MessageReader ManageStrategy;
    internal static MessageReader PublishThread;
    internal static MessageReader IncludeComposer;
}
