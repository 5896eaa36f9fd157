/// <summary>
/// Holds a single static hook that calls Specification.FindSetter, the same setter the static
/// constructors call.
/// </summary>
internal partial class Module1
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void PatchComparator()
    {
        alvonor.Attributes.Specification.FindSetter();
    }
}
