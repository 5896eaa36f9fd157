/*
 * Builds MySQL LIKE conditions from keywords. GetSafedKeywrod escapes the wildcard characters in a
 * keyword. The other two methods build "contains" expressions where each "|" in the keyword starts
 * a further alternative joined with "or". In the parameterised form the keyword is placed as is
 * inside concat('%',...,'%'), so it is expected to be a parameter name or SQL expression. In the
 * literal form it is quoted into the text. No state is kept between calls.
 */
namespace alvonor
{
    /// <summary>
    /// MySql模糊查询参数转换工具
    /// 模糊查询参数转换，防止用户输入的关键字中出现了%等MySql通配符，导致数据查询错误
    /// </summary>
    public class MySqlLikeHelper
    {
        internal static MySqlLikeHelper VisitProperty;

        static MySqlLikeHelper()
        {
            InsertProperty();
            TestProperty();
            PopProperty();
        }

        /// <summary>
        /// 获取安全的MySql关键词
        /// 该关键词添加到like表达式后，将用于MySql的模糊查询,本方法中可转义: \,%,_
        /// </summary>
        /// <param name="keyword">用户输入的关键字</param>
        /// <returns>安全的MySql关键词</returns>

        public static string GetSafedKeywrod(string keyword)
        {
            // Backslashes are doubled first; if this ran after the next two lines it would also
            // double the escapes they add. For example "50%_a\b" becomes "50\%\_a\\b".
            keyword = keyword.Replace("\\", "\\\\");
            keyword = keyword.Replace("%", "\\%");
            keyword = keyword.Replace("_", "\\_");
            return keyword;
        }


        /// <summary>
        /// 获取MySql模糊查询的Sql语句
        /// 模糊查询右比较支持多关键词，以“|”划分多关键词
        /// </summary>
        /// <param name="keyword">关键词</param>
        /// <param name="column">列</param>
        /// <param name="isParamed">是否按参数化方式生成</param>
        /// <returns>适用于参数化查询的Sql语句</returns>
        public static string GetLikeParamedSql(string keyword, string column, bool isParamed = true)
        {
            //加单引号的话，将无法对其截取。安全处理可以考虑不加单引号的情况，将这步措施放在本地。MySqlLikeHelper本身是为了安全防护的
            keyword = column + " like " + (isParamed ? "concat('%'," + keyword + ",'%')" : ("'%" + keyword.TrimStart('\'').TrimEnd('\'').Replace("\\", "\\\\").Replace("'", "''") + "%'"));
            // Each "|" closes the current alternative and opens a new one on the same column. With
            // "@a|@b" and column "name" the parameterised result is "(name like
            // concat('%',@a,'%')) or (name like concat('%',@b,'%'))". In literal mode the outer
            // single quotes are trimmed off and inner quotes and backslashes are doubled before
            // wrapping in '%...%'.
            return "(" + keyword.Replace("|", (isParamed ? ",'%')) or (" + column + " like concat('%'," : "%') or (" + column + " like '%")) + ")";
        }

        /// <summary>
        /// 获取MySql右比较的Sql语句
        /// 模糊查询右比较支持多关键词，以“|”划分多关键词
        /// </summary>
        /// <param name="keyword">关键词</param>
        /// <param name="column">列</param>
        /// <param name="withBrackets">是否包含完整的括号表达式</param>
        /// <returns>适用于参数化查询的Sql语句</returns>
        public static string GetRightLikeParamedSql(string keyword, string column, bool withBrackets = true)
        {
            //加单引号的话，将无法对其截取。安全处理可以考虑不加单引号的情况，将这步措施放在本地。MySqlLikeHelper本身是为了安全防护的
            var temp = keyword.Replace("|", (withBrackets ? ",'%') or " : ",'%') or ") + column + " like concat('%',");
            // Every alternative gets % on both sides. With "@a|@b" and column "c" the bracketed
            // result is "(c like concat('%',@a,'%') or c like concat('%',@b,'%'))". Without
            // brackets only the joined middle part is returned, so the caller must add the leading
            // "c like concat('%'," and the trailing ",'%')" itself.
            return withBrackets ? "(" + column + " like concat('%'," + temp + ",'%'))" : temp;
        }

        internal static object SortProperty(int index)
        {
            return null;
        }

        internal static bool AwakeProperty()
        {
            return true;
        }

        internal static MySqlLikeHelper SearchProperty()
        {
            return null;
        }

        internal static void TestProperty()
        {
        }

        internal static void IncludeProperty()
        {
        }

        internal static void InsertProperty()
        {
        }

        internal static void PopProperty()
        {
        }
    }
}
