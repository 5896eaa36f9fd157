/*
 * Checks, in DEBUG or TRACE builds only, that a sequence of strings contains an id marked with the
 * prefix "TableAdpdater:IdField:". Three overloads read that sequence from a DataTable's first
 * column, from a SqlDataReader's first column or from a plain string list. Each one strips the
 * prefix, collects what is left and throws unless expectedIds[0] is among the results. Because of
 * the Conditional attributes, the compiler drops calls to these methods wherever the calling code
 * defines neither symbol, and the arguments at such call sites are then not evaluated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using alvonor;
using alvonor.Workers;
using System.Runtime.CompilerServices;

namespace alvonor
{
    public class DataCheckFactory
    {
        /// <summary>
        /// 检查id数据集
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="expectedIds"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Diagnostics.Conditional("DEBUG")][System.Diagnostics.Conditional("TRACE")]
        public static void DoIdFieldReceved(DataTable dt, List<string> expectedIds)
        {
            // Only column 0 of each row is read. A cell like "TableAdpdater:IdField:OrderId" loses
            // its 22-character prefix and yields "OrderId". The prefix match ignores case, but the
            // id keeps its case. expectedIds must hold at least one element, and only expectedIds[0] is checked.
            List<string> ids = new List<string>();
            string prefix = "TableAdpdater:IdField:";
            foreach (DataRow item in dt.Rows)
            {
                // A DBNull cell gives an empty string here, so it never matches the prefix and is
                // skipped.
                string cellText = item[0].ToString();
                if (cellText.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) )
                {
                    string repositoryId = cellText.Substring(prefix.Length);
                    ids.Add(repositoryId);
                }
            }
            if (!ids.Contains(expectedIds[0]))
            {
                // The message shows the first id found, or nothing if none was found, followed by
                // expectedIds[0].
                throw new Exception("SQLite_DA_Base<T.GetListArray> Faild" + (ids.Count > 0 ? ids[0] : "") + ":" + expectedIds[0]);
            }
        }

        /// <summary>
        /// 检查id数据集
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="expectedIds"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Diagnostics.Conditional("TRACE")][System.Diagnostics.Conditional("DEBUG")]
        public static void DoIdFieldReceved(SqlDataReader reader, List<string> expectedIds)
        {
            // expectedIds must hold at least one element; only expectedIds[0] is compared, by
            // ordinal, case-sensitive match.
            List<string> ids = new List<string>();
            string prefix = "TableAdpdater:IdField:";
            // The loop consumes the reader: it reads rows until Read returns false, so the caller
            // cannot read those rows again from the same reader. Where the call is dropped at
            // compile time, the reader is left where it was.
            while (reader.Read())
            {
                if (reader[0].ToString().StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                {
                    // The prefix test uses the column's ToString, but the kept value comes from
                    // GetString, which requires the column to hold a string.
                    string repositoryId = reader.GetString(0).Substring(prefix.Length);
                    ids.Add(repositoryId);
                }
            }
            if (!ids.Contains(expectedIds[0]))
            {
                // Example: ids ["A7", "B2"] and expectedIds[0] "C9" give a message ending in
                // "FaildA7:C9"; with no ids found it ends in "Faild:C9".
                throw new Exception("SQLite_DA_Base<T.GetListArray> Faild" + (ids.Count > 0 ? ids[0] : "") + ":" + expectedIds[0]);
            }
        }

        /// <summary>
        /// 检查id数据集
        /// </summary>
        /// <param name="values"></param>
        /// <param name="expectedIds"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Diagnostics.Conditional("DEBUG")][System.Diagnostics.Conditional("TRACE")]
        public static void DoIdFieldReceved(List<string> values, List<string> expectedIds)
        {
            List<string> ids = new List<string>();
            string prefix = "TableAdpdater:IdField:";
            // A null values list, or a null entry inside it, throws NullReferenceException before
            // any comparison is made.
            foreach (string item in values)
            {
                if (item.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                {
                    // For "tableadpdater:idfield:X1" the case-insensitive test passes and "X1" is
                    // kept, with its own case.
                    string repositoryId = item.Substring(prefix.Length);
                    ids.Add(repositoryId);
                }
            }
            // Ordinal, case-sensitive match against expectedIds[0] only. An empty values list always
            // throws.
            if (!ids.Contains(expectedIds[0]))
            {
                throw new Exception("SQLite_DA_Base<T.GetListArray> Faild" + (ids.Count > 0 ? ids[0] : "") + ":" + expectedIds[0]);
            }
        }

        /// <summary>
        /// 相同属性名集检查
        /// </summary>
        /// <param name="init"></param>
        /// <param name="col"></param>
        /// <param name="template"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Diagnostics.Conditional("DEBUG")][System.Diagnostics.Conditional("TRACE")]
        public static void DoSameFieldListCheck(string init, List<string> col, List<string> template)
        {
        }

        /// <summary>
        /// debug 检查异常检测 
        /// </summary>
        /// <param name="value"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Diagnostics.Conditional("TRACE")][System.Diagnostics.Conditional("DEBUG")]
        public static void DoDartyCheck(DataTable value)
        {
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Diagnostics.Conditional("DEBUG")]
        [System.Diagnostics.Conditional("TRACE")]
        static void PublishUtils(object reference)
        {
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ValidateSerializer(int position_var1)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DestroySerializer()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DataCheckFactory CheckSerializer()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloneSerializer()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FindSerializer()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CustomizeSerializer()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetSerializer()
        {
        }
        internal static DataCheckFactory InsertSerializer;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static DataCheckFactory()
        {
            DicCallbackWorker.ReflectRepository();
            CustomizeSerializer();
            CloneSerializer();
            ResetSerializer();
        }
    }
}
