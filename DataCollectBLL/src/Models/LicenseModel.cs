using ixnotia.Util;

namespace DataCollect.Models
{
    /// <summary>
    /// A licence row (table License) and the client's login request; key/token/mac/hardDisk are what the
    /// desktop client fills in and are no columns.
    /// </summary>
    [Table("License"), PrimaryKey("Id", autoIncrement = true)]
    public class LicenseModel
    {
        /// <summary>
        /// Column list for the License table: the 25 properties above key, in declaration order. A
        /// new column must be added both here and as a property. key, token, mac and hardDisk must
        /// stay out.
        /// </summary>
        public const string Cols = "Id,nSoftId,sLicense,sMacId,sComputerName,sEmail,sIp,sPosition,sDevInfo,sSetupTime,nUsed,nStatus,sStartVip,sEndVip,nDays,nDevNum,sBranchName,sVersion,sNumId,nProcessId,sWinProcs,sLocalIp,sDirectory,sBootTime,sUpdateTime";
        public int Id { get; set; }
        public int nSoftId { get; set; }
        public string sLicense { get; set; }
        public string sMacId { get; set; }
        public string sComputerName { get; set; }
        public string sEmail { get; set; }
        public string sIp { get; set; }
        public string sPosition { get; set; }
        public string sDevInfo { get; set; }
        public string sSetupTime { get; set; }
        /// <summary>
        /// 0 until the first VIP login sets it to 1 and starts the window.
        /// </summary>
        public int nUsed { get; set; }
        public int nStatus { get; set; }
        /// <summary>
        /// Times are stored as text and read back with DateTime.Parse at login.
        /// </summary>
        public string sStartVip { get; set; }
        public string sEndVip { get; set; }
        public int nDays { get; set; }
        /// <summary>
        /// Most machines bound through Bind. A recognised multi-card machine may add a row beyond
        /// this.
        /// </summary>
        public int nDevNum { get; set; }
        public string sBranchName { get; set; }
        public string sVersion { get; set; }
        public string sNumId { get; set; }
        public int nProcessId { get; set; }
        public string sWinProcs { get; set; }
        public string sLocalIp { get; set; }
        public string sDirectory { get; set; }
        public string sBootTime { get; set; }
        public string sUpdateTime { get; set; }

        public string key { get; set; }
        public string token { get; set; }
        public string mac { get; set; }
        public string hardDisk { get; set; }
    }
}
