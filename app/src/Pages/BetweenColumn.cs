using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace app
{
    /// <summary>One bound of a BetweenNumControl: the edit box and the hint label beside it.</summary>
    public class BetweenColumn : XtraUserControl
    {
        public TextEdit CustomEdit { get; } = new TextEdit { Dock = DockStyle.Fill };
        public LabelControl WarnLabel { get; } = new LabelControl { Dock = DockStyle.Right, AutoSize = true };
        public TextBox MaskBox => CustomEdit.MaskBox;
        public bool DispelUpper { get; set; }

        public BetweenColumn()
        {
            Controls.Add(CustomEdit);
            Controls.Add(WarnLabel);
            Height = 24;
        }
    }
}
