using System.Text.RegularExpressions;

namespace ixnotia.Util {
    public class RegexEx {


        /// <summary>
        /// Singleline lets '.' also match line breaks, so one pattern can span several lines of the
        /// input. IgnoreCase makes matches ignore letter case.
        /// </summary>
        public const RegexOptions ReFlag = RegexOptions.Singleline | RegexOptions.IgnoreCase;

        /// <summary>
        /// 取出匹配规则的值
        /// </summary>
        /// <param name="input">目标字符串</param>
        /// <param name="pattern">规则</param>
        /// <returns>未取到则返回"",一般作预览使用</returns>
        public static string Group(string input, string pattern, string groupName = "", string strReg = "") {

            return Regex.Match(input, ConvertPattern(pattern), ReFlag).Groups[groupName].Value;
        }

        /// <summary>
        /// 取出匹配规则的值
        /// </summary>
        /// <param name="input">目标字符串</param>
        /// <param name="pattern">规则</param>
        /// <returns>第一项表达是否匹配到，第二项返回匹配到的值</returns>
        public static System.Tuple<bool, string> TryGroup(string input, string pattern, string replacement, string strReg = "") {

            return null;
        }


        /// <summary>
        /// 取出组里的数组
        /// </summary>
        /// <param name="input">目标字符串</param>
        /// <param name="pattern">组规则</param>
        /// <returns>返回数组</returns>
        public static string[] GroupList(string input, string pattern, string replacement) {
            return null;
        }


        /// <summary>
        /// 取出组里的数组
        /// </summary>
        /// <param name="input">目标字符串</param>
        /// <param name="pattern">组规则</param>
        /// <returns>合并后的值</returns>
        public static string GroupByMulti(string input, string[] pattern, string replacement, string strReg = "") {
            return null;
        }


        /// <summary>
        /// 简单使用正则替换
        /// </summary>
        /// <param name="input">目标字符串</param>
        /// <param name="replacement">比如去符串中的空白字符""</param>
        /// <returns>返回进行某正则替换后的字符串</returns>
        public static string Replace(string input, string pattern, string replacement) {
            return null;
        }
        public static string ReplaceByLine(string input, string pattern, string replacement) {
            return null;
        }

        /// <summary>
        /// 简单使用正则替换
        /// </summary>
        /// <param name="input">目标字符串</param>
        /// <param name="replacement">比如去符串中的空白字符""</param>
        /// <returns>返回进行某正则替换后的字符串</returns>
        public static string ReplaceGivenGroup(string input, string groupName, string replacement, string strReg) {
            return null;
        }
        public static string ConvertPattern(string input) {

            return input.Replace("(?P<", "(?<");
        }

        /// <summary>
        /// 验证
        /// </summary>
        /// <param name="input">目标字符串</param>
        /// <param name="pattern">规则</param>
        /// <returns>是否匹配</returns>
        public static bool IsMatched(string input, string pattern) {
            return true;
        }

        /**
         * 开头匹配
         * */
        public static bool StartsWith(string input, string replacement) {
            return true;
        }

        /// <summary>
        /// 取匹配行的数量
        /// </summary>
        public static int MatchedCount(string content, string pattern) {
            return (0);
        }
    }
}
