/// <summary>
/// One static field typed as this sealed class; it starts as null.
/// </summary>
internal sealed class StructListener
{
    internal static StructListener PrintWatcher;
}
