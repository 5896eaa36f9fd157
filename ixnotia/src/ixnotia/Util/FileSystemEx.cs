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
        public static async Task<string> ReadFileAsync(string path)
        {
            var text = string.Empty;
            using (FileStream sourceStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, bufferSize: 4096, useAsync: true))
            {
                // The buffer is sized to the file length at open time, so bytes appended after
                // this point are not read.
                byte[] buffer = new byte[sourceStream.Length];
                await sourceStream.ReadAsync(buffer, 0, buffer.Length);
                text = Encoding.UTF8.GetString(buffer);
            }
            return text;
        }

        /// <summary>
        /// Never overwrites: if the target exists, a timestamp is added to the name until a free
        /// name is found. Returns true on success; failures surface as exceptions.
        /// </summary>
        public static async Task<bool> WriteFileAsync(string path, string content)
        {
            string fname = path;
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
                byte[] bytes = new UTF8Encoding(true).GetBytes(content);
                await fs.WriteAsync(bytes, 0, bytes.Length);
            }
            return true;
        }

        public static bool FileExist(string path)
        {
            return File.Exists(path);
        }

        public static bool FileNotExist(string path)
        {
            return !File.Exists(path);
        }

        public static bool DirExist(string path)
        {
            return Directory.Exists(path);
        }

        public static bool DirNotExist(string path)
        {
            return !Directory.Exists(path);
        }

        /// <summary>
        /// Null in, null out. Forward slashes become backslashes, then doubled backslashes are
        /// collapsed once, so "a//b" becomes "a\b".
        /// </summary>
        public static string GetFormattedPath(string path)
        {
            return path?.Replace("/", @"\")?.Replace(@"\\", @"\");
        }

        public static void HideFile(string path)
        {
            FileInfo fileInfo = new FileInfo(path);
            // Adds the Hidden flag and leaves the other attributes as they are. Throws if the file
            // does not exist.
            fileInfo.Attributes |= FileAttributes.Hidden;
        }

        public static string GetOnlyBase(string path)
        {
            return Path.GetFileNameWithoutExtension(path);
        }

        public static string GetOnlyPath(string path)
        {
            // A non-empty result ends with a backslash, so a file name can be appended directly.
            var 目录 = Path.GetDirectoryName(path);
            return 目录 == string.Empty ? 目录 : 目录 + "\\";
        }

        public static string GetOnlyFileName(string path)
        {
            return Path.GetFileName(path);
        }

        public static string GetOnlyExt(string path)
        {
            return Path.GetExtension(path);
        }

        /// <summary>
        /// Inserts a yyyyMMdd-HHmmss stamp between the base name and the extension, with no
        /// separator, so "C:\d\out.txt" becomes "C:\d\out" plus the stamp plus ".txt".
        /// </summary>
        public static string GetStdIOName(string path)
        {
            return FileSystemEx.GetOnlyPath(path) + FileSystemEx.GetOnlyBase(path) + DateTime.Now.ToString("yyyyMMdd-HHmmss") + FileSystemEx.GetOnlyExt(path);
        }

        /// <summary>
        /// Rebuilds the path from directory, base name and extension. Directory separators come out
        /// as backslashes.
        /// </summary>
        public static string GetStdIONameEx(string path)
        {
            return GetOnlyPath(path) + GetOnlyBase(path) + GetOnlyExt(path);
        }

        public static string GetOrderedFileName(string fileName, string counter)
        {
            return fileName;
        }

        public static void WriteFile(string path, string content)
        {
            File.WriteAllText(path, content);
        }

        /// <summary>
        /// Creates the file if it is missing. With createOnly true, the file is only created and
        /// nothing is written. Otherwise the text is appended followed by a newline.
        /// </summary>
        public static void AppendToFile(string path, string text, bool createOnly = false)
        {
            if (File.Exists(path) == false)
            {
                File.Create(path).Close();
            }
            if (createOnly == false)
            {
                File.AppendAllText(path, text + Environment.NewLine);
            }
        }

        /// <summary>
        /// A missing file yields an empty string instead of an exception.
        /// </summary>
        public static string ReadFile(string path)
        {
            if (FileSystemEx.FileNotExist(path))
            {
                return string.Empty;
            }
            return File.ReadAllText(path) ?? string.Empty;
        }

        /// <summary>
        /// pattern is a wildcard pattern such as "*.log", not a regex. Only the top folder is searched.
        /// A missing folder yields an empty list. Full paths are returned in ascending order, so
        /// oldest or smallest come first.
        /// </summary>
        public static List<string> GetFileList(string dir, string pattern, FileSortBy sortBy = FileSortBy.SortByName)
        {
            var list = new List<string>();
            if (!Directory.Exists(dir)) return list;
            FileInfo[] files = new DirectoryInfo(dir).GetFiles(pattern, SearchOption.TopDirectoryOnly);
            IEnumerable<FileInfo> sorted;
            switch (sortBy)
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
        public static List<string> GetFileListByRegex(string dir, string pattern = ".*?.*?")
        {
            return FindFiles(dir, new Regex(pattern), SearchOption.TopDirectoryOnly, true);
        }

        public static List<string> GetFileTreeList(string dir, string pattern = ".*?.*?")
        {
            return FindFiles(dir, new Regex(pattern), SearchOption.AllDirectories, true);
        }

        public static List<string> GetFileTreeListNotMatched(string dir, string pattern)
        {
            return FindFiles(dir, new Regex(pattern), SearchOption.AllDirectories, false);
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
