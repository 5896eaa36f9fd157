/*
 * Extension method on AutoResetEvent that returns true for any event without reading or signalling
 * it.
 */
using System.Threading;
using System.Runtime.CompilerServices;
using ixnotia.Mappers;

public static class AutoResetEvent_Extensions
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool TryGetEventEx(this AutoResetEvent item)
    {
        return true;
    }
}
