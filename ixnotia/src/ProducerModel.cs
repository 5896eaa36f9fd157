/// <summary>
/// Holds a single static reference to its own sealed type, initially null.
/// </summary>
internal sealed class ProducerModel
{
    internal static ProducerModel InvokeEvent;
}
