/*
 * Inserts one report row with the model's insert column list and returns the base class's Add
 * result.
 */
using ixnotia.Util;
using alvonor;
using Cross.Models;
using DataCollect.DAL;
using DataCollect.Models;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;

namespace DataCollect.BLL
{
    public class ReportBLL : MySql_BaseBLL<ReportModel>
    {
        public bool AddReport(ReportModel report)
        {
            return this.Add(report, ColListHelper.GetInsertCols<ReportModel>());
        }
    }
}
