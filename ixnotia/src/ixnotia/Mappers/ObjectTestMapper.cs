using System.Runtime.CompilerServices;
using Object = System.Object;
using Type = System.Type;

namespace ixnotia.Mappers
{
    internal class ObjectTestMapper
    {
        /// <summary>
        /// These are static readonly with no initializer, so only a static constructor can assign
        /// them. Until one does, each stays null.
        /// </summary>
        internal static readonly object interpreter;

        internal static readonly object helper;

        internal static readonly object _Collection;

        internal static readonly object _Factory;

        internal static readonly object m_Expression;

        internal static readonly object attribute;

        internal static readonly object m_Field;

        internal static readonly object _Context;

        internal static readonly object _Interceptor;

        internal static readonly object descriptor;

        internal static readonly object m_Class;

        internal static readonly object m_Rule;

        #region 存根 : static methods

        /// <summary>
        /// NoInlining keeps each method below as a separate call at run time, so it shows up in
        /// stack traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CountStub()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ManageStub()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CreateStub()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ObjectTestMapper MoveStub()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CustomizeStub()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InitStub(int config_offset)
        {
            return null;
        }

        #endregion

        static object ResolveStub;
    }
}
