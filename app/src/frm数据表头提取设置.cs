using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace app
{
    // Column-head picker opened by 数据行提取设置's 设置数据 button.
    public class frm数据表头提取设置 : XtraForm
    {
        public SCrossPageData CrossPageData { get; set; }

        public class SCrossPageData
        {
            public System.Collections.Generic.List<BestOfficeSDK.XColumnInfo> excelHead { get; set; }
            public bool cellValueMatch { get; set; }
            public XtraForm xtraForm { get; set; }
            public System.Action<int, EOperator, object> actReturn { get; set; }
        }

        private readonly ListBox lstHead = new ListBox { Dock = DockStyle.Fill };

        public frm数据表头提取设置()
        {
            var btnReturn = new SimpleButton { Text = "返回", Dock = DockStyle.Bottom };
            // CrossPageData must be set before this button is clicked, because only Load tolerates
            // null. The selected head goes back with code 3, and it is null when nothing is
            // selected.
            btnReturn.Click += (s, e) => { CrossPageData.actReturn(3, EOperator.返回, lstHead.SelectedItem); Close(); };
            Controls.Add(lstHead);
            Controls.Add(btnReturn);
            Text = "数据表头提取设置";
            // The list binds at Load, so CrossPageData may be assigned after construction as long
            // as it is before Show.
            Load += (s, e) => lstHead.DataSource = CrossPageData?.excelHead;
        }
    }
}
