/*
 * Static helpers that read field values coming back from the database, tidy stored procedure and
 * function script text, and hash text to a Base64 digest. IsDBNull and IsNotDBNull are not exact
 * opposites: only IsNotDBNull also treats blank text as empty, so a value of " " is neither null
 * nor "not null". GetInt32Field falls back to its default only for null, DBNull or empty text and
 * parses everything else. The two script cleaners share the same strip-and-drop-go step, and the
 * function variant then marks each semicolon.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Security.Cryptography;

namespace alvonor
{
    public class DBUtility
    {
        internal static DBUtility NewProperty;

        static DBUtility()
        {
            CalcProperty();
            InterruptProperty();
        }

        /// <summary>
        /// 数据库中的空
        /// </summary>
        /// <param name="value">字段值</param>
        /// <returns></returns>
        public static bool IsDBNull(object value)
        {
            // Both a C# null and DBNull.Value count as empty here; a blank string such as " "
            // returns false.
            if (value == DBNull.Value || null == value)
                return true;

            return false;
        }
        /// <summary>
        /// 数据库中不为空
        /// </summary>
        /// <param name="value">字段值</param>
        /// <returns></returns>
        public static bool IsNotDBNull(object value)
        {
            // The checks short-circuit, so ToString() is reached only for a non-null value, and
            // the trimmed text makes " " count as empty.
            if (DBNull.Value == value || null == value || string.IsNullOrEmpty(value.ToString().Trim()))
                return false;

            return true;
        }
        /// <summary>
        /// 获取字符串类型的字段值
        /// </summary>
        /// <param name="value">字段值</param>
        /// <param name="caller">调用来源</param>
        /// <returns></returns>
        public static string GetStringField(object value, string caller = "")
        {
            // Convert.ToString gives "" for both null and DBNull.Value, so this never returns
            // null.
            return Convert.ToString(value);
        }
        /// <summary>
        /// 获取Int32类型的字段值
        /// </summary>
        /// <param name="value">字段值</param>
        /// <param name="defaultValue">若数据库中为空</param>
        /// <returns></returns>
        public static int GetInt32Field(object value, int defaultValue = 0)
        {
            // Only null, DBNull and "" fall back to defaultValue; "12" returns 12, while text that
            // is not an integer, such as " " or "1.5", makes int.Parse throw FormatException.
            if (null == value || DBNull.Value == value || string.IsNullOrEmpty(value.ToString()))
                return defaultValue;

            return int.Parse(value.ToString());
        }
        /// <summary>
        /// 去注释信息,去头尾空格，统一换行，用于存储过程
        /// </summary>
        /// <param name="procedureText"></param>
        public static string GetPureProcedureText(string procedureText)
        {
            if (!string.IsNullOrEmpty(procedureText))
            {
                // Removes every run of four spaces and trims the text. In multiline mode, a
                // trailing "go" at the end of any line is then dropped in any case, together with
                // the semicolons and whitespace before it. Leading and trailing semicolons are
                // trimmed last; for example "select 1;\r\ngo" becomes "select 1".
                return Regex.Replace(procedureText.Replace(@"    ", "").Trim(), @";*\s*go$", "", RegexOptions.Multiline | RegexOptions.IgnoreCase).Trim(';');
            }
            return "";
        }
        /// <summary>
        /// 去注释信息,去头尾空格，统一换行，用于自定义函数
        /// </summary>
        /// <param name="functionText"></param>
        public static string GetPureFunctionText(string functionText)
        {
            if (!string.IsNullOrEmpty(functionText))
            {
                var txt = Regex.Replace(functionText.Replace(@"    ", "").Trim(), @";*\s*go$", "", RegexOptions.Multiline | RegexOptions.IgnoreCase).Trim(';');
                // After the same cleanup, each remaining semicolon is wrapped as "@;@", so "a;b"
                // becomes "a@;@b".
                return Regex.Replace(txt, @";", @"@;@", RegexOptions.Multiline | RegexOptions.IgnoreCase);
            }
            return "";
        }


        public static string GetContentMd5(string content, bool reverseBytes = true)
        {
            // The MD5 of the UTF-8 bytes is 16 bytes, which encode to 24 Base64 characters. With
            // the default reverseBytes the byte order is flipped first, so the result only matches
            // a plain MD5 Base64 when false is passed.
            byte[] res = new MD5CryptoServiceProvider().ComputeHash(Encoding.UTF8.GetBytes(content));
            if (reverseBytes)
                Array.Reverse(res);
            return Convert.ToBase64String(res);
        }

        internal static bool ReflectProperty()
        {
            return true;
        }

        internal static DBUtility DestroyProperty()
        {
            return null;
        }

        internal static object FillProperty(int index)
        {
            return null;
        }

        internal static void ResolveProperty()
        {
        }

        internal static void MapProperty()
        {
        }

        internal static void CalcProperty()
        {
        }

        internal static void InterruptProperty()
        {
        }
    }
}
