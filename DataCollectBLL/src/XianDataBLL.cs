/*
 * Returns the county rows of one city, matched exactly on the standardized city name sCityNameStd,
 * ordered by nId ascending.
 */
using System.Collections.Generic;


using MySql.Data.MySqlClient;

using DataCollect.Helper;
using ixnotia.Util;
using DataCollect.DAL;
using DataCollect.Models;

using alvonor;
using static bstlib.EQQGroup;
using static bstlib.XzqhtkDmInfo;
using static bstlib.Xzqhmc;
using bstlib;

namespace DataCollect.BLL
{
    public class XianDataBLL : MySql_BaseBLL<XianDataModel>
    {

        public List<XianDataModel> GetXianNameListOfCity(string strCityName)
        {

            // The city name is passed as a MySQL parameter rather than joined into the WHERE text.
            string strWhere = @"sCityNameStd = @strCityName";
            MySqlParameter[] parList =
            {
                new MySqlParameter("@strCityName", strCityName),
            };
            string cols = ColListHelper.GetSelectCols<XianDataModel>();
            return this.GetModelList(cols, strWhere, "nId asc", parList);
        }

    } //class
} //namespace
