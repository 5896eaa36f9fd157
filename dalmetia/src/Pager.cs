/*
 * A paging bar whose page count comes from RecordCount and PageSize. Every assignment to
 * CurrentPageIndex clamps the value, enables or disables the first, previous, next and last
 * buttons, writes "page/pages[records]" into the text box and raises PageChanged. The navigation
 * buttons and the Enter key in the page box move the index through that setter and then raise
 * ExportCurrent with the resulting index. PageCount is recomputed only inside the RecordCount
 * setter, so PageSize has to be set before RecordCount for the count to match.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Collections.Generic;

namespace dalmetia
{
    /// <summary>
    /// 分页控件。
    /// </summary>
    public partial class Pager : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The add and remove accessors of the three public events combine subscribers into these
        /// fields, which the raise methods read directly.
        /// </summary>
        private PageChangedEventHandler pageChangedHandler;
        private ExportCurrentEventHandler exportCurrentHandler;
        private ExportAllEventHandler exportAllHandler;
        private int _pageSize = 50;
        private int _currentPageIndex = 0;
        /// <summary>
        /// Derived only by the RecordCount setter; it is zero when there are no records.
        /// </summary>
        private int _pageCount;
        private int _recordCount = 0;
        private bool _showExportButton = true;
        private DevExpress.XtraEditors.LabelControl lblPageCount;
        private DevExpress.XtraEditors.TextEdit txtCurrentPage;
        private DevExpress.XtraEditors.SimpleButton btnFirst;
        private DevExpress.XtraEditors.SimpleButton btnNext;
        private DevExpress.XtraEditors.SimpleButton btnPrevious;
        private DevExpress.XtraEditors.SimpleButton btnLast;
        private DevExpress.XtraEditors.SimpleButton btnExportCurrent;
        private DevExpress.XtraEditors.SimpleButton btnExportAll;
        private DevExpress.XtraEditors.ComboBoxEdit cboPages;
        private DevExpress.XtraEditors.LabelControl lblPage;
        /// <summary>
        /// Replaced by RefreshData and disposed in ReleaseComponents.
        /// </summary>
        private PagerInfo _pagerInfo = new PagerInfo(0, 0, 50);
        private System.ComponentModel.Container components;
        private static Pager InterruptParam;

        /// <summary>
        /// 页面改变事件
        /// </summary>
        [Category("自定义")]
        [Description("页面改变事件")]
        public event PageChangedEventHandler PageChanged
        {
            add
            {
                this.pageChangedHandler = (PageChangedEventHandler)Delegate.Combine(this.pageChangedHandler, value);
            }
            remove
            {
                this.pageChangedHandler = (PageChangedEventHandler)Delegate.Remove(this.pageChangedHandler, value);
            }
        }
        /// <summary>
        /// 导出当前页事件
        /// </summary>
        [Category("自定义")]
        [Description("导出当前页事件")]
        public event ExportCurrentEventHandler ExportCurrent
        {
            add
            {
                this.exportCurrentHandler = (ExportCurrentEventHandler)Delegate.Combine(this.exportCurrentHandler, value);
            }
            remove
            {
                this.exportCurrentHandler = (ExportCurrentEventHandler)Delegate.Remove(this.exportCurrentHandler, value);
            }
        }
        /// <summary>
        /// 导出全部页事件
        /// </summary>
        [Category("自定义")]
        [Description("导出全部页事件")]
        public event ExportAllEventHandler ExportAll
        {
            add
            {
                this.exportAllHandler = (ExportAllEventHandler)Delegate.Combine(this.exportAllHandler, value);
            }
            remove
            {
                this.exportAllHandler = (ExportAllEventHandler)Delegate.Remove(this.exportAllHandler, value);
            }
        }

        public PagerInfo PagerInfo
        {
            get { return _pagerInfo; }
        }

        private void ApplyPagerInfo(PagerInfo value)
        {
            this._pagerInfo = value;
            // RecordCount is assigned before PageSize, so the page count computed here still uses
            // the page size held before this call. The RecordCount setter also re-applies the
            // current index, which raises PageChanged.
            this.RecordCount = value.RecordCount;
            this.PageSize = value.PageSize;
            // An index past the last page sends the pager back to the first page, raising
            // PageChanged a second time.
            if (value.CurrentPageIndex > this.PageCount - 1)
            {
                this.CurrentPageIndex = 0;
            }
        }

        public Pager()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.ReleaseComponents();
            }
            base.Dispose(disposing);
        }

        private void ReleaseComponents()
        {
            // PagerInfo is disposed before the designer components are released.
            if (this._pagerInfo != null)
            {
                this._pagerInfo.Dispose();
            }
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        protected virtual void OnPageChanged(EventArgs e)
        {
            if (this.pageChangedHandler != null)
            {
                // The cast requires callers to pass a PageChangedEventArgs; the CurrentPageIndex
                // setter always does.
                this.pageChangedHandler(this, (PageChangedEventArgs)e);
            }
        }

        #region 自定义属性
        /// <summary>
        /// 是否显示导出按钮。
        /// </summary>
        [Category("自定义")]
        [Description("是否显示导出按钮。")]
        [DefaultValue(true)]
        public bool ShowExportButton
        {
            get
            {
                return this._showExportButton;
            }
            set
            {
                // Only the flag is stored; this setter does not touch the export buttons.
                this._showExportButton = value;
            }
        }

        /// <summary>
        /// 设置或获取一页中显示的记录数目
        /// </summary>
        [Category("自定义")]
        [Description("设置或获取一页中显示的记录数目")]
        [DefaultValue(50)]
        public int PageSize
        {
            get { return this._pageSize; }
            set
            {
                // Values are clamped to 10 through 1000, so 5 becomes 10 and 2000 becomes 1000.
                if (value < 10)
                {
                    value = 10;
                }
                if (value > 1000)
                {
                    value = 1000;
                }
                this._pageSize = value;
            }
        }

        /// <summary>
        /// 获取记录总页数
        /// </summary>
        [Category("自定义")]
        [Description("获取记录总页数")]
        [DefaultValue(0)]
        public int PageCount
        {
            get { return this._pageCount; }
        }

        /// <summary>
        /// 设置或获取记录总数
        /// </summary>
        [Category("自定义")]
        [Description("设置或获取记录总数")]
        public int RecordCount
        {
            get { return this._recordCount; }
            set
            {
                if (value < 0)
                {
                    value = 0;
                }
                this._recordCount = value;
                // Rounds up by adding one page and removing it again when the division is exact.
                // With a page size of 50, 120 records give 2 + 1 = 3 pages, 100 records give 3 - 1
                // = 2, and 0 records give 1 - 1 = 0.
                this._pageCount = this._recordCount / this._pageSize + 1;
                if (this._recordCount % this._pageSize == 0)
                {
                    this._pageCount--;
                }
                this.lblPageCount.Text = "共 " + this._pageCount + " 页";
                // Re-applying the stored index clamps it to the new page count and raises
                // PageChanged, even when the index does not change.
                this.CurrentPageIndex = this._currentPageIndex;
            }
        }

        /// <summary>
        /// 当前的页面索引, 开始为0
        /// </summary>
        [Category("自定义")]
        [Description("当前的页面索引, 开始为0")]
        [Browsable(false)]
        [DefaultValue(0)]
        public int CurrentPageIndex
        {
            get
            {
                return this._currentPageIndex;
            }
            set
            {
                if (value < 0)
                {
                    value = 0;
                }
                // When _pageCount is 0, this upper clamp turns the 0 from the lower clamp into -1,
                // so an empty pager holds index -1 and shows "0/0[0]".
                if (value >= this._pageCount)
                {
                    value = this._pageCount - 1;
                }
                this._currentPageIndex = value;
                this.btnFirst.Enabled = true;
                this.btnPrevious.Enabled = true;
                this.btnNext.Enabled = true;
                this.btnLast.Enabled = true;
                // With a single page, index 0 matches both checks and all four navigation buttons
                // end up disabled.
                if (this._currentPageIndex == 0)
                {
                    this.btnFirst.Enabled = false;
                    this.btnPrevious.Enabled = false;
                }
                if (this._currentPageIndex == this._pageCount - 1)
                {
                    this.btnNext.Enabled = false;
                    this.btnLast.Enabled = false;
                }
                this.txtCurrentPage.Text = string.Concat(new object[]
                {
                    this._currentPageIndex + 1,
                    "/",
                    this._pageCount,
                    "[",
                    this._recordCount,
                    "]"
                });
                // The event fires on every assignment, including one that repeats the current
                // index.
                this.OnPageChanged(new PageChangedEventArgs(this._currentPageIndex));
            }
        }
        #endregion

        public void InitPageInfo(int style)
        {
            this.cboPages.Properties.Items.Clear();
            switch (style)
            {
                case 1:
                    // Each entry shows the record range of a full page. With a page size of 50, i
                    // = 1 gives "第2页 (51-100)", and the last page shows its full range even when
                    // it holds fewer records.
                    for (int i = 0; i < this._pageCount; i++)
                    {
                        this.cboPages.Properties.Items.Add(string.Concat(new object[]
                        {
                            "第",
                            i + 1,
                            "页 (",
                            i * this._pageSize + 1,
                            "-",
                            (i + 1) * this._pageSize,
                            ")"
                        }));
                    }
                    this.cboPages.PerformLayout();
                    break;
                case 2:
                    // Style 2 lists "第n页/N页" for every page. Any style other than 1 or 2 leaves
                    // the list empty.
                    for (int j = 0; j < this._pageCount; j++)
                    {
                        this.cboPages.Properties.Items.Add(string.Concat(new object[]
                        {
                            "第",
                            j + 1,
                            "页/",
                            this._pageCount,
                            "页"
                        }));
                    }
                    break;
            }
            // Shows the list entry at the current index. With an empty list or an index of -1, the
            // text is left as it is.
            if (this._currentPageIndex >= 0 && this._currentPageIndex < this.cboPages.Properties.Items.Count)
            {
                this.cboPages.Text = this.cboPages.Properties.Items[this._currentPageIndex].ToString();
            }
        }

        private void RaiseExportCurrent()
        {
            if (this.exportCurrentHandler != null)
            {
                // Subscribers get the pager as sender and the index after navigation, which may be
                // unchanged if the button could not move.
                this.exportCurrentHandler(this, new PageChangedEventArgs(this._currentPageIndex));
            }
        }

        public void RefreshData(int pageIndex)
        {
            // The index is written into the current PagerInfo and the field directly, bypassing
            // the setter. ApplyPagerInfo then swaps in a new PagerInfo built from the current
            // counts and clamps the index through the RecordCount setter.
            this.PagerInfo.CurrentPageIndex = pageIndex;
            this._currentPageIndex = pageIndex;
            this.ApplyPagerInfo(new PagerInfo(this._recordCount, this._currentPageIndex, this._pageSize));
        }

        private void OnResetClick(object sender, EventArgs e)
        {
            this.CurrentPageIndex = 0;
            this.RaiseExportCurrent();
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            if (this._currentPageIndex > 0)
            {
                // Evaluates as a read of the index followed by a setter call with the value minus
                // one, so the buttons, text box and PageChanged are all updated.
                this.CurrentPageIndex--;
            }
            // ExportCurrent is raised even when the pager is already on the first page and the
            // index did not move.
            this.RaiseExportCurrent();
        }

        private void btnFirst_Click(object sender, EventArgs e)
        {
            if (this._currentPageIndex > 0)
            {
                this.CurrentPageIndex = 0;
            }
            this.RaiseExportCurrent();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (this._currentPageIndex < this._pageCount - 1)
            {
                this.CurrentPageIndex++;
            }
            // ExportCurrent is raised even when the pager is already on the last page.
            this.RaiseExportCurrent();
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            if (this._currentPageIndex < this._pageCount - 1)
            {
                this.CurrentPageIndex = this.PageCount - 1;
            }
            this.RaiseExportCurrent();
        }

        private void txtCurrentPage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int num = -1;
                if (!int.TryParse(this.txtCurrentPage.Text.Trim(), out num))
                {
                    // Unparsable input is replaced with the plain one-based page number, not the
                    // "page/pages[records]" form the setter writes.
                    this.txtCurrentPage.Text = (this._currentPageIndex + 1).ToString();
                    this.txtCurrentPage.SelectAll();
                }
                else
                {
                    // User input is one-based. For 3 pages, "0" becomes -1 and then 0, "9" becomes
                    // 8 and then 2, and "4" becomes 3, which is not greater than 3 and is left for
                    // the setter to clamp to 2.
                    int currentPageIndex = num - 1;
                    if (currentPageIndex < 0)
                    {
                        currentPageIndex = 0;
                    }
                    else
                    {
                        if (currentPageIndex > this._pageCount)
                        {
                            currentPageIndex = this.PageCount - 1;
                        }
                    }
                    this.CurrentPageIndex = currentPageIndex;
                    this.RaiseExportCurrent();
                }
            }
        }

        private void cboPages_SelectedIndexChanged(object sender, EventArgs e)
        {
            PageChangedEventHandler handler = this.pageChangedHandler;
            if (handler != null)
            {
                // PageChanged is raised directly with the combo box index, without going through
                // CurrentPageIndex, so the buttons and the page text box are not updated.
                handler(this, new PageChangedEventArgs(this.cboPages.SelectedIndex));
            }
        }

        private void btnExportCurrent_Click(object sender, EventArgs e)
        {
            if (this.exportCurrentHandler != null)
            {
                // Unlike RaiseExportCurrent, the clicked button is passed as sender instead of the
                // pager.
                this.exportCurrentHandler(sender, new PageChangedEventArgs(this._currentPageIndex));
            }
        }

        public class NameSpaceEx
        {
            /// <summary>
            /// Matches the zero-based CurrentPageIndex, whose first page is 0.
            /// </summary>
            public const int FirstPageId = 0;
            private static NameSpaceEx PublishException;

            public NameSpaceEx()
            {
            }
            internal static void EnableException()
            {
            }
            internal static void DisableException()
            {
            }
            internal static bool QueryException()
            {
                return true;
            }
            internal static NameSpaceEx RunException()
            {
                return null;
            }
            internal static void CalcException()
            {
            }
            internal static void RegisterException()
            {
            }
        }

        static Pager()
        {
            Mappers.RecordRequestMapper.RestartConfiguration();
            Mappers.RecordRequestMapper.CompareConfiguration();
            Mappers.RecordRequestMapper.MapConfiguration();
            Expressions.StubRequestExpression.CallOrder();
        }
        internal static bool ComputeParam()
        {
            return true;
        }
        internal static Pager ResolveParam()
        {
            return null;
        }
        internal static void SetParam(object target, int minimum)
        {
        }
        internal static void NewParam(object first, object second)
        {
        }
        internal static void CountParam(object target, int number)
        {
        }
        internal static int ChangeParam(object value)
        {
            return 0;
        }
        internal static void TestParam()
        {
        }
        internal static void PopParam()
        {
        }
        internal static object LogoutParam(int id)
        {
            return null;
        }
        internal static object SelectParam(object value)
        {
            return null;
        }
        internal static void RestartParam(object first, object second, object third)
        {
        }
        internal static void FlushParam(object first, object second)
        {
        }
        internal static object AssetParam(object value)
        {
            return null;
        }
        internal static void VisitParam(object first, object second, object third)
        {
        }
    }
}
