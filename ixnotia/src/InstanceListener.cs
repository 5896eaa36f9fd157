/// <summary>
/// Sealed class holding six static fields of its own type, each null until some code assigns it.
/// </summary>
internal sealed class InstanceListener
{
    internal static InstanceListener PrintListener;
    internal static InstanceListener ForgotListener;
    internal static InstanceListener CloneListener;
    internal static InstanceListener RestartListener;
    internal static InstanceListener DeleteWrapper;
    internal static InstanceListener ResetWrapper;
}
