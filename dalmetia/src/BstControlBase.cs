using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>Base of the Bst buttons: a group name and the colours of each BrivonorBtnStyleEnum style.</summary>
    public class BstControlBase : UserControl
    {
        [Category("自定义"), Description("组别")]
        public string GroupName { get; set; }

        /// <summary>
        /// A style missing from this switch leaves the current colours unchanged.
        /// </summary>
        public void SetBtnStyle(BrivonorBtnStyleEnum style)
        {
            switch (style)
            {
                case BrivonorBtnStyleEnum.Primary: SetColors(Color.FromArgb(64, 158, 255), Color.White); break;
                case BrivonorBtnStyleEnum.Blue: SetColors(Color.FromArgb(0, 122, 204), Color.White); break;
                case BrivonorBtnStyleEnum.DeepBlue: SetColors(Color.FromArgb(0, 51, 153), Color.White); break;
                // Default and Pure are the light styles, with a white back colour and dark text.
                case BrivonorBtnStyleEnum.Default: SetColors(Color.White, Color.FromArgb(96, 98, 102)); break;
                case BrivonorBtnStyleEnum.Success: SetColors(Color.FromArgb(103, 194, 58), Color.White); break;
                case BrivonorBtnStyleEnum.Info: SetColors(Color.FromArgb(144, 147, 153), Color.White); break;
                case BrivonorBtnStyleEnum.Warning: SetColors(Color.FromArgb(230, 162, 60), Color.White); break;
                case BrivonorBtnStyleEnum.Danger: SetColors(Color.FromArgb(245, 108, 108), Color.White); break;
                // Link draws no back colour of its own, and its text uses Primary's back colour.
                case BrivonorBtnStyleEnum.Link: SetColors(Color.Transparent, Color.FromArgb(64, 158, 255)); break;
                case BrivonorBtnStyleEnum.Gray: SetColors(Color.FromArgb(192, 192, 192), Color.Black); break;
                case BrivonorBtnStyleEnum.Pure: SetColors(Color.White, Color.Black); break;
            }
        }

        void SetColors(Color back, Color fore)
        {
            BackColor = back;
            ForeColor = fore;
        }
    }
}
