namespace alvonor.Workers
{
    /// <summary>Start-up hooks left by the obfuscator: empty.</summary>
    internal static class DicCallbackWorker
    {
        internal static void ReflectRepository() { }
        internal static void PrepareRepository() { }
        internal static void SetRepository() { }
    }
}
