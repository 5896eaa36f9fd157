/// <summary>
/// Sealed class holding three static references to itself, each null until set.
/// </summary>
internal sealed class WriterModel
{
    internal static WriterModel NewComposer;
    internal static WriterModel CompareComposer;
    internal static WriterModel RateComposer;
}
