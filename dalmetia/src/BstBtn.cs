using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>Push button drawn in one of the Bst styles.</summary>
    [DefaultEvent("Click")]
    public class BstBtn : BstControlBase
    {
        public enum BtnStyle
        {
            /// <summary>
            /// Each BtnStyle value equals its BrivonorBtnStyleEnum counterpart, so the setter's
            /// cast maps it one to one.
            /// </summary>
            首选 = (int)BrivonorBtnStyleEnum.Primary,
        }

        readonly Label lbl;
        BtnStyle _style;

        public BstBtn()
        {
            lbl = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Cursor = Cursors.Hand };
            // The label covers the whole control and takes the clicks, so each click is raised
            // again as the button's own Click.
            lbl.Click += (s, e) => OnClick(e);
            Controls.Add(lbl);
            Size = new Size(100, 30);
        }

        [Category("自定义"), Description("按钮样式")]
        public BtnStyle BttnStyle
        {
            get => _style;
            set
            {
                _style = value;
                SetBtnStyle((BrivonorBtnStyleEnum)value);
            }
        }

        /// <summary>
        /// The caption is stored on the label, and these attributes let the designer show and
        /// serialize it.
        /// </summary>
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get => lbl.Text;
            set => lbl.Text = value;
        }
    }
}
