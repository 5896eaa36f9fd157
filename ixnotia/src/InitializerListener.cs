/// <summary>
/// Sealed class holding seven static fields typed as itself; each is null until assigned, so every
/// read must allow for null.
/// </summary>
internal sealed class InitializerListener
{
    internal static InitializerListener ManageReader;
    internal static InitializerListener ForgotModel;
    internal static InitializerListener ListThread;
    internal static InitializerListener UpdateThread;
    internal static InitializerListener MapThread;
    internal static InitializerListener SetupThread;
    internal static InitializerListener PrepareThread;
}
