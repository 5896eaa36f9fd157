/*
 * Sealed class with one static field of its own type, null until assigned.
 */
using System.Dynamic;

internal sealed class GetterModel
{
    internal static GetterModel FlushEvent;
}
