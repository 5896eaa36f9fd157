/*
 * Extension methods on DateTime that give week and day indexes, compact date and time strings,
 * seconds since midnight, and the first or last day of the current or previous week, month,
 * quarter and year. The range helpers treat a week as running Monday to Sunday. GetWeekIndexOfYear
 * instead counts seven-day blocks from January 1. The Last helpers shift the results of the This
 * helpers, so changing GetThisWeek1, GetThisWeek7 or GetThisMonth1 also changes what those Last
 * helpers return. Every range result is at midnight.
 */
using ixnotia.Mappers;
using System;

public static class DateTimeExtensions
{
    #region 日期GetXXXEx简化函数

    /// <summary>
    /// 返回日期的星期索引[2023/12/01为周五]
    /// </summary>
    /// <returns></returns>
    public static int GetWeekIndexOfYear(this DateTime dt)
    {
        // Counts seven-day blocks from January 1 rather than calendar weeks: days 1 to 7 give 1,
        // day 8 gives 2, and day 365 gives (365+6)/7 = 53.
        return (dt.DayOfYear + 6) / 7;
    }

    /// <summary>
    /// 返回日期是哪个月的第几天
    /// </summary>
    /// <returns></returns>
    public static int GetDayIndexOfMonth(this DateTime dt)
    {
        return dt.Day;
    }
    
    /// <summary>
    /// 返回日期在周几
    /// </summary>
    /// <returns></returns>
    public static int GetDayIndexOfWeek(this DateTime dt)
    {
        int dayIndex = (int)dt.DayOfWeek;
        return dayIndex;
    }

    /// <summary>
    /// 返回日期词汇第几周
    /// </summary>
    /// <returns></returns>
    public static string GetWeekDesc(this DateTime dt)
    {
        // Pairs dt.Year with the block index, so December 31 is reported as week 53 of its own
        // year.
        return $"{dt.Year}年第{dt.GetWeekIndexOfYear()}周";
    }

    /// <summary>
    /// 返回日期词汇几月份
    /// </summary>
    /// <returns></returns>
    public static string GetMonthDesc(this DateTime dt)
    {
        return $"{dt.Year}年{dt.Month:00}月";
    }


    /// <summary>
    /// yyyyMMdd
    /// </summary>
    /// <returns></returns>
    public static string GetDateStringEx(this DateTime dt)
    {
        return dt.ToString("yyyyMMdd");
    }

    /// <summary>
    /// HHmmss
    /// </summary>
    /// <returns></returns>
    public static string GetTimeStringEx(this DateTime dt)
    {
        // Hour runs 0 to 23 and each part is zero-padded, so 9:05:07 PM gives 210507.
        return $"{dt.Hour:00}{dt.Minute:00}{dt.Second:00}";
    }

    /// <summary>
    /// yyyyMMddHHmmss
    /// </summary>
    /// <returns></returns>
    public static string GetDateTimeStringEx(this DateTime dt)
    {
        return dt.ToString("yyyyMMddHHmmss");
    }

    #endregion

    public static void TestDayOfWeek(this DateTime date)
    {
        Console.WriteLine($"日期: {date:yyyy-MM-dd}");
        Console.WriteLine($"DayOfWeek原始值: {(int)date.DayOfWeek}");
        // Shifts to a Monday-based index: Monday (1) becomes 0 and Sunday (0) becomes (0+6)%7 = 6.
        Console.WriteLine($"转换后的值: {((int)date.DayOfWeek + 6) % 7}");
        Console.WriteLine($"实际星期几: {date.DayOfWeek}");
    }

    public static void Print(this DateTime dt)
    {
        Console.WriteLine(dt.ToString("yyyy-MM-dd"));
    }

    public static void PrintMore(this DateTime dt)
    {
        Console.WriteLine(dt.ToString("yyyy-MM-dd HH:mm:ss"));
    }

    #region 日期GetThisXXX()简化函数

    /// <summary>
    /// 获取本周第一天（周一）
    /// </summary>
    public static DateTime GetThisWeek1(this DateTime dt)
    {
        // 确保获取的是周一
        int dayOfWeek = (int)dt.DayOfWeek;
        // Sunday (0) belongs to the week that began six days earlier, while other days step back
        // to Monday, for example Wednesday (3) subtracts 2; .Date drops the time of day.
        int daysToSubtract = dayOfWeek == 0 ? 6 : dayOfWeek - 1;
        return dt.AddDays(-daysToSubtract).Date;
    }

    /// <summary>
    /// 获取本周最后一天（周日）
    /// </summary>
    public static DateTime GetThisWeek7(this DateTime dt)
    {
        // 确保获取的是周日
        int dayOfWeek = (int)dt.DayOfWeek;
        // A Sunday stays where it is, and other days move forward, for example Wednesday (3) adds
        // 4.
        int daysToAdd = dayOfWeek == 0 ? 0 : 7 - dayOfWeek;
        return dt.AddDays(daysToAdd).Date;
    }

    /// <summary>
    /// 获取本月第一天
    /// </summary>
    public static DateTime GetThisMonth1(this DateTime dt)
    {
        return new DateTime(dt.Year, dt.Month, 1);
    }

    /// <summary>
    /// 获取本月最后一天
    /// </summary>
    public static DateTime GetThisMonth30(this DateTime dt)
    {
        // The first of the next month minus one day gives the true last day, whether that month
        // has 28, 29, 30 or 31 days.
        return dt.GetThisMonth1().AddMonths(1).AddDays(-1);
    }

    /// <summary>
    /// 获取本季度第一天
    /// </summary>
    public static DateTime GetThisQuarter1(this DateTime dt)
    {
        // 计算当前日期所在的季度
        int quarter = (dt.Month - 1) / 3;

        // 获取该季度的第一个月
        int firstMonthOfQuarter = quarter * 3 + 1;

        // 返回该季度的第一天
        return new DateTime(dt.Year, firstMonthOfQuarter, 1);
    }

    /// <summary>
    /// 获取本季度最后一天
    /// </summary>
    public static DateTime GetThisQuarter90(this DateTime dt)
    {
        // 获取本季度第一天
        DateTime firstDayOfQuarter = dt.GetThisQuarter1();

        // 季度最后一天 = 季度第一天 + 3个月 - 1天
        DateTime lastDayOfQuarter = firstDayOfQuarter
            .AddMonths(3)
            .AddDays(-1);

        // For a date in August, the quarter starts on July 1, plus three months gives October 1,
        // and minus one day gives September 30.
        return lastDayOfQuarter;
    }

    /// <summary>
    /// 获取本年第一天
    /// </summary>
    public static DateTime GetThisYear1(this DateTime dt)
    {
        return new DateTime(dt.Year, 1, 1);
    }

    /// <summary>
    /// 获取本年最后一天
    /// </summary>
    public static DateTime GetThisYear365(this DateTime dt)
    {
        return new DateTime(dt.Year, 12, 31);
    }

    #endregion

    #region GetLastXXX()简化函数

    /// <summary>
    /// 获取上周第一天
    /// </summary>
    public static DateTime GetLastWeek1(this DateTime dt)
    {
        // Steps back seven days from this week's Monday; a Sunday input still uses the week that
        // ends on that Sunday.
        return dt.GetThisWeek1().AddDays(-7);
    }

    /// <summary>
    /// 获取上周最后天
    /// </summary>
    public static DateTime GetLastWeek7(this DateTime dt)
    {
        return dt.GetThisWeek7().AddDays(-7);
    }

    /// <summary>
    /// 获取上月第一天
    /// </summary>
    public static DateTime GetLastMonth1(this DateTime dt)
    {
        // Starting from day 1 keeps AddMonths from clamping the day, and January rolls back to
        // December of the year before.
        return dt.GetThisMonth1().AddMonths(-1);
    }

    /// <summary>
    /// 获取上月最后天
    /// </summary>
    public static DateTime GetLastMonth30(this DateTime dt)
    {
        // The day before this month's first day is the last day of the previous month.
        return dt.GetThisMonth1().AddDays(-1);
    }

    /// <summary>
    /// 获取上年第一天
    /// </summary>
    public static DateTime GetLastYear1(this DateTime dt)
    {
        return new DateTime(dt.Year - 1, 1, 1);
    }

    /// <summary>
    /// 获取上年最后天
    /// </summary>
    public static DateTime GetLastYear365(this DateTime dt)
    {
        return new DateTime(dt.Year - 1, 12, 31);
    }

    #endregion

    #region 日期数值转换

    /// <summary>
    /// 到秒（秒数）
    /// </summary>
    public static int GetIntSeconds(this DateTime dt)
    {
        // Gives seconds since midnight with milliseconds dropped: 01:02:03 gives 3723, and the
        // largest possible value is 86399.
        return (int)(dt.Hour * 60 * 60 + dt.Minute * 60 + dt.Second);
    }

    /// <summary>
    /// 到秒(数值）
    /// </summary>
    public static int ToSeconds(this DateTime dt)
    {
        return dt.GetIntSeconds();
    }

    #endregion
}
