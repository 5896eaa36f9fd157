/*
 * Fetches one product row by id from the Cross data source using the model's select columns. The
 * int id is formatted straight into the condition.
 */
using ixnotia.Util;
using alvonor;
using DataCollect.DAL;
using DataCollect.Models;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;

namespace DataCollect.BLL
{
    public class Product2024BLL : MySql_BaseBLL<Cross.Models.Product2024Model>
    {
        public Cross.Models.Product2024Model GetProduct(int nSoftId)
        {
            string strCols = ColListHelper.GetSelectCols<Cross.Models.Product2024Model>();
            return this.GetModel(strCols, $@"nSoftId={nSoftId}", null, EDataQueryType.Cross);
        }

    }

}
