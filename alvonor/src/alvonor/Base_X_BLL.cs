/*
 * Holds one SHeaderCookies value behind a property and runs a fixed chain of static set-up calls
 * the first time the type is touched. The HeaderCookies setter is the only member here that
 * changes the stored value; SetHeadCookies and ClearHeaderCookies leave it as it is. The static
 * constructor calls DicCallbackWorker.ReflectRepository before the class's own set-up methods. An
 * exception anywhere in that chain makes the type unusable for the rest of the process.
 */
using alvonor.Workers;
using System.Runtime.CompilerServices;

namespace alvonor
{
    /// <summary>
    /// HeaderCookies is a plain property over _headerCookies, with no checks in either direction.
    /// </summary>
    public class Base_X_BLL
    {
        public SHeaderCookies HeaderCookies
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._headerCookies;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._headerCookies = value;
            }
        }

        /// <summary>
        /// Virtual, so a subclass can replace it; the base version ignores its argument and reports
        /// success by returning true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool SetHeadCookies(SHeaderCookies headerCookies)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearHeaderCookies()
        {
        }


        SHeaderCookies _headerCookies;

        /// <summary>
        /// The runtime runs this once, before the first instance is created or any static member is
        /// used. If it throws, every later use of the type fails with TypeInitializationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Base_X_BLL()
        {
            DicCallbackWorker.ReflectRepository();
            InitSerializer();
            ConcatSerializer();
            PostSerializer();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool RemoveSerializer()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Base_X_BLL ExcludeSerializer()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ConcatSerializer()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PrintSerializer()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitSerializer()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PostSerializer()
        {
        }
        internal static Base_X_BLL ComputeSerializer;
    }
}
