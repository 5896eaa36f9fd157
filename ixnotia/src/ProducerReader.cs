/// <summary>
/// Sealed class with two static fields typed as itself, both starting as null.
/// </summary>
internal sealed class ProducerReader
{
    internal static ProducerReader CountModel;
    internal static ProducerReader PrepareModel;
}
