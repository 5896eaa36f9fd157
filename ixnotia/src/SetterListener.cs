/// <summary>
/// Sealed class with two static fields typed as itself, both starting as null.
/// </summary>
internal sealed class SetterListener
{
    internal static SetterListener CancelListener;
    internal static SetterListener CheckComposer;
}
