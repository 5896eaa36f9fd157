using System;

namespace dalmetia
{
    public delegate void PageChangedEventHandler(object sender, PageChangedEventArgs e);
    public delegate void ExportCurrentEventHandler(object sender, PageChangedEventArgs e);
    public delegate void ExportAllEventHandler(object sender, PageChangedEventArgs e);

    public class PageChangedEventArgs : EventArgs
    {
        public PageChangedEventArgs(int pageIndex)
        {
            PageIndex = pageIndex;
        }

        public int PageIndex { get; }
    }

    /// <summary>Paging state of a Pager.</summary>
    public class PagerInfo : IDisposable
    {
        public PagerInfo(int recordCount, int currentPageIndex, int pageSize)
        {
            RecordCount = recordCount;
            CurrentPageIndex = currentPageIndex;
            PageSize = pageSize;
        }

        public int RecordCount { get; set; }
        public int CurrentPageIndex { get; set; }
        public int PageSize { get; set; }

        public void Dispose()
        {
        }
    }
}
