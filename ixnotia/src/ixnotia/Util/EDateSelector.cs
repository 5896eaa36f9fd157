/*
 * Date-range selector enum numbered from zero in declared order, so eCustom is the default.
 */
namespace ixnotia.Util
{
    public enum EDateSelector
    {
        eCustom, eToday, eYesterday, eThisWeek, eLastWeek, eThisMonth, eLastMonth, eThisYear, eLastYear, eAllDate,
        /// <summary>
        /// These members carry on the numbering after eAllDate, which is 9, so 前天 is 10.
        /// </summary>
        前天, 昨天, 今天, 近2天, 近3天, 近4天, 近7天, 近15天, 近30天, 近半个月, 本周, 本月, 本月份, 上个月, 本年度
    }
}
