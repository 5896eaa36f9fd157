internal partial class Module1
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void CollectMock()
    {
        // Forwards straight to DicCallbackWorker.PrepareRepository, with nothing before or after
        // the call.
        alvonor.Workers.DicCallbackWorker.PrepareRepository();
    }
}
