/*
 * Models one compared row, with key values, left and right compared values, per-column equality
 * flags and an all-same flag. The accessors return fixed values and discard assignments, so
 * nothing set on an instance can be read back. The static constructor calls
 * UtilsConfigStrategy.PublishProperty and then ComputeClass, which is empty.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using System.Windows.Forms;

using ExcelCmpApp.Strategies;

namespace app
{
    public class
    X_DataRow
    {
        /// <summary>
        /// Always reads as null whatever was assigned.
        /// </summary>
        public string
        sMd5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// Assigning a list and reading it back yields null, so callers must handle a null list.
        /// </summary>
        public List<object>
        keyValueList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public List<object>
        left_cmpValueList
        { 
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public List<object>
        right_cmbValueList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// Reads as null even after assignment, so no per-column flag can be looked up.
        /// </summary>
        public List<bool>
        sameFlagList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// Always true: setting it to false and reading it again still gives true.
        /// </summary>
        public bool
        bAllSame
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        internal static X_DataRow
        FlushClass;

        /// <summary>
        /// Ignores lastmin and returns 0 for any input, for example 5 gives 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int
        GetCalFillColumnPos(int lastmin)
        {
            return 0;
        }

        /// <summary>
        /// Returns null rather than an empty list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<Object>
        GetDataList()
        {
            return null;
        }

        /// <summary>
        /// The properties above neither read nor write these private fields.
        /// </summary>
        private string m_ProducerConfiguration;
        private List<object> _FacadeConfiguration;
        private List<object> m_MapperConfiguration;
        private List<object> _ContainerConfiguration;
        private List<bool> advisorConfiguration;
        private bool _ManagerConfiguration;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public X_DataRow() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static X_DataRow()
        {
            UtilsConfigStrategy.PublishProperty();
            ComputeClass();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ForgotClass() { return true; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static X_DataRow LogoutClass() { return null; }
        /// <summary>
        /// Ignores its argument and always returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int InstantiateClass(object b) { return 0; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetClass() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallClass() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ComputeClass() { }
    }
}
