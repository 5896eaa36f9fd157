/// <summary>
/// Sealed class with two static fields typed as itself, both starting as null.
/// </summary>
internal sealed class StrategyReader
{
    internal static StrategyReader PushModel;
    internal static StrategyReader VisitStrategy;
}
