using ixnotia.Util;

namespace DataCollect.Models
{
    /// <summary>
    /// Keyed by nSoftId and read by ProductDAL in the default database.
    /// </summary>
    [Table("ProductInfo"), PrimaryKey("nSoftId")]
    public class ProductModel
    {
        public int nSoftId { get; set; }
        public string sSoftName { get; set; }
        public string sCurVer { get; set; }
        /// <summary>Trial length in hours.</summary>
        public string sTryLenth { get; set; }
        public string sAppName { get; set; }
        public string sDownUrl { get; set; }
    }

    /// <summary>A trial code ("test..."); its window starts at first use and lasts nDays.</summary>
    [Table("Trial"), PrimaryKey("Id", autoIncrement = true)]
    public class TrialModel
    {
        public int Id { get; set; }
        public int nSoftId { get; set; }
        public string sLicense { get; set; }
        public int nDays { get; set; }
        /// <summary>
        /// Both times are kept as text. An empty sStartTime marks a code never used, and sEndTime
        /// is read with DateTime.Parse.
        /// </summary>
        public string sStartTime { get; set; }
        public string sEndTime { get; set; }
    }

    /// <summary>One machine's trial of one product; nStatus -1 = banned, 1 = ok.</summary>
    [Table("TryUser"), PrimaryKey("Id", autoIncrement = true)]
    public class TryUserModel
    {
        public int Id { get; set; }
        public int nSoftId { get; set; }
        public string sMacId { get; set; }
        public string sComputerName { get; set; }
        /// <summary>
        /// sEndTime is parsed with DateTime.Parse at trial login; text that does not parse makes
        /// that login throw.
        /// </summary>
        public string sStartTime { get; set; }
        public string sEndTime { get; set; }
        public int nStatus { get; set; }
    }

    /// <summary>
    /// One machine bound to one licence, counted against LicenseModel.nDevNum. sComputerName
    /// together with sSetupTime is used to recognise a machine that is already bound under another
    /// sMacId.
    /// </summary>
    [Table("Bind"), PrimaryKey("Id", autoIncrement = true)]
    public class BindModel
    {
        public int Id { get; set; }
        public int nSoftId { get; set; }
        public string sLicense { get; set; }
        public string sMacId { get; set; }
        public string sComputerName { get; set; }
        public string sSetupTime { get; set; }
        public string sRemark { get; set; }
    }

    /// <summary>
    /// One row per successful login, trial or VIP, filled from the licence model.
    /// </summary>
    [Table("LoginLog"), PrimaryKey("Id", autoIncrement = true)]
    public class LoginLogModel
    {
        public int Id { get; set; }
        public int nSoftId { get; set; }
        public string sLicense { get; set; }
        public string sMacId { get; set; }
        public string sComputerName { get; set; }
        public string sIp { get; set; }
        public string sVersion { get; set; }
    }

    /// <summary>
    /// Written for each refused login before the exception is thrown, so the row is kept even
    /// though the client only gets the exception.
    /// </summary>
    [Table("ErrorLog"), PrimaryKey("Id", autoIncrement = true)]
    public class ErrorLogModel
    {
        public int Id { get; set; }
        public int nSoftId { get; set; }
        public string sLicense { get; set; }
        public string sErrorMsg { get; set; }
        /// <summary>"[kind sLicense:..,sMacId:..,sComputerName:..]", read back by TryUserBLL.AddTryTime.</summary>
        public string sErrorMsgEx { get; set; }
    }

    /// <summary>Blacklisted machine.</summary>
    [Table("Bader"), PrimaryKey("Id", autoIncrement = true)]
    public class BaderModel
    {
        public int Id { get; set; }
        /// <summary>
        /// Matched on exactly this value; the blacklist check sends an empty string when the client
        /// has no sMacId.
        /// </summary>
        public string sMacId { get; set; }
    }

    /// <summary>Rule for a product, for one machine or (sMacId empty) for all; sValue "nostart" stops the program.</summary>
    [Table("BaderRule"), PrimaryKey("Id", autoIncrement = true)]
    public class BaderRuleModel
    {
        public int Id { get; set; }
        public int nSoftId { get; set; }
        public string sMacId { get; set; }
        public string sValue { get; set; }
    }

    /// <summary>
    /// Carries no Table attribute. VerNegoLogModel holds the same fields and maps to VerNegoLog.
    /// </summary>
    public class VerNegoModel
    {
        public int nSoftId { get; set; }
        public string sClientVer { get; set; }
        public string sServerVer { get; set; }
        public string sMacId { get; set; }
        public string sComputerName { get; set; }
    }

    [Table("VerNegoLog"), PrimaryKey("Id", autoIncrement = true)]
    public class VerNegoLogModel
    {
        public int Id { get; set; }
        public int nSoftId { get; set; }
        public string sClientVer { get; set; }
        public string sServerVer { get; set; }
        public string sMacId { get; set; }
        public string sComputerName { get; set; }
    }

    /// <summary>
    /// One row per licence handed out through StoreLicenseBLL. sNumId is the value the 24-hour
    /// count filters on.
    /// </summary>
    [Table("StoreLicense"), PrimaryKey("Id", autoIncrement = true)]
    public class StoreLicenseModel
    {
        public int Id { get; set; }
        public int nSoftId { get; set; }
        public string sMacId { get; set; }
        public string sComputerName { get; set; }
        public string sNumId { get; set; }
    }

    /// <summary>
    /// The key column here is nId, not Id.
    /// </summary>
    [Table("BaiduCookie"), PrimaryKey("nId", autoIncrement = true)]
    public class BaiduCookieModel
    {
        public int nId { get; set; }
        public string sCookie { get; set; }
    }

    [Table("Report"), PrimaryKey("Id", autoIncrement = true)]
    public class ReportModel
    {
        public int Id { get; set; }
        public int nSoftId { get; set; }
        public string sMacId { get; set; }
        public string sContent { get; set; }
    }

    [Table("CollectReport"), PrimaryKey("Id", autoIncrement = true)]
    public class CollectReportModel
    {
        public int Id { get; set; }
        public int nSoftId { get; set; }
        public string sMacId { get; set; }
        public string sContent { get; set; }
    }

    /// <summary>Where a product is published and the versions found there.</summary>
    public class SoftPublishedModel
    {
        public int nSoftId { get; set; }
        public string sVersion { get; set; }
        public string sDownUrl1 { get; set; }
        public string sDownUrl2 { get; set; }
        public string sWebDetail { get; set; }
        public string sLastCheckTime { get; set; }
        public string sVersionFJP { get; set; }
        public string sVersionWebsite { get; set; }
        public string sVersionOnLine { get; set; }
    }

    [Table("Video"), PrimaryKey("Id", autoIncrement = true)]
    public class VideoModel
    {
        public int Id { get; set; }
        public string sVideoCat { get; set; }
        public string sVideoUrl { get; set; }
        public string sCustom5 { get; set; }
    }

    /// <summary>A county (sXianName) of a city.</summary>
    [Table("XianData"), PrimaryKey("nId", autoIncrement = true)]
    public class XianDataModel
    {
        public int nId { get; set; }
        public string sCityNameStd { get; set; }
        public string sXianName { get; set; }
    }
}

namespace DataCollect.Models.Models
{
    /// <summary>
    /// Sits in its own namespace and carries no Table attribute.
    /// </summary>
    public class NoticeLogModel
    {
        public int nXLog { get; set; }
        public int nSoftId { get; set; }
        public string sSoftName { get; set; }
        public int nLogType { get; set; }
        public string sLogType { get; set; }
        public string sLogMsg { get; set; }
        public string sLicense { get; set; }
        public string sInsertTime { get; set; }
    }
}

namespace Cross.Models
{
    /// <summary>
    /// Lives in the Cross database, so Product2024DAL queries it with EDataQueryType.Cross.
    /// </summary>
    [Table("Product2024"), PrimaryKey("nSoftId")]
    public class Product2024Model
    {
        public int nSoftId { get; set; }
        public string sCurVer { get; set; }
        /// <summary>1 = hand out trial codes automatically.</summary>
        public int nAutoLic { get; set; }
        public string sAppName { get; set; }
        public string sDownUrl { get; set; }
        public string sSetupUrl { get; set; }
    }
}

namespace Back.Models
{
    [Table("Mac"), PrimaryKey("Id", autoIncrement = true)]
    public class MacModel
    {
        public int Id { get; set; }
        public string sMacId { get; set; }
        public int nStatus { get; set; }
        public string sRemark { get; set; }
    }
}
