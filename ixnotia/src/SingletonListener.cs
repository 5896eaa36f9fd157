/// <summary>
/// Sealed class with two static fields of its own type, both null until assigned.
/// </summary>
internal sealed class SingletonListener
{
    internal static SingletonListener FillListener;
    internal static SingletonListener MapModel;
}
