using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace app
{
    public enum EbbBusinessDataType { 合并数据, 信令文件 }

    /// <summary>Current user's city settings read by the merge page.</summary>
    public static class Users
    {
        public class LogInfo { public string TB_CITY_DATATYPE { get; set; } = ""; }
        public static LogInfo logInfo = new LogInfo();
        public static string resLogInfoTB_CITY_ENAME = "";
    }

    public static class MonitorFileHelper
    {
        public static void WriteErrorLog(Exception e) => log4net.LogManager.GetLogger(typeof(MonitorFileHelper)).Error(e.Message, e);
    }

    public static class FileOperationAPI
    {
        /// <summary>The first <paramref name="count"/> lines of a text file.</summary>
        public static List<string> ReadTXTLine(string path, int count) => File.ReadLines(path).Take(count).ToList();
    }
}
