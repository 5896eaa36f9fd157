/// <summary>
/// One static field typed as this sealed class; it starts as null.
/// </summary>
internal sealed class ValueModel
{
    internal static ValueModel CollectComposer;
}
