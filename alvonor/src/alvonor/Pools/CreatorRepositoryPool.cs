namespace alvonor.Pools
{
    /// <summary>Start-up hook left by the obfuscator: empty.</summary>
    internal static class CreatorRepositoryPool
    {
        internal static void FlushIdentifier() { }
    }
}
