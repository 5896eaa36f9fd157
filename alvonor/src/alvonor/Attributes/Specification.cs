namespace alvonor.Attributes
{
    /// <summary>Start-up hooks left by the obfuscator: empty.</summary>
    internal static class Specification
    {
        /// <summary>
        /// These do nothing. ValidateSetter returns the number as text, for example 42 gives "42".
        /// </summary>
        internal static void PrintSetter() { }
        internal static void FindSetter() { }
        internal static void FillSetter() { }

        internal sealed class DescriptorSetter
        {
            internal object nnCRaRityw() => null;
            internal object ValidateSetter(int value) => value.ToString();
        }
    }
}
