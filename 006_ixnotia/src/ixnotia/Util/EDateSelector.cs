namespace ixnotia.Util
{
    /// <summary>
    /// eCustom is 0, so default(EDateSelector) and uninitialized fields mean eCustom rather than a
    /// preset range.
    /// </summary>
    public enum EDateSelector
    {
        eCustom, eToday, eYesterday, eThisWeek, eLastWeek, eThisMonth, eLastMonth, eThisYear, eLastYear, eAllDate
    }
}
