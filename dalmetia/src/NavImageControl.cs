/*
 * Shows a single picture editor that works as an image button. Moving the mouse into or over it
 * shows HoveredImage. A click puts back DefaultImage and then raises BtnClick with the picture
 * editor as sender. Both images are plain references that the control only swaps into the editor
 * and never copies.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dalmetia
{
    [DefaultEvent("BtnClick")]
    public partial class NavImageControl : DevExpress.XtraEditors.XtraUserControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PictureEdit pictureEdit;
        private static NavImageControl StartParam;

        public NavImageControl()
        {
            InitializeComponent();
        }

        #region 自定义属性
        /// <summary>
        /// 默认状态下的图片
        /// </summary>
        [Category("自定义")]
        [Description("默认状态下的图片")]
        public Image DefaultImage
        {
            get { return _defaultImage; }
            set { _defaultImage = value; }
        }
        /// <summary>
        /// Nothing here assigns this image to the editor at construction, so the editor shows
        /// DefaultImage only after the first click.
        /// </summary>
        private Image _defaultImage;

        /// <summary>
        /// 鼠标上移时的图片
        /// </summary>
        [Category("自定义")]
        [Description("鼠标上移时的图片")]
        public Image HoveredImage
        {
            get { return _hoveredImage; }
            set { _hoveredImage = value; }
        }
        private Image _hoveredImage;

        public DevExpress.XtraEditors.PictureEdit PictureEdit
        {
            get { return pictureEdit; }
        }
        #endregion

        #region 自定义事件
        /// <summary>
        /// 按钮点击事件
        /// </summary>
        [Category("自定义")]
        [Description("按钮点击事件")]
        public event EventHandler BtnClick;
        #endregion

        private void PictureEdit_MouseEnter(object sender, EventArgs e)
        {
            // Enter and every mouse move assign the hovered image again, so the image reappears as
            // soon as the pointer moves after a click.
            this.pictureEdit.Image = this._hoveredImage;
        }

        private void PictureEdit_Click(object sender, EventArgs e)
        {
            // The default image is restored before subscribers run, so a handler that changes the
            // picture has the last word.
            this.pictureEdit.Image = this._defaultImage;
            if (this.BtnClick != null)
            {
                this.BtnClick(sender, e);
            }
        }

        private void PictureEdit_MouseMove(object sender, EventArgs e)
        {
            this.pictureEdit.Image = this._hoveredImage;
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when disposing is true; the base class then
            // finishes the cleanup.
            if (disposing)
            {
                this.ReleaseComponents();
            }
            base.Dispose(disposing);
        }

        private void ReleaseComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        static NavImageControl()
        {
            Mappers.RecordRequestMapper.RestartConfiguration();
            NavImageControl.CalculateParam();
            NavImageControl.GetParam();
            NavImageControl.InsertParam();
        }
        internal static void GetParam()
        {
        }
        internal static void MoveParam()
        {
        }
        internal static bool ListParam()
        {
            return true;
        }
        internal static NavImageControl IncludeParam()
        {
            return null;
        }
        internal static void VerifyParam(object first, object second, object third)
        {
        }
        internal static object DefineParam(object value)
        {
            return null;
        }
        internal static object FindParam(int id)
        {
            return null;
        }
        internal static void CalculateParam()
        {
        }
        internal static void InsertParam()
        {
        }
    }
}
