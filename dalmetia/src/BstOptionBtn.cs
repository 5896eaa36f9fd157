/*
 * Implements a clickable option button whose selection is exclusive within a group of sibling
 * controls. A docked label fills the control, so clicks and mouse moves arrive through the label's
 * handlers and are re-raised through the public events. A click unchecks every sibling
 * BstOptionBtn with the same GroupName, including this one, then checks this one. Checked maps the
 * stored flag to SelectedStyle or UnSelectedStyle through SetBtnStyle. Hover swaps BackColor to
 * HoverColor and restores the saved colour on leave.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ButtonPanel;
using DevExpress.XtraEditors.Repository;
using BstBtnStyleEnum = dalmetia.BrivonorBtnStyleEnum;

namespace dalmetia
{
    /// <summary>
    /// 单选按钮,选中后,不允许其他选项也选中,以组别作为区分
    /// 未选中,则组别作用失效的只作为单击按钮
    /// </summary>
    [DefaultEvent("BtnClick")]
    public class BstOptionBtn : BstControlBase
    {
        /// <summary>
        /// 未选中时的样式
        /// </summary>
        [Category("自定义"), Description("未选中时的样式")]
        public BstBtnStyleEnum UnSelectedStyle { get; set; }

        /// <summary>
        /// 选中时的样式
        /// </summary>
        [Category("自定义"), Description("选中时的样式")]
        public BstBtnStyleEnum SelectedStyle { get; set; }


        /// <summary>
        /// 按钮点击事件
        /// </summary>
        [Category("自定义"), Description("按钮点击事件")]
        public event EventHandler BtnClick
        {
            // Handlers are kept in a private delegate field and invoked from btnClickEvent, not
            // from the control's own Click.
            add { _btnClick += value; }
            remove { _btnClick -= value; }
        }

        /// <summary>
        /// 鼠标效果生效时发生，需要和MouseEffected同时使用，否则无效
        /// </summary>
        [Category("自定义"), Description("鼠标效果生效时发生，需要和MouseEffected同时使用，否则无效")]
        public event EventHandler MouseEffecting
        {
            add { _btnMouseEffecting += value; }
            remove { _btnMouseEffecting -= value; }
        }

        /// <summary>
        /// 鼠标效果结束时发生，需要和MouseEffecting同时使用，否则无效
        /// </summary>
        [Category("自定义"), Description("鼠标效果结束时发生，需要和MouseEffecting同时使用，否则无效")]
        public event EventHandler MouseEffected
        {
            add { _btnMouseEffected += value; }
            remove { _btnMouseEffected -= value; }
        }

        /// <summary>
        /// 按钮背景色
        /// </summary>
        [Category("自定义"), Description("按钮背景色")]
        public Color BtnBackColor { get; set; }

        /// <summary>
        /// 按钮字体颜色
        /// </summary>
        [Category("自定义"), Description("按钮字体颜色")]
        public virtual Color BtnForeColor { get; set; }

        public Color PureForColor{get;set;}

        /// <summary>
        /// 按钮字体
        /// </summary>
        [Category("自定义"), Description("按钮字体")]
        public Font BtnFont {get;set;}

        /// <summary>
        /// 按钮文字
        /// </summary>
        [Category("自定义"), Description("按钮文字")]
        public virtual string BtnText { get; set; }

        [Category("自定义"), Description("主要样式")]
        public BstBtnStyleEnum Style { get; set; }

        [Category("自定义"), Description("鼠标上移颜色")]
        public Color HoverColor { get; set; }

        [Category("自定义"), Description("是否启用鼠标效果")]
        public bool EnabledMouseEffect { get; set; } = true;
        

        /// <summary>
        /// Written only by lbl_MouseMove when the hover colour is first applied; lbl_MouseLeave
        /// puts it back.
        /// </summary>
        private Color _mouseLeaveColor; // 保存鼠标未移上前的颜色
        private bool IsSelected;
        private IContainer components;

        private EventHandler _btnClick;
        private EventHandler _btnMouseEffecting;
        private EventHandler _btnMouseEffected;
        public Label lbl;

        /// <summary>
        /// InitializeComponent must run first so that lbl exists and Name is already
        /// "BstOptionBtn", which becomes the default BtnText.
        /// </summary>
        public BstOptionBtn()
        {
            InitializeComponent();
            BtnText = Name;
            BtnFont = Font;
            BtnForeColor = ForeColor;
            BtnBackColor = BackColor;
            // With HoverColor equal to BackColor, lbl_MouseMove returns early, so there is no
            // visible hover change until HoverColor is set.
            HoverColor = this.BackColor;
            
        }

        public bool Checked
        {
            get
            {
                return IsSelected;
            }

            // Setting false also reapplies UnSelectedStyle, so unchecking an already unchecked
            // button still restyles it.
            set
            {
                IsSelected = value;
                if (value)
                    SetBtnStyle(SelectedStyle);
                else
                    SetBtnStyle(UnSelectedStyle);
            }
        }


        /// <summary>
        /// Wired to the label's Click, so sender is the label rather than this control, and that
        /// sender is passed on to BtnClick handlers.
        /// </summary>
        private void btnClickEvent(object sender, EventArgs e)
        {
            if (Parent != null) // 如果是InsertMode，在控件添加时，Parent还是null
            {
                foreach (Control ctrl in Parent.Controls)
                {
                    // The loop also matches this control, so it is unchecked here before being
                    // checked again below.
                    if (ctrl is BstOptionBtn && ((BstOptionBtn) ctrl).GroupName == GroupName)
                    {
                        //取消同组的其他控件
                        ((BstOptionBtn) ctrl).Checked = false;
                    }
                }
            }
            else
            {
                Checked = false;
            }
            //最后设置自己为选中
            Checked = true;
            // Raised only after the group has been updated, so handlers see the new Checked state.
            _btnClick?.Invoke(sender, e);
        } 

        private void lbl_MouseLeave(object sender, EventArgs e)
        {
            if (!EnabledMouseEffect)
                return;
            //还原鼠标移上前的颜色
            BackColor = _mouseLeaveColor;
            _btnMouseEffected?.Invoke(this, e);
        }

        private void lbl_MouseMove(object sender, MouseEventArgs e)
        {
            // Returning when BackColor already equals HoverColor stops repeated MouseMove calls
            // from overwriting the saved colour with the hover colour.
            if (!EnabledMouseEffect || BackColor == HoverColor)
                return;
            _mouseLeaveColor = BackColor;
            BackColor = HoverColor;
            // MouseEffecting carries the MouseEventArgs, with this control as sender.
            _btnMouseEffecting?.Invoke(this, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbl = new Label();
            this.SuspendLayout();
            // 
            // lbl
            // 
            this.lbl.Dock = DockStyle.Fill;
            this.lbl.Location = new Point(0, 0);
            this.lbl.Name = "lbl";
            this.lbl.Size = new Size(100, 30);
            this.lbl.TabIndex = 0;
            this.lbl.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl.Click += new EventHandler(this.btnClickEvent);
            this.lbl.MouseLeave += new EventHandler(this.lbl_MouseLeave);
            this.lbl.MouseMove += new MouseEventHandler(this.lbl_MouseMove);
            // 
            // BstOptionBtn
            // 
            this.Controls.Add(this.lbl);
            this.Name = "BstOptionBtn";
            this.Size = new Size(100, 30);
            this.ResumeLayout(false);
        }
       
    }
}
