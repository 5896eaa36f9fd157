using System;
using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>
    /// Binds a form's KeyPress events to delegate methods.
    /// </summary>
    public class KeyPressBinder
    {
        /// <summary>
        /// The KeyPress handler is attached on each activation, not here. Form.KeyPress only sees
        /// keys typed into child controls when the form's KeyPreview is true, and this class does
        /// not set it.
        /// </summary>
        public KeyPressBinder(Form form)
        {
            FormHost = form;
            FormHost.Activated += new EventHandler(FormHost_Activated);
        }


        #region Properties
        /// <summary>
        /// Gets or sets the form that will get the KeyPress event delegated
        /// </summary>
        public Form FormHost
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the Activated callBack method
        /// </summary>
        public Action ActivatedAction
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Enter callBack method
        /// </summary>
        public Action EnterAction
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Esc callBack method
        /// </summary>
        public Action EscAction
        {
            get;
            set;
        }
        /// <summary>
        /// Get or sets the other callback method
        /// </summary>
        public Action<KeyPressEventArgs> OtherAction
        {
            get;
            set;
        }
        #endregion
        #region PrivateMethodes
        private void FormHost_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case '\r':
                    EnterAction?.Invoke();
                    break;
                case '\u001b':
                    EscAction?.Invoke();
                    break;
                default:
                    OtherAction?.Invoke(e);
                    break;
            }
        }

        /// <summary>
        ///  根据参数决定添加事件的方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormHost_Activated(object sender, EventArgs e)
        {
            // Removing first keeps one handler however often the form is activated. Removing a
            // handler that is not attached does nothing.
            FormHost.KeyPress -= new KeyPressEventHandler(FormHost_KeyPress);
            FormHost.KeyPress += new KeyPressEventHandler(FormHost_KeyPress);
        }

        #endregion
    }
}
