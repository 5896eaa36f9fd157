using System.Runtime.CompilerServices;
using alvonor.Attributes;
using alvonor.Roles;

/// <summary>
/// Its static constructor repeats the start-up sequence that the listener types use.
/// </summary>
internal class EventHolder
{
    internal static EventHolder PushEvent;

    [MethodImpl(MethodImplOptions.NoInlining)]
    static EventHolder()
    {
        Specification.PrintSetter();
        Specification.FindSetter();
        RateEvent();
        VerifyEvent();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void RateEvent()
    {
        Specification.FillSetter();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void VerifyEvent()
    {
        SetterRefRole.DeleteAdapter();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool RemoveEvent()
    {
        // True until PushEvent is assigned. Nothing shown here assigns it.
        return PushEvent == null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static EventHolder ReadEvent()
    {
        return PushEvent;
    }
}
