/*
 * Produces per-day counts as JSON arrays for two series: trial users, and logins whose license
 * text starts with "20". Each method takes at most nLastDays grouped rows from MySQL. It then adds
 * a zero-count entry for any day in the window that has no row and sorts the list by date string.
 */
using ixnotia.Util;
using alvonor;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataCollect.BLL
{
    public class StatBLL : MySql_BaseBLL<Base_X_BLL>
    {

        public string GetTryUserCountLastXDays(int nLastDays)
        {
            List<JObject> dailyCountList = alvonor.MySqlHelperEx.GetDataTable($@"
SELECT
	DATE_FORMAT(sInsertTime, '%Y-%m-%d') AS sDate,
	CAST(DAY(sInsertTime) AS CHAR) AS sDay,
	count(*) AS nCount
FROM
	TryUser
GROUP BY
	date(sInsertTime)
ORDER BY
	sInsertTime DESC
LIMIT {nLastDays}
").ToJArray().Cast<JObject>().ToList();

            // i runs from -(nLastDays-1) to 0. For nLastDays=7 that covers today and the six days
            // before it. A day counts as present when its yyyy-MM-dd string equals some row's
            // sDate.
            for (int i = 0 - nLastDays + 1; i <= 0; i++)
            {
                DateTime curDate = DateTime.Now.AddDays(i);
                string strCurDate = curDate.ToString("yyyy-MM-dd");
                if (dailyCountList.Where(o => o.GetStringValue("sDate", "") == strCurDate).Count() == 0)
                {
                    JObject emptyObj = new JObject();
                    emptyObj["sDate"] = strCurDate;
                    // sDay is the day of month without padding, matching the text CAST(DAY(...))
                    // gives in SQL, e.g. 5 rather than 05.
                    emptyObj["sDay"] = string.Format("{0:d}", curDate.Day);
                    emptyObj["nCount"] = 0;
                    dailyCountList.Add(emptyObj);
                }
            }
            // yyyy-MM-dd strings sort in calendar order, so the array runs oldest to newest.
            dailyCountList = dailyCountList.OrderBy(o => o["sDate"]).ToList();
            return JsonHelper.JArraytoStr(dailyCountList.ToJArray());

        }

        public string GetVipLoginCountLastXDays(int nLastDays)
        {
            List<JObject> dailyCountList = alvonor.MySqlHelperEx.GetDataTable($@"
SELECT
	DATE_FORMAT(sInsertTime, '%Y-%m-%d') AS sDate,
	CAST(DAY(sInsertTime) AS CHAR) AS sDay,
	count(*) AS nCount
FROM
	LoginLog
WHERE
	sLicense LIKE '20%'
GROUP BY
	date(sInsertTime)
ORDER BY
	Id DESC
LIMIT {nLastDays}
").ToJArray().Cast<JObject>().ToList();

            // The same zero-fill over the same window as the trial-user count.
            for (int i = 0 - nLastDays + 1; i <= 0; i++)
            {
                DateTime curDate = DateTime.Now.AddDays(i);
                string strCurDate = curDate.ToString("yyyy-MM-dd");
                if (dailyCountList.Where(o => o.GetStringValue("sDate", "") == strCurDate).Count() == 0)
                {
                    JObject emptyObj = new JObject();
                    emptyObj["sDate"] = strCurDate;
                    emptyObj["sDay"] = string.Format("{0:d}", curDate.Day);
                    emptyObj["nCount"] = 0;
                    dailyCountList.Add(emptyObj);
                }
            }
            dailyCountList = dailyCountList.OrderBy(o => o["sDate"]).ToList();
            return JsonHelper.JArraytoStr(dailyCountList.ToJArray());

        }
    }
}
