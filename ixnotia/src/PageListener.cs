/// <summary>
/// Sealed class with two static fields of its own type, both null until assigned.
/// </summary>
internal sealed class PageListener
{
    internal static PageListener FindReader;
    internal static PageListener EnableReader;
}
