/// <summary>
/// Sealed class with two static fields of its own type, both null until assigned.
/// </summary>
internal sealed class GlobalModel
{
    internal static GlobalModel UpdateComposer;
    internal static GlobalModel MapComposer;
}
