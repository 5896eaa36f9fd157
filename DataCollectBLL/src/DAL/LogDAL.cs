using alvonor;
using DataCollect.Models;
using ixnotia.Util;
using MySql.Data.MySqlClient;

namespace DataCollect.DAL
{
    public class LoginLogDAL : MySql_BaseDAL<LoginLogModel>
    {
        /// <summary>
        /// Fills the log row from the licence model through ModelHelper.ConvertModel, and returns
        /// true when Add reports more than zero rows.
        /// </summary>
        public bool AddLoginLog(LicenseModel licenseClientModel)
        {
            var logModel = new LoginLogModel();
            ModelHelper.ConvertModel<LicenseModel, LoginLogModel>(licenseClientModel, logModel);
            return Add(logModel, ColListHelper.GetInsertCols<LoginLogModel>()) > 0;
        }
    }

    public class ErrorLogDAL : MySql_BaseDAL<ErrorLogModel>
    {
        public bool AddErrorLog(string strKind, LicenseModel licenseClientModel, string strMsg)
        {
            // sErrorMsgEx must keep this bracketed layout, because TryUserBLL.AddTryTime reads it
            // back.
            var logModel = new ErrorLogModel
            {
                nSoftId = licenseClientModel.nSoftId,
                sLicense = licenseClientModel.sLicense,
                sErrorMsg = strMsg,
                sErrorMsgEx = $"[{strKind} sLicense:{licenseClientModel.sLicense},sMacId:{licenseClientModel.sMacId},sComputerName:{licenseClientModel.sComputerName}]",
            };
            return Add(logModel, ColListHelper.GetInsertCols<ErrorLogModel>()) > 0;
        }
    }

    /// <summary>
    /// A null sMacId is sent as an empty string, so it only matches rows whose sMacId is empty.
    /// </summary>
    public class BaderDAL : MySql_BaseDAL<BaderModel>
    {
        /// <summary>Is the client's machine on the blacklist?</summary>
        public bool IsBader(LicenseModel licenseClientModel)
            => Exist("sMacId=@sMacId", new[] { new MySqlParameter("@sMacId", licenseClientModel.sMacId ?? "") });
    }
}
