/*
 * Looks up and records device MAC identifiers in the CoinPortal data source through the base
 * class. IsSelfMobile counts a MAC only when its row has nStatus=1. AutoAddIfNotRecord inserts
 * unknown MACs with status 0, so a newly added MAC does not pass IsSelfMobile.
 */
using System.Collections.Generic;
using System.Linq;
using Back.Models;
using ixnotia.Util;
using alvonor;
using MySql.Data.MySqlClient;

namespace DataCollect.BLL
{
    public class MacBLL : MySql_BaseBLL<MacModel>
    {
        public List<string> GetList()
        {
            string strCols = "sMacId";
            // Only sMacId is selected, so the other model fields stay unset before the projection.
            // No query type is passed here, unlike the other two methods.
            return base.GetModelList(strCols).Select(o => o.sMacId).ToList();
        }

        public bool IsSelfMobile(string strMac)
        {
            List<string> strConds = new List<string>();
            List<MySqlParameter> list = new List<MySqlParameter>();
            strConds.Add("sMacId=@sMacId");
            strConds.Add("nStatus=1");
            list.Add(new MySqlParameter("@sMacId", strMac));
            string strWhere = strConds.JoinBy(" and ");
            // The MAC goes in as a parameter, while the status filter is fixed text in the
            // condition.
            return this.Exist(strWhere, list.ToArray(), EDataQueryType.CoinPortal);
        }
        /// <summary>
        /// 这是一个比较大的问题，手机的Mac都是random, 不会插入数据库，所以这个可以不用，直接拦截mac为空的字符，不用判断MacBLL.AutoAddIfNotRecord(strMac)
        /// </summary>
        /// <param name="strMac"></param>
        /// <returns></returns>
        public bool AutoAddIfNotRecord(string strMac)
        {
            if (strMac.IsFalse())
            {
                return false;
            }
            // Returns true whether or not a row was added, and false only when the MAC string
            // fails IsFalse's test.
            if (!this.ExistByName("sMacId", strMac, EDataQueryType.CoinPortal))
            {
                string strCols = ColListHelper.GetInsertCols<MacModel>();
                MacModel macModel = new MacModel();
                macModel.sMacId = strMac;
                macModel.nStatus = 0;
                macModel.sRemark = "CoinPortalServer";
                this.Add(macModel, strCols);
            }
            return true;
        }
    }
}
