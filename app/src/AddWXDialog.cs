/*
 * Defines a DevExpress dialog form that carries a software id, a software name and a payment image
 * through a nested data object, and holds label, picture, rich-edit and layout controls for
 * showing them. The data object's properties and the form's CrossPageData accessor return fixed
 * values (0 or null) and ignore what is assigned, so a value that is set is never read back. Each
 * of the two types has a static constructor that calls UtilsConfigStrategy.PublishProperty and
 * then one static hook of its own. The remaining static helpers return constants and keep no state
 * between calls.
 */
using log4net;
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using ExcelCmpApp.Strategies;

namespace app
{
    /// <summary>
    /// Inherits XtraForm, so skinning, showing and closing come from the DevExpress base class, and
    /// disposal goes through the Dispose override further down.
    /// </summary>
    public class AddWXDialog : DevExpress.XtraEditors.XtraForm
    {
        #region 窗体的传值对象,代表本次窗体流程要传值的对象
        /// <summary>
        /// 窗体的传值对象,代表本次窗体流程要传值的对象 
        /// </summary>
        public class SCrossPageData
        {
            private int _RecordConfiguration;
            /// <summary>
            /// The getter returns the constant 0 and the setter ignores its value, so after setting
            /// the id to 5 a read still gives 0.
            /// </summary>
            public int nSoftId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return 0; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { }
            }

            private string m_ProductConfiguration;
            /// <summary>
            /// Reads always give null, so a caller must check for null before calling string
            /// members such as Length on the result.
            /// </summary>
            public string SoftName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return null; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { }
            }

            private Image m_TestConfiguration;
            /// <summary>
            /// Reads always give null; assigning that null to a PictureBox.Image leaves the picture
            /// box empty rather than throwing.
            /// </summary>
            public Image WxPayImage
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return null; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { }
            }

            internal static SCrossPageData RateRef;

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public SCrossPageData()
            {

            }
            /// <summary>
            /// Runs once, before the first instance of the nested type is created or any of its
            /// static members is used, and apart from the outer form's static constructor;
            /// PublishProperty runs before StopRef.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            static SCrossPageData()
            {
                UtilsConfigStrategy.PublishProperty();
                StopRef();
            }

            /// <summary>
            /// Returns true on every call; it takes no input and changes nothing.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static bool CountRef()
            {

                return (true);
            }

            /// <summary>
            /// Returns null on every call, so a caller never gets an instance from it.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static SCrossPageData ChangeRef()
            {

                return (null);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static void ListRef()
            {
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static void IncludeRef()
            {
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static void StopRef()
            {
            }
        }
        #endregion

        /// <summary>
        /// Per-form data object; the constructor does not assign it, so it starts as null.
        /// </summary>
        private SCrossPageData _Val;         //窗体的传值对象
        private System.ComponentModel.IContainer m_Context;

        private Label _Consumer;
        private PictureBox m_Tokenizer;
        private DevExpress.XtraRichEdit.RichEditControl m_Tag;
        private DevExpress.XtraLayout.LayoutControl m_Tests;

        #region 布局控件 集合
        private DevExpress.XtraLayout.LayoutControlGroup _Schema;
        private DevExpress.XtraLayout.LayoutControlItem state;
        private DevExpress.XtraLayout.LayoutControlItem _Parameter;
        private DevExpress.XtraLayout.LayoutControlItem m_Role;
        private DevExpress.XtraEditors.LabelControl _Process;
        private DevExpress.XtraLayout.LayoutControlItem collection;
        private DevExpress.XtraEditors.LabelControl thread;
        private DevExpress.XtraLayout.LayoutControlItem m_Pool;
        #endregion

        /// <summary>
        /// Static, so one reference is shared by every AddWXDialog instance rather than held per
        /// form.
        /// </summary>
        private static AddWXDialog PublishRole;

        /// <summary>
        /// The getter returns null whatever was assigned, so a caller that sets data on the form
        /// and reads it back gets null.
        /// </summary>
        public SCrossPageData CrossPageData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public AddWXDialog()
        {

        }

        /// <summary>
        /// Because it is async void, any exception thrown after an await would go to the UI
        /// synchronization context and not to the code that raised the event; with an empty body it
        /// returns at once.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private async void UpdateReg(object sender, EventArgs e)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void InvokeReg()
        {
        }

        /// <summary>
        /// Keys are passed through unchanged, because the handler never sets e.Handled.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void InsertReg(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Forwards the disposing flag so that XtraForm releases its own handles and components.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void CalcReg()
        {
        }
        /// <summary>
        /// With an empty body, the returned Task is already complete, so awaiting it returns at
        /// once.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private async Task ComputeReg()
        {
        }

        /// <summary>
        /// Runs once per type before first use: PublishProperty first, then RegisterRole.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        static AddWXDialog()
        {
            UtilsConfigStrategy.PublishProperty();
            RegisterRole();
        }

        /// <summary>
        /// Returns true on every call.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static bool CloneRole()
        {

            return (true);
        }

        /// <summary>
        /// Returns null on every call and does not read the static PublishRole field.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static AddWXDialog ManageRole()
        {

            return (null);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object DeleteRole()
        {

            return (null);
        }

        /// <summary>
        /// The index argument is not read; the result is null for any value, including negative
        /// ones.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object CompareRole(int index)
        {

            return (null);
        }

        /// <summary>
        /// The argument is ignored and the result is always null, so passing null or any other
        /// value gives the same output.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object StartRole(object value)
        {

            return (null);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object PostRole(object value)
        {

            return (null);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object ValidateRole(object value)
        {

            return (null);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object PatchRole(object value)
        {

            return (null);
        }

        /// <summary>
        /// Called last in the static constructor, after PublishProperty.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void RegisterRole()
        {
        }
    }
}
