using System.Runtime.CompilerServices;
using alvonor.Attributes;
using alvonor.Roles;

namespace alvonor.Listeners
{
    internal partial class StubRefListener
    {
        /// <summary>
        /// Never read or written by the code shown here.
        /// </summary>
        private static bool m_GlobalSetter;
        private static object PrepareEvent;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SortException()
        {
        }
        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StubRefListener()
        {
            CustomizeEvent();
        }

        /// <summary>
        /// The static constructor runs these four steps in a fixed order the first time the type is
        /// touched. It ends by registering the resource resolver through
        /// SetterRefRole.DeleteAdapter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static StubRefListener()
        {
            Specification.PrintSetter();
            DeleteEvent();
            Specification.FillSetter();
            ForgotEvent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CustomizeEvent()
        {
            Specification.FillSetter();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool PrintEvent()
        {
            // True until PrepareEvent is assigned. Nothing shown here ever assigns it, so this
            // stays true.
            return PrepareEvent == null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static StubRefListener InstantiateEvent()
        {
            // This cast returns null while PrepareEvent is unset. It throws InvalidCastException
            // if PrepareEvent holds another type.
            return (StubRefListener)PrepareEvent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteEvent()
        {
            Specification.FindSetter();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ForgotEvent()
        {
            // Safe to call repeatedly, because DeleteAdapter registers the resolver only on its
            // first call.
            SetterRefRole.DeleteAdapter();
        }
    }
}
