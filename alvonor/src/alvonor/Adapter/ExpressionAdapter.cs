namespace alvonor.Adapter
{
    /// <summary>Start-up hook left by the obfuscator: empty.</summary>
    internal static class ExpressionAdapter
    {
        internal static void LogoutTokenizer() { }
    }
}
