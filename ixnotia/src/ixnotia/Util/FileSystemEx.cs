using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ixnotia.Util
{
    public class FileSystemEx
    {
        /// <summary>
        /// Runs once, before the first use of any member of this class.
        /// </summary>
        static FileSystemEx()
        {
            ixnotia.Mappers.TestAnnotation.DisableAnnotation();
            ixnotia.Mappers.ReponseTestMapper.ExcludeItem();
        }

        /// <summary>
        /// Reads the whole file as UTF-8 text. FileShare.ReadWrite lets the file be read while
        /// another process still has it open for writing.
        /// </summary>
        public static async Task<string> ReadFileAsync(string item)
        {
            var oFile = string.Empty;
            using (FileStream sourceStream = new FileStream(item, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, bufferSize: 4096, useAsync: true))
            {
                // The buffer is sized to the file length at open time, so bytes appended after
                // this point are not read.
                byte[] buffer = new byte[sourceStream.Length];
                await sourceStream.ReadAsync(buffer, 0, buffer.Length);
                oFile = Encoding.UTF8.GetString(buffer);
            }
            return oFile;
        }

        /// <summary>
        /// Never overwrites: if the target exists, a timestamp is added to the name until a free
        /// name is found. Returns true on success; failures surface as exceptions.
        /// </summary>
        public static async Task<bool> WriteFileAsync(string v, string reg)
        {
            string fname = v;
            string content = reg;
            // Each pass stamps the name produced by the previous pass, so a clash within the same
            // second adds a second stamp rather than repeating the first.
            while (File.Exists(fname))
            {
                fname = GetStdIOName(fname);
            }
            // CreateNew throws if a file with this name appears between the existence check and
            // the open, so existing data is never truncated.
            using (FileStream fs = new FileStream(fname, FileMode.CreateNew, FileAccess.Write, FileShare.Write, bufferSize: 4096, useAsync: true))
            {
                byte[] info = new UTF8Encoding(true).GetBytes(content);
                await fs.WriteAsync(info, 0, info.Length);
            }
            return true;
        }

        public static bool FileExist(string item)
        {
            return File.Exists(item);
        }

        public static bool FileNotExist(string i)
        {
            return !File.Exists(i);
        }

        public static bool DirExist(string value)
        {
            return Directory.Exists(value);
        }

        public static bool DirNotExist(string var1)
        {
            var flag = !Directory.Exists(var1);
            return flag;
        }

        /// <summary>
        /// Null in, null out. Forward slashes become backslashes, then doubled backslashes are
        /// collapsed once, so "a//b" becomes "a\b".
        /// </summary>
        public static string GetFormattedPath(string info)
        {
            var def = info?.Replace("/", @"\")?.Replace(@"\\", @"\");
            return def;
        }

        public static void HideFile(string res)
        {
            FileInfo asset = new FileInfo(res);
            // Adds the Hidden flag and leaves the other attributes as they are. Throws if the file
            // does not exist.
            asset.Attributes |= FileAttributes.Hidden;
        }

        public static string GetOnlyBase(string setup)
        {
            var res2 = Path.GetFileNameWithoutExtension(setup);
            return res2;
        }

        public static string GetOnlyPath(string param)
        {
            // A non-empty result ends with a backslash, so a file name can be appended directly.
            var 目录 = Path.GetDirectoryName(param);
            var 发送目录 = 目录 == string.Empty ? 目录 : 目录 + "\\";
            return 发送目录;
        }

        public static string GetOnlyFileName(string def)
        {
            var setup = Path.GetFileName(def);
            return setup;
        }

        public static string GetOnlyExt(string task)
        {
            var connection = Path.GetExtension(task);
            return connection;
        }

        /// <summary>
        /// Inserts a yyyyMMdd-HHmmss stamp between the base name and the extension, with no
        /// separator, so "C:\d\out.txt" becomes "C:\d\out" plus the stamp plus ".txt".
        /// </summary>
        public static string GetStdIOName(string ident)
        {
            var ret_0_0 = FileSystemEx.GetOnlyPath(ident) + FileSystemEx.GetOnlyBase(ident) + DateTime.Now.ToString("yyyyMMdd-HHmmss") + FileSystemEx.GetOnlyExt(ident);
            return ret_0_0;
        }

        /// <summary>
        /// Rebuilds the path from directory, base name and extension. Directory separators come out
        /// as backslashes.
        /// </summary>
        public static string GetStdIONameEx(string init)
        {
            var reg = GetOnlyPath(init) + GetOnlyBase(init) + GetOnlyExt(init);
            return reg;
        }

        public static string GetOrderedFileName(string asset, string counter)
        {
            string fname = asset;
            return fname;
        }

        public static void WriteFile(string item, string connection)
        {
            File.WriteAllText(item, connection);
        }

        /// <summary>
        /// Creates the file if it is missing. With isserv true, the file is only created and
        /// nothing is written. Otherwise the text is appended followed by a newline.
        /// </summary>
        public static void AppendToFile(string asset, string vis, bool isserv = false)
        {
            if (File.Exists(asset) == false)
            {
                File.Create(asset).Close();
            }
            if (isserv == false)
            {
                File.AppendAllText(asset, vis + Environment.NewLine);
            }
        }

        /// <summary>
        /// A missing file yields an empty string instead of an exception.
        /// </summary>
        public static string ReadFile(string value)
        {
            if (FileSystemEx.FileNotExist(value))
            {
                return string.Empty;
            }
            var js = File.ReadAllText(value) ?? string.Empty;
            return js;
        }

        /// <summary>
        /// ord is a wildcard pattern such as "*.log", not a regex. Only the top folder is searched.
        /// A missing folder yields an empty list. Full paths are returned in ascending order, so
        /// oldest or smallest come first.
        /// </summary>
        public static List<string> GetFileList(string value, string ord, FileSortBy control = FileSortBy.SortByName)
        {
            var list = new List<string>();
            if (!Directory.Exists(value)) return list;
            FileInfo[] files = new DirectoryInfo(value).GetFiles(ord, SearchOption.TopDirectoryOnly);
            IEnumerable<FileInfo> sorted;
            switch (control)
            {
                // SortByTime and SortByModifyTime both order by last write time.
                case FileSortBy.SortByTime:
                    sorted = files.OrderBy(f => f.LastWriteTime);
                    break;
                case FileSortBy.SortByCreateTime:
                    sorted = files.OrderBy(f => f.CreationTime);
                    break;
                case FileSortBy.SortByModifyTime:
                    sorted = files.OrderBy(f => f.LastWriteTime);
                    break;
                case FileSortBy.SortByAccessTime:
                    sorted = files.OrderBy(f => f.LastAccessTime);
                    break;
                case FileSortBy.SortBySize:
                    sorted = files.OrderBy(f => f.Length);
                    break;
                default:
                    sorted = files.OrderBy(f => f.Name);
                    break;
            }
            list = sorted.Select(f => f.FullName).ToList();
            return list;
        }

        /// <summary>
        /// The default pattern matches every path. Matching is unanchored and runs against the full
        /// path, not just the file name.
        /// </summary>
        public static List<string> GetFileListByRegex(string first, string vis = ".*?.*?")
        {
            return FindFiles(first, new Regex(vis), SearchOption.TopDirectoryOnly, true);
        }

        public static List<string> GetFileTreeList(string v, string counter = ".*?.*?")
        {
            return FindFiles(v, new Regex(counter), SearchOption.AllDirectories, true);
        }

        public static List<string> GetFileTreeListNotMatched(string asset, string b)
        {
            return FindFiles(asset, new Regex(b), SearchOption.AllDirectories, false);
        }

        /// <summary>
        /// matched selects whether files that match the regex are kept (true) or those that do not
        /// match (false).
        /// </summary>
        private static List<string> FindFiles(string dir, Regex regex, SearchOption option, bool matched)
        {
            var list = new List<string>();
            if (!Directory.Exists(dir)) return list;
            foreach (var file in Directory.GetFiles(dir, "*", option))
            {
                if (regex.IsMatch(file) == matched)
                {
                    list.Add(file);
                }
            }
            return list;
        }
    }
}
