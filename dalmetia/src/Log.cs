using System;
using System.IO;

namespace dalmetia
{
    public static class Log
    {
        /// <summary>Appends a timestamped line to Log/{name}.log under the application directory.</summary>
        public static void Infofile(string msg, string name)
        {
            string dir = Path.Combine(DirFileHelper.AppPath, "Log");
            Directory.CreateDirectory(dir);
            File.AppendAllText(Path.Combine(dir, name + ".log"), $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {msg}{Environment.NewLine}");
        }
    }
}
