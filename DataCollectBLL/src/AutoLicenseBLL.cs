using System;
using System.Linq;
using alvonor;
using DataCollect.Models;
using ixnotia.Util;
using MySql.Data.MySqlClient;

namespace DataCollect.BLL
{
    /// <summary>Hands out trial codes that are stocked in the Trial table; it makes none.</summary>
    public class AutoLicenseBLL : MySql_BaseBLL<TrialModel>
    {
        /// <summary>A trial code of the product that is unused or still running, "" when there is none.</summary>
        public string GetTryLicense(int nSoftId)
        {
            MySqlParameter[] paras = { new MySqlParameter("@nSoftId", nSoftId), new MySqlParameter("@sNow", DateTime.Now) };
            var trialModel = GetModelList(ColListHelper.GetSelectCols<TrialModel>(), "nSoftId=@nSoftId and (sEndTime is null or sEndTime>@sNow)", "Id", paras).FirstOrDefault();
            return trialModel?.sLicense ?? "";
        }
    }

    public class BaderRuleBLL : MySql_BaseBLL<BaderRuleModel>
    {
        /// <summary>The rule for the client's product and machine (or for all machines of the product), or null.</summary>
        public BaderRuleModel DoDoctorReq(LicenseModel licenseClientModel)
        {
            MySqlParameter[] paras = { new MySqlParameter("@nSoftId", licenseClientModel.nSoftId), new MySqlParameter("@sMacId", licenseClientModel.sMacId ?? "") };
            return GetModelList(ColListHelper.GetSelectCols<BaderRuleModel>(), "nSoftId=@nSoftId and (sMacId=@sMacId or sMacId is null or sMacId='')", "Id", paras).FirstOrDefault();
        }
    }
}
