using System;

namespace ixnotia.Util
{
    public static class DateTimeEx
    {
        /// <summary>Milliseconds since 2000-01-01, wrapped to int.</summary>
        public static int EpochSince2000MM() => unchecked((int)(long)(DateTime.Now - new DateTime(2000, 1, 1)).TotalMilliseconds);

        /// <summary>Now as "yyyy-MM-dd HH:mm:ss".</summary>
        public static string GetCurrTime() => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
    }
}

namespace ixnotia
{
    public static class DateTimeHelper
    {
        public static DateTime ToDateTime(int year, int month, int day) => new DateTime(year, month, day);
    }
}
