/*
 * Builds text for SQL LIKE searches. GetSafedKeywrod wraps the LIKE special characters in brackets
 * so they match literally. GetLikeParamedSql returns a condition that compares a field with a
 * @LikeParam parameter, which the caller must bind. GetRightLikeParamedSql forwards to it
 * unchanged.
 */
using System;
using System.Linq;
namespace alvonor
{
    public class SqlLikeHelper
    {
        internal static SqlLikeHelper DestroyClass;
        public static string GetSafedKeywrod(string source)
        {
            string keyword = source;
            // Brackets must be escaped first. If this ran after the "%" step, "50%" would become
            // "50[%]" and then "50[[]%]", escaping the bracket that step added.
            keyword = keyword.Replace("[", "[[]");
            keyword = keyword.Replace("%", "[%]");
            keyword = keyword.Replace("_", "[_]");
            return keyword;
        }

        public static string GetLikeParamedSql(string fieldName, string keyword, bool isfield = true)
        {
            string sql = null;
            string param = null;
            // With isfield false the operands swap, so the column's value is used as the pattern
            // and the parameter is the text being tested.
            if (isfield == true)
            {
                param = string.Concat(fieldName, " like @LikeParam");
            }
            else
            {
                param = string.Concat("@LikeParam like ", fieldName);
            }

            // For fieldName "Name" and isfield true this yields " ( Name like @LikeParam or Name
            // like @LikeParam ) ". The spaces at both ends let it be joined into a larger WHERE
            // clause.
            string condition = String.Concat(" ( ", param, " or ", param, " ) ");
            sql = condition;
            return sql;
        }

        public static string GetRightLikeParamedSql(string fieldName, string keyword, bool isfield = true)
        {
            return GetLikeParamedSql(fieldName, keyword, isfield);
        }

        internal static object MapClass(int index)
        {
            return null;
        }

        internal static bool FillClass()
        {
            return true;
        }

        internal static SqlLikeHelper ResolveClass()
        {
            return null;
        }

        internal static void CalcClass()
        {
        }
        
        internal static void InterruptClass()
        {
        }

        internal static void VisitClass()
        {
        }
        
        internal static void AwakeClass()
        {
        }
    }
}
