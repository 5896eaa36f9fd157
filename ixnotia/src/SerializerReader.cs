/// <summary>
/// Sealed class with two static fields typed as itself, both starting as null.
/// </summary>
internal sealed class SerializerReader
{
    internal static SerializerReader TestThread;
    internal static SerializerReader DefineComposer;
}
