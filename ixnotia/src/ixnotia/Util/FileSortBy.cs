namespace ixnotia.Util
{
    /// <summary>
    /// Implicit values from 0, so SortByName is the default.
    /// </summary>
    public enum FileSortBy
    {
        SortByName, SortByCreateTimeAsc, SortByCreateTimeDesc, SortByLastWriteTimeAsc, SortByLastWriteTimeDesc, SortByFileSize,
        SortByTime, SortByCreateTime, SortByModifyTime, SortByAccessTime, SortBySize
    }
}
