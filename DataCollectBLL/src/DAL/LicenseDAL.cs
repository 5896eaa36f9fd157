using System.Linq;
using alvonor;
using DataCollect.Models;
using ixnotia.Util;
using MySql.Data.MySqlClient;

namespace DataCollect.DAL
{
    public class LicenseDAL : MySql_BaseDAL<LicenseModel>
    {
        public LicenseModel GetLicense(int nSoftId, string sLicense)
            => GetModel(LicenseModel.Cols, "nSoftId=@nSoftId and sLicense=@sLicense",
                new[] { new MySqlParameter("@nSoftId", nSoftId), new MySqlParameter("@sLicense", sLicense) });

        /// <summary>Takes a stocked licence of the product (unused, no order's sNumId on it) for the order sNumId, or null;
        /// the row is marked only while still untaken, so two orders never get the same key.</summary>
        public LicenseModel TakeStockLicense(int nSoftId, string sNumId)
        {
            LicenseModel model;
            while ((model = GetModelList(LicenseModel.Cols, "nSoftId=@nSoftId and nUsed=0 and (sNumId is null or sNumId='')", "Id", new[] { new MySqlParameter("@nSoftId", nSoftId) }).FirstOrDefault()) != null)
            {
                model.sNumId = sNumId;
                if (Update(model, "sNumId", "Id=@Id and nUsed=0 and (sNumId is null or sNumId='')", new MySqlParameter("@Id", model.Id))) return model;
            }
            return null;
        }

        public bool SaveEmail(LicenseModel model) => Update(model, "sEmail");
    }

    public class BindDAL : MySql_BaseDAL<BindModel>
    {
        public BindModel GetBindObj(int nSoftId, string sLicense, string sMacId)
            => GetModel(ColListHelper.GetSelectCols<BindModel>(), "nSoftId=@nSoftId and sLicense=@sLicense and sMacId=@sMacId",
                new[] { new MySqlParameter("@nSoftId", nSoftId), new MySqlParameter("@sLicense", sLicense), new MySqlParameter("@sMacId", sMacId) });

        /// <summary>A binding of this licence on a machine of the same name and setup time (another network card of it).</summary>
        public BindModel GetBindObj(int nSoftId, string sLicense, string sComputerName, string sSetupTime)
            => GetModel(ColListHelper.GetSelectCols<BindModel>(), "nSoftId=@nSoftId and sLicense=@sLicense and sComputerName=@sComputerName and sSetupTime=@sSetupTime",
                new[] { new MySqlParameter("@nSoftId", nSoftId), new MySqlParameter("@sLicense", sLicense),
                    new MySqlParameter("@sComputerName", sComputerName), new MySqlParameter("@sSetupTime", sSetupTime) });

        public int GetBindedCount(int nSoftId, string sLicense)
            => GetCount("nSoftId=@nSoftId and sLicense=@sLicense", new[] { new MySqlParameter("@nSoftId", nSoftId), new MySqlParameter("@sLicense", sLicense) });
    }
}
