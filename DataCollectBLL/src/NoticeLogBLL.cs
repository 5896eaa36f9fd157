/*
 * Builds a combined list of recent login and error log entries and maps the rows onto
 * NoticeLogModel. Both query forms keep rows inserted within the last three days, join ProductInfo
 * for the product name, and sort newest first.
 */
using ixnotia.Util;
using alvonor;
using DataCollect.DAL;
using DataCollect.Helper;
using DataCollect.Models.Models;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace DataCollect.BLL
{
    public class NoticeLogBLL : MySql_BaseBLL<NoticeLogModel>
    {
        public List<NoticeLogModel> GetNoticeLogList(bool bOnlyError)
        {
            // The cutoff is the current time minus three days, so each call covers the preceding
            // 72 hours.
            string strCurDateTime = DateTime.Now.AddDays(-3).GetDateTimeStringEx();
            string strSql = $@"
(
	SELECT
		ll.Id as nXLog,
		ll.nSoftId,
		pi.sSoftName,
		1 AS nLogType,
		'登录' AS sLogType,
		'软件登录' AS sLogMsg,
		ll.sLicense,
		ll.sInsertTime
	FROM
		LoginLog ll
	INNER JOIN ProductInfo pi ON pi.nSoftId = ll.nSoftId
	WHERE
		ll.sInsertTime > '{strCurDateTime}'
)
UNION ALL
	(
		SELECT
			el.Id as nXLog,
			el.nSoftId,
			pi.sSoftName,
			2 AS nLogType,
			'错误' AS sLogType,
			el.sErrorMsg AS sLogMsg,
			el.sLicense,
			el.sInsertTime
		FROM
			ErrorLog el
		INNER JOIN ProductInfo pi ON pi.nSoftId = el.nSoftId
		WHERE
			el.sInsertTime > '{strCurDateTime}'
	)
ORDER BY
	sInsertTime DESC
";
            // When only errors are wanted, the error half of the query replaces the whole UNION.
            // nLogType is 1 for login rows and 2 for error rows.
            if (bOnlyError.IsTrue())
            {
                strSql = $@"
		SELECT
			el.Id as nXLog,
			el.nSoftId,
			pi.sSoftName,
			2 AS nLogType,
			'错误' AS sLogType,
			el.sErrorMsg AS sLogMsg,
			el.sLicense,
			el.sInsertTime
		FROM
			ErrorLog el
		INNER JOIN ProductInfo pi ON pi.nSoftId = el.nSoftId
		WHERE
			el.sInsertTime > '{strCurDateTime}'
ORDER BY
	sInsertTime DESC

";
            }

            // The column list is taken from all NoticeLogModel properties, so the SQL aliases must
            // match those property names.
            string strCols = ModelHelper.GetAllCols(typeof(NoticeLogModel)).JoinByComma();
            return this.GetModelListByDirectSql(strSql, strCols, null);
        }


    }

}
