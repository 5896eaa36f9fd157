/*
 * Writes version-negotiation log records by inserting a VerNegoLogModel through the base Add with
 * the model's insert column list.
 */
using MySql.Data.MySqlClient;

using DataCollect.Helper;
using DataCollect.DAL;
using DataCollect.Models;

using alvonor;
using static bstlib.EQQGroup;
using static bstlib.XzqhtkDmInfo;
using static bstlib.Xzqhmc;
using bstlib;

using ixnotia.Util;

using Newtonsoft.Json;

namespace DataCollect.BLL
{
    public class VerNegoLogBLL : MySql_BaseBLL<VerNegoLogModel>
    {
        public bool AddLog(VerNegoLogModel logObj)
        {
            return this.Add(logObj, ColListHelper.GetInsertCols<VerNegoLogModel>());
        }
    } //class
} //namespace
