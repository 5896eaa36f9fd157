/*
 * Reads and writes cookie records through the generic MySQL base class. Each call builds its
 * column list from the model type through ColListHelper and holds no state between calls.
 */
using ixnotia.Util;
using alvonor;
using DataCollect.DAL;
using DataCollect.Models;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace DataCollect.BLL
{
    public class BaiduCookieBLL : MySql_BaseBLL<BaiduCookieModel>
    {
        public List<BaiduCookieModel> GetCookieList()
        {
            string strCols = ColListHelper.GetSelectCols<BaiduCookieModel>();
            // The "1=1" condition selects every row from the Cross data source, ordered by nId.
            return this.GetModelList(strCols, "1=1", "nId", eQueryType: EDataQueryType.Cross);
        }

        public bool AddCookie(BaiduCookieModel ck)
        {
            string strCols = ColListHelper.GetInsertCols<BaiduCookieModel>();
            return this.Add(ck, strCols);
        }

        public bool AddCookieList(List<BaiduCookieModel> ckList)
        {
            string strCols = ColListHelper.GetInsertCols<BaiduCookieModel>();
            return this.AddList(ckList, strCols);
        }




    }


}
