/*
 * Turns an EDateSelector choice into a begin/end DateTime pair based on the local clock. Both
 * outputs default to today 00:00:00 through 23:59:59, and each case overwrites one or both; a
 * selector with no case keeps today's range.
 */
using System;

namespace ixnotia.Util
{
    using System.Runtime.CompilerServices;

    public class DateSelectorHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetDateSegment(EDateSelector eDateSelector, out DateTime dateBegin, out DateTime dateEnd)
        {
            // Now is read once so every bound is derived from the same instant.
            DateTime now = DateTime.Now;
            dateBegin = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0).AddDays(0);
            dateEnd = new DateTime(now.Year, now.Month, now.Day, 23, 59, 59).AddDays(0);
            switch (eDateSelector)
            {
                // Both bounds move back together, giving the whole single day two days before
                // today.
                case EDateSelector.前天:
                    dateBegin = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0).AddDays(-2);
                    dateEnd = new DateTime(now.Year, now.Month, now.Day, 23, 59, 59).AddDays(-2);
                    break;
                case EDateSelector.昨天:
                    dateBegin = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0).AddDays(-1);
                    dateEnd = new DateTime(now.Year, now.Month, now.Day, 23, 59, 59).AddDays(-1);
                    break;

                case EDateSelector.今天:
                    break;
                // These cases move only the begin back by N-1 days, so the range covers N calendar
                // days ending today; for example, with -6 on the 10th the range is the 4th
                // 00:00:00 through the 10th 23:59:59.
                case EDateSelector.近4天:
                    dateBegin = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0).AddDays(-3);
                    break;
                case EDateSelector.近3天:
                    dateBegin = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0).AddDays(-2);
                    break;
                case EDateSelector.近2天:
                    dateBegin = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0).AddDays(-1);
                    break;
                case EDateSelector.近7天:
                    dateBegin = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0).AddDays(-6);
                    break;
                case EDateSelector.近15天:
                    dateBegin = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0).AddDays(-14);
                    break;
                case EDateSelector.近30天:
                    dateBegin = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0).AddDays(-29);
                    break;
                case EDateSelector.本周:
                    // DayOfWeek numbers Sunday as 0; remapping it to 7 makes Monday the week
                    // start. On a Wednesday (3) the begin is today minus 2 days and the end is
                    // today plus 4 days.
                    var dayofweek = (int)(now.DayOfWeek);
                    if (dayofweek == 0)
                        dayofweek = 7;

                    dateBegin = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0).AddDays(1 - dayofweek);
                    dateEnd = new DateTime(now.Year, now.Month, now.Day, 23, 59, 59).AddDays(7 - dayofweek);
                    break;
                case EDateSelector.本月:
                    dateBegin = new DateTime(now.Year, now.Month, 1, 0, 0, 0);
                    // Begin plus one month minus one day is the month's last day, then 23h59m is
                    // added, so the end is 23:59:00 rather than the 23:59:59 used elsewhere.
                    dateEnd = dateBegin.AddMonths(1).AddDays(-1).AddHours(23).AddMinutes(59);
                    break;
                case EDateSelector.本年度:
                    dateBegin = new DateTime(now.Year, 1, 1, 0, 0, 0, 0);
                    // Yields the last day of the year at 23:59:00.
                    dateEnd = dateBegin.AddYears(1).AddDays(-1).AddHours(23).AddMinutes(59);
                    break;
                case EDateSelector.近半个月:
                    dateBegin = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0).AddDays(-14);
                    break;
                // Computes the same range as the case for the whole current month above.
                case EDateSelector.本月份:
                    dateBegin = new DateTime(now.Year, now.Month, 1, 0, 0, 0);
                    dateEnd = dateBegin.AddMonths(1).AddDays(-1).AddHours(23).AddMinutes(59);
                    break;
                case EDateSelector.上个月:
                    // The first of this month minus one day is the last day of the previous month,
                    // and in January this rolls back to December of the prior year; begin is then
                    // the first of that same month.
                    dateEnd = new DateTime(now.Year, now.Month, 1, 0, 0, 0).AddDays(-1).AddHours(23).AddMinutes(59);
                    dateBegin = new DateTime(dateEnd.Year, dateEnd.Month, 1);
                    break;
            }
        }
    }
}
