/// <summary>
/// Holds a single static reference to its own sealed type, initially null.
/// </summary>
internal sealed class IdentifierReader
{
    internal static IdentifierReader ResolveThread;
}
