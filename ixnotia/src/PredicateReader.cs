/// <summary>
/// Sealed class with two static fields of its own type, both null until assigned.
/// </summary>
internal sealed class PredicateReader
{
    internal static PredicateReader StopStrategy;
    internal static PredicateReader ValidateStrategy;
}
