/*
 * CancelVal only calls UtilsConfigStrategy.ResetProperty; Module1 sits in the global namespace.
 */
using ExcelCmpApp.Strategies;
using System.Runtime.CompilerServices;

internal class Module1
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void CancelVal()
    {
        UtilsConfigStrategy.ResetProperty();
    }
}
