/// <summary>
/// Sealed class with two static fields typed as itself, both starting as null.
/// </summary>
internal sealed class SingletonReader
{
    internal static SingletonReader StartStrategy;
    internal static SingletonReader AddStrategy;
}
