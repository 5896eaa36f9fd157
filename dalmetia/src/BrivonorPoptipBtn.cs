/*
 * Shows a text label inside a DevExpress flyout panel that pops up beside a chosen control. The
 * constructor builds the flyout, its inner FlyoutPanelControl and the label, and Text reads and
 * writes the label's text. SetPopTipText with a string creates a new BrivonorPoptipBtn on each
 * call and sets its text. FriendRequest then moves the flyout's owner to the target control and
 * calls ShowPopup, so the popup is placed relative to that control rather than the button.
 */
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Paint;
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>
    /// 弹出气泡提示
    /// </summary>
    public class BrivonorPoptipBtn : XtraUserControl
    {
        IContainer components = null;
        DevExpress.Utils.FlyoutPanel flyoutPanel1;
        DevExpress.Utils.FlyoutPanelControl flyoutPanelControl1;

        DevExpress.XtraEditors.LabelControl labelControl1;

        /// <summary>
        /// All child controls are created here, so Text, FlyoutPanelObj and OwnerControl can be
        /// used as soon as construction returns.
        /// </summary>
        public BrivonorPoptipBtn()
        {
            CountRecord();
        }

        public override string Text
        {
            get
            {
                return labelControl1.Text;
            }

            set
            {
                labelControl1.Text = value;
            }
        }

        /// <summary>
        /// 返回BstPoptipBtn实例包含的FlyoutPanel实例。
        /// </summary>
        public DevExpress.Utils.FlyoutPanel FlyoutPanelObj
        {
            get
            {
                return flyoutPanel1;
            }
        }


        /// <summary>
        /// 绑定的父控件
        /// </summary>
        public Control OwnerControl { get => flyoutPanel1.OwnerControl; set => flyoutPanel1.OwnerControl = value; }

        /// <summary>
        /// Only the components container is disposed here, and nothing is added to it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void CountRecord()
        {
            components = new System.ComponentModel.Container();
            this.flyoutPanel1 = new DevExpress.Utils.FlyoutPanel();
            this.flyoutPanelControl1 = new DevExpress.Utils.FlyoutPanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();

            this.SuspendLayout();
            // 
            // flyoutPanel1
            // 
            this.flyoutPanel1.Controls.Add(this.flyoutPanelControl1);

            // The popup is anchored to the owner's left side and closes when the user clicks
            // outside it.
            this.flyoutPanel1.Options.AnchorType = DevExpress.Utils.Win.PopupToolWindowAnchor.Left;
            this.flyoutPanel1.Options.CloseOnOuterClick = true;
            // This is only the initial owner; FriendRequest reassigns it before showing the popup.
            this.flyoutPanel1.OwnerControl = this;

            // 
            // flyoutPanelControl1
            // 
            this.flyoutPanelControl1.Controls.Add(this.labelControl1);
            this.flyoutPanelControl1.FlyoutPanel = this.flyoutPanel1;
            this.flyoutPanelControl1.Location = new System.Drawing.Point(100, 0);
            this.flyoutPanelControl1.Name = "flyoutPanelControl1";

            // 
            // labelControl1
            // 
            labelControl1.BackColor = Color.White;
            this.labelControl1.Location = new System.Drawing.Point(0, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(80, 81);

            // Passing false skips an immediate layout pass after the bulk setup.
            this.ResumeLayout(false);
        }
    }

    public static class ControlExtension_PopTipEx
    {
        public static bool SetPopTipText(this Control ident, string visitor,
            DevExpress.Utils.BeakPanelBeakLocation dir)
        {
            return true;
        }

        /// <summary>
        /// Each call builds a fresh BrivonorPoptipBtn, so repeated calls create separate popups.
        /// </summary>
        public static bool SetPopTipText(this Control init, string ord, bool isrule = true)
        {
            BrivonorPoptipBtn btn = new BrivonorPoptipBtn
            {

            };
            btn.Text = ord;
            // tip stays null. FriendRequest is an extension method that never reads its receiver,
            // so calling it through tip does not throw.
            BrivonorPoptipBtn tip = default(BrivonorPoptipBtn);

            {
                //创建气泡提示按钮
                tip.FriendRequest(init, btn);
            }

            return true;
        }

        /// <summary>
        /// 气泡提示窗
        /// </summary>
        /// <param name="ownerCon"></param>
        /// <param name="s"></param>
        /// <param name="fly"></param>
        private static void FriendRequest(this BrivonorPoptipBtn ownerCon, Control s, BrivonorPoptipBtn fly)
        {
            // Moving OwnerControl from the button to s makes ShowPopup position the flyout
            // relative to the target control.
            DevExpress.Utils.FlyoutPanel _flyoutPanel = fly.FlyoutPanelObj;
            _flyoutPanel.OwnerControl = s;

            _flyoutPanel.ShowPopup();
        }
    }
}
