namespace ixnotia.Util
{
    /// <summary>
    /// Implicit values 0 to 5, so SortByName is the default.
    /// </summary>
    public enum FileSortBy
    {
        SortByName, SortByCreateTimeAsc, SortByCreateTimeDesc, SortByLastWriteTimeAsc, SortByLastWriteTimeDesc, SortByFileSize,
        SortByTime, SortByCreateTime, SortByModifyTime, SortByAccessTime, SortBySize
    }
}
