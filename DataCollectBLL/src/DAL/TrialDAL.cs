using System;
using alvonor;
using DataCollect.Models;
using ixnotia.Util;
using MySql.Data.MySqlClient;

namespace DataCollect.DAL
{
    public class TrialDAL : MySql_BaseDAL<TrialModel>
    {
        /// <summary>
        /// Looks a trial code up by the code alone, without nSoftId.
        /// </summary>
        public TrialModel GetTrailModel(string sLicense)
            => GetModel(ColListHelper.GetSelectCols<TrialModel>(), "sLicense=@sLicense", new[] { new MySqlParameter("@sLicense", sLicense) });

        /// <summary>First use of a trial code: it is usable from now for nDays days.</summary>
        public bool SetUsableTimeRange(TrialModel trialModel)
        {
            // The passed model is changed as well, so the caller holds the new times. Only these
            // two columns are written. For example, nDays 7 gives an end seven days after the
            // start; nDays 0 makes start and end equal.
            trialModel.sStartTime = DateTime.Now.GetDateTimeStringEx();
            trialModel.sEndTime = DateTime.Now.AddDays(trialModel.nDays).GetDateTimeStringEx();
            return Update(trialModel, "sStartTime,sEndTime");
        }
    }

    public class TryUserDAL : MySql_BaseDAL<TryUserModel>
    {
        /// <summary>
        /// Every query in this class matches all three values, in the order WHERE names them.
        /// </summary>
        private static MySqlParameter[] _Paras(int nSoftId, string sMacId, string sComputerName) => new[] {
            new MySqlParameter("@nSoftId", nSoftId), new MySqlParameter("@sMacId", sMacId), new MySqlParameter("@sComputerName", sComputerName) };
        private const string WHERE = "nSoftId=@nSoftId and sMacId=@sMacId and sComputerName=@sComputerName";

        public TryUserModel GetTryUserObj(int nSoftId, string sMacId, string sComputerName)
            => GetModel(ColListHelper.GetSelectCols<TryUserModel>(), WHERE, _Paras(nSoftId, sMacId, sComputerName));

        /// <summary>
        /// Removes the row for good instead of marking it deleted.
        /// </summary>
        public bool DeleteIfExist(int nSoftId, string sMacId, string sComputerName)
            => Delete(WHERE, _Paras(nSoftId, sMacId, sComputerName), EDeleteType.PhysicalDelete);
    }
}
