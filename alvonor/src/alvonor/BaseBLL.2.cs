/*
 * Defines a generic class over BQuery<T> whose add, update and delete methods return fixed results
 * without reading their arguments: the bool methods return true and the int methods return 0. Its
 * static constructor runs the Specification setters and then SetterRefRole.DeleteAdapter before
 * the first use of each closed type. As a result, BaseBLL<A> and BaseBLL<B> each run that sequence
 * once.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using IXNOTIA;

namespace alvonor
{
    /// <summary>
    /// The class constraint limits T to reference types, so BaseBLL&lt;int&gt; does not compile.
    /// </summary>
    public class BaseBLL<T> : BQuery<T> where T : class
    {
        private static object StartComparator;

        public bool Add(T init, string pol)
        {
            return true;
        }

        /// <summary>
        /// Returns 0 whatever temp is, including the ReturnNormal default.
        /// </summary>
        public int Add<M>(M def, string token, ERetunType temp = ERetunType.ReturnNormal)
        {
            return 0;
        }

        public int AddReturnId(T task, string cust)
        {
            return 0;
        }

        public bool AddList(List<T> list, string cust)
        {
            return true;
        }

        public bool Update(T item, string cfg)
        {
            return true;
        }

        public bool Update<M>(M param, string map)
        {
            return true;
        }

        /// <summary>
        /// Calling this with no trailing SqlParameter arguments passes an empty array, and the
        /// result is still true.
        /// </summary>
        public bool Update(T task, string caller, string consumer, params SqlParameter[] paras)
        {
            return true;
        }

        public bool Update<M>(M task, string counter, string state, params SqlParameter[] paras)
        {
            return true;
        }

        public bool UpdateList(List<T> config, string reg)
        {
            return true;
        }

        public bool Delete(int instancelength)
        {
            return true;
        }

        private BaseDAL<T> m_Customer;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CancelComparator()
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatComparator()
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BaseBLL()
        {}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static BaseBLL()
        {
            // These four calls run in this order once per closed type; if one throws, later uses
            // of that type raise TypeInitializationException.
            alvonor.Attributes.Specification.PrintSetter();
            alvonor.Attributes.Specification.FindSetter();
            alvonor.Attributes.Specification.FillSetter();
            alvonor.Roles.SetterRefRole.DeleteAdapter();
        }

    }
}
