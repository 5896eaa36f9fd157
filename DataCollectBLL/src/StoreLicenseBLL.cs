/*
 * Handles license requests recorded in the store log. TryGetLicense builds a license from the
 * product id and sNumId through AutoLicenseBuilder. It then removes any trial record for the same
 * product, MAC and computer name. AddStoreLog inserts the request with the model's insert columns.
 */
using ixnotia.Util;
using alvonor;
using DataCollect.Helper;
using DataCollect.Models;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataCollect.BLL
{
    public class StoreLicenseBLL : MySql_BaseBLL<StoreLicenseModel>
    {
        /// <summary>
        /// Trial-user data access, used to drop the trial entry once a license is produced.
        /// </summary>
        DataCollect.DAL.TryUserDAL _tryUserDAL = new DataCollect.DAL.TryUserDAL();
        public bool CanGetLicense(StoreLicenseModel storeObj, ref string strError)
        {
            return true;
        }

        public string TryGetLicense(StoreLicenseModel storeObj, ref string strError)
        {
            string strLicense = AutoLicenseBuilder.Get(storeObj.nSoftId, storeObj.sNumId);
            // The license is built before the trial row is deleted, and the delete's result is not
            // checked.
            _tryUserDAL.DeleteIfExist(storeObj.nSoftId, storeObj.sMacId, storeObj.sComputerName);
            return strLicense;
        }


        public bool AddStoreLog(StoreLicenseModel storeObj)
        {
            string strInsertCols = ColListHelper.GetInsertCols<StoreLicenseModel>();
            return this.Add(storeObj, strInsertCols);
        }

        private int GetStoreLogCount24(int nSoftId, StoreLicenseModel storeObj)
        {
            // Counts log rows for the same sNumId inserted within the last 24 hours, with both
            // values passed as parameters.
            string strStartTime = DateTime.Now.AddDays(-1).GetDateTimeStringEx();
            List<MySqlParameter> lstParas = new List<MySqlParameter>();
            lstParas.Add(new MySqlParameter("sNumId", storeObj.sNumId));
            lstParas.Add(new MySqlParameter("sInsertTime", strStartTime));
            string strWhere = "sNumId=@sNumId and sInsertTime>@sInsertTime";
            string strCols = ColListHelper.GetSelectCols<StoreLicenseModel>();
            return this.GetCount(strWhere, lstParas.ToArray());
        }

        public string GetTaobaoLink(int nProductId)
        {
            return "https://item.taobao.com/item.htm?id=100000000000";
        }



    }

}
