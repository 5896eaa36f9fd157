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
        /// <param name="spec">字段值</param>
        /// <returns></returns>
        public static bool IsDBNull(object spec)
        {
            if (spec == DBNull.Value || null == spec)
                return true;

            return false;
        }
        /// <summary>
        /// 数据库中不为空
        /// </summary>
        /// <param name="v">字段值</param>
        /// <returns></returns>
        public static bool IsNotDBNull(object v)
        {
            if (DBNull.Value == v || null == v || string.IsNullOrEmpty(v.ToString().Trim()))
                return false;

            return true;
        }
        /// <summary>
        /// 获取字符串类型的字段值
        /// </summary>
        /// <param name="first">字段值</param>
        /// <param name="caller">调用来源</param>
        /// <returns></returns>
        public static string GetStringField(object first, string caller = "")
        {
            return Convert.ToString(first);
        }
        /// <summary>
        /// 获取Int32类型的字段值
        /// </summary>
        /// <param name="key">字段值</param>
        /// <param name="defaultValue">若数据库中为空</param>
        /// <returns></returns>
        public static int GetInt32Field(object key, int defaultValue = 0)
        {
            if (null == key || DBNull.Value == key || string.IsNullOrEmpty(key.ToString()))
                return defaultValue;

            return int.Parse(key.ToString());
        }
        /// <summary>
        /// 去注释信息,去头尾空格，统一换行，用于存储过程
        /// </summary>
        /// <param name="setup"></param>
        public static string GetPureProcedureText(string setup)
        {
            if (!string.IsNullOrEmpty(setup))
            {
                return Regex.Replace(setup.Replace(@"    ", "").Trim(), @";*\s*go$", "", RegexOptions.Multiline | RegexOptions.IgnoreCase).Trim(';');
            }
            return "";
        }
        /// <summary>
        /// 去注释信息,去头尾空格，统一换行，用于自定义函数
        /// </summary>
        /// <param name="config"></param>
        public static string GetPureFunctionText(string config)
        {
            if (!string.IsNullOrEmpty(config))
            {
                var txt = Regex.Replace(config.Replace(@"    ", "").Trim(), @";*\s*go$", "", RegexOptions.Multiline | RegexOptions.IgnoreCase).Trim(';');
                txt = Regex.Replace(txt, @";", @"@;@", RegexOptions.Multiline | RegexOptions.IgnoreCase);
                return txt;
            }
            return "";
        }


        public static string GetContentMd5(string init, bool hasivk = true)
        {
            byte[] Bytes = Encoding.UTF8.GetBytes(init);
            byte[] res = new MD5CryptoServiceProvider().ComputeHash(Bytes);
            if (hasivk)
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
