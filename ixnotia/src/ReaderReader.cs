/// <summary>
/// Sealed class with two static fields typed as itself, both starting as null.
/// </summary>
internal sealed class ReaderReader
{
    internal static ReaderReader SetModel;
    internal static ReaderReader ReflectModel;
}
