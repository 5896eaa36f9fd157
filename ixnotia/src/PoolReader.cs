/// <summary>
/// Sealed class holding three static references to itself, each null until set.
/// </summary>
internal sealed class PoolReader
{
    internal static PoolReader CustomizeModel;
    internal static PoolReader ReadStrategy;
    internal static PoolReader ConcatStrategy;
}
