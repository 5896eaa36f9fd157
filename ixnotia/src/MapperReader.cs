/// <summary>
/// Sealed class with one static field of its own type, null until assigned.
/// </summary>
internal sealed class MapperReader
{
    internal static MapperReader PopEvent;
}
