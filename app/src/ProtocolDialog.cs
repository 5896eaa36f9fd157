/*
 * Defines a DevExpress dialog form meant to present protocol text, holding a MemoEdit inside a
 * layout control and a nested data object with a single sProtocolText property. The nested
 * object's property and the form's CrossPageData accessor return null and ignore assigned values.
 * The static constructors of both types call UtilsConfigStrategy.PublishProperty first and then
 * their own hook, DisableRef for the nested type and DestroyRole for the form. The other static
 * helpers return true, null or nothing, and ignore their arguments.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using ExcelCmpApp.Strategies;

namespace app
{
    public class ProtocolDialog : DevExpress.XtraEditors.XtraForm
    {
        #region 窗体的传值对象,代表本次窗体流程要传值的对象
        /// <summary>
        /// 窗体的传值对象,代表本次窗体流程要传值的对象 
        /// </summary>
        public class SCrossPageData
        {
            private string watcherConfiguration;
            /// <summary>
            /// Reads always give null whatever string was assigned, so a caller must check for null
            /// before using the text.
            /// </summary>
            public string sProtocolText
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return null; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { }
            }

            internal static SCrossPageData MoveRef;

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public SCrossPageData()
            {

            }
            /// <summary>
            /// Runs once, before the nested type is first used, and apart from the form's static
            /// constructor; PublishProperty runs before DisableRef.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            static SCrossPageData()
            {
                UtilsConfigStrategy.PublishProperty();
                DisableRef();
            }

            /// <summary>
            /// Returns true on every call, with no side effect.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static bool CheckRef()
            {

                return (true);
            }

            /// <summary>
            /// Returns null on every call.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static SCrossPageData CalculateRef()
            {

                return (null);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static void InsertRef()
            {
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static void SearchRef()
            {
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static void DisableRef()
            {
            }
        }
        #endregion

        /// <summary>
        /// Per-form data object; the constructor does not assign it, so it starts as null.
        /// </summary>
        private SCrossPageData _Customer;         //窗体的传值对象
        private System.ComponentModel.IContainer m_Listener;
        private DevExpress.XtraLayout.LayoutControl helper;

        private DevExpress.XtraLayout.LayoutControlGroup algo;
        /// <summary>
        /// MemoEdit is the DevExpress multi-line text editor, which suits protocol text that spans
        /// several lines.
        /// </summary>
        private DevExpress.XtraEditors.MemoEdit _Annotation;
        private DevExpress.XtraLayout.LayoutControlItem getter;

        /// <summary>
        /// Static, so this reference is shared by every ProtocolDialog instance.
        /// </summary>
        private static ProtocolDialog WriteRole;

        /// <summary>
        /// The getter returns null and the setter ignores its value, so data given to the form
        /// cannot be read back through this property.
        /// </summary>
        public SCrossPageData CrossPageData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public ProtocolDialog()
        {

        }

        /// <summary>
        /// An EventArgs handler with an empty body, so raising the event has no effect on the form.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void RemoveReg(object sender, EventArgs e)
        {


        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void CountReg()
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {

        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void ExcludeReg()
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void IncludeReg()
        {
        }

        /// <summary>
        /// Runs once per type before first use: PublishProperty first, then DestroyRole.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        static ProtocolDialog()
        {
            UtilsConfigStrategy.PublishProperty();
            DestroyRole();
        }

        /// <summary>
        /// Returns true on every call.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static bool CreateRole()
        {

            return (true);
        }

        /// <summary>
        /// Returns null on every call, so a caller never gets a form instance from it.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static ProtocolDialog CustomizeRole()
        {

            return (null);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void RestartRole()
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void VisitRole()
        {
        }

        /// <summary>
        /// Returns null on every call.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object SelectRole()
        {

            return (null);
        }

        /// <summary>
        /// The argument is not read; the result is null for any input, including null.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object InvokeRole(object value)
        {

            return (null);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object AddRole(object value)
        {

            return (null);
        }

        /// <summary>
        /// The index is not read, so any value, including a negative or out-of-range one, gives
        /// null.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object CollectRole(int index)
        {

            return (null);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object AssetRole(object value)
        {

            return (null);
        }

        /// <summary>
        /// Called from the static constructor after PublishProperty.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void DestroyRole()
        {
        }
    }
}
