/// <summary>
/// Sealed internal class that holds sixteen static fields, each typed as the class itself. Like all
/// reference-type statics, each field starts as null and stays null until some code stores an
/// instance in it, so any reader must allow for null. Being sealed, the class cannot be subclassed.
/// </summary>
internal sealed class GetterListener
{
    internal static GetterListener DisableWatcher;
    internal static GetterListener RegisterWatcher;
    internal static GetterListener ResetReader;
    internal static GetterListener RegisterReader;
    internal static GetterListener ReadReader;
    internal static GetterListener ConcatReader;
    internal static GetterListener NewStrategy;
    internal static GetterListener CompareStrategy;
    internal static GetterListener VerifyStrategy;
    internal static GetterListener AssetStrategy;
    internal static GetterListener InvokeStrategy;
    internal static GetterListener ChangeStrategy;
    internal static GetterListener RevertStrategy;
    internal static GetterListener NewThread;
    internal static GetterListener ForgotThread;
    internal static GetterListener LogoutWrapper;
}
