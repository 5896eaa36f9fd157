namespace alvonor.Roles
{
    /// <summary>Callback type of the obfuscator's resource hook.</summary>
    internal delegate uint FacadeRefListener(object state, uint value);

    internal partial class SetterRefRole
    {
        /// <summary>Loader of the obfuscator's packed resources: nothing is packed, so it only marks the load as done.</summary>
        private static void CountSetter()
        {
            m_ExpressionSetter = true;
        }
    }
}
