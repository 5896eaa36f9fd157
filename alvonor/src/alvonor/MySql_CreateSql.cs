/*
 * Builds MySQL statements from a type T by reflection, using T's class name as the table name and
 * its property metadata for column names. The select and delete builders return plain strings,
 * with caller-supplied condition fragments concatenated in as written. The insert, update and
 * logic-delete builders wrap text, CommandType.Text and parameters in a MySql_SqlModel. Deletes
 * are soft: they set Record_High to the Recycle value, and for tables other than "signal" that
 * have the fork key column, a second statement recycles linked rows in a table whose name starts
 * with Signal().Find().
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using MySql.Data.MySqlClient;
using Attribute_m;
using alvonor.Io;
using alvonor.Adapter;
using alvonor.Workers;
using static alvonor.Helpers.AttrHelper;

namespace alvonor
{
    /// <summary>
    /// MySql common sql statement
    /// </summary>
    public class MySql_CreateSql
    {
        /// <summary>
        /// query by parent id
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="first"></param>
        /// <param name="cont"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetSelectSql<T>(string first, string cont)
        {
            // Columns are the names GetPropertyAttrNames returns for TableColumnAttribute. With
            // first "ParentId" and cont "State=1" the result is "SELECT a,b FROM T WHERE
            // ParentId=@ParentId AND (State=1)", so the caller must supply @ParentId.
            string mytablename = typeof(T).Name;
            var columns = typeof(T).GetPropertyAttrNames< TableColumnAttribute>();
            string columnnames = string.Join(",", columns);

            StringBuilder result = new StringBuilder();
            result.Append("SELECT ");
            result.Append(columnnames);
            result.Append(" FROM " + mytablename);
            result.Append(" WHERE " + first + "=@" + first);
            if (!string.IsNullOrEmpty(cont))
            {
                // Wrapping cont in parentheses keeps an OR inside it from escaping the AND.
                result.Append(" AND (" + cont + ")");
            }

            string backStr = result.ToString();
            return backStr;
        }


        /// <summary>
        /// 一般调用方法
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ident"></param>
        /// <param name="pol"></param>
        /// <param name="res"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public static MySql_SqlModel GetInsertSqlModel<T>(T ident, string pol,ERetunType res = ERetunType.ReturnNormal)
        {
            var mytablename = typeof(T).Name;
            var properties = typeof(T).GetProperties();
            var result1 = new StringBuilder();
            // There is no column list, so values bind by position in GetProperties order, and that
            // order must match the table's columns.
            result1.Append("INSERT INTO " + mytablename + " VALUES(");
            result1.Append(string.Join(",", properties.Select(p => "@" + p.Name)));
            result1.Append(")");

            if (!string.IsNullOrEmpty(pol))
            {
                // pol runs as a second statement in the same command text.
                result1.Append(";" + pol);
            }

            var result = new MySql_SqlModel()
            {
                CommandText = result1.ToString(),
                CommandType = System.Data.CommandType.Text,
                ParameterArray = ComputeUtils(ident, properties)
            };

            return result;
        }


        /// <summary>
        /// update by condition
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="config"></param>
        /// <param name="ivk"></param>
        /// <param name="template"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public static MySql_SqlModel GetUpdateSqlModel<T>(T config, string ivk,string template)
        {
            string priName;
            // Returns a map keyed by column name and outputs the primary key name; without a key
            // no update can be built, so null is returned.
            var tableInfo = typeof(T).CalculatePropertyColumn(out priName);
            if(string.IsNullOrEmpty(priName))
            {
                return null;
            }

            // With no condition the WHERE clause is 1=1, which updates every row of the table.
            var non = "1=1";
            if (!string.IsNullOrEmpty(ivk))
            {
                non = ivk;
            }

            var result1 = new StringBuilder();
            result1.Append("Update " + typeof(T).Name + " Set ");

            var keys0 = tableInfo.Keys.ToList();
            // The primary key is left out of the SET list, so it is never overwritten.
            keys0.Remove(priName);
            result1.Append(keys0.Select(x => x + "=@" + x).JoinString(","));
            result1.Append(" Where " + non);

            if (!string.IsNullOrEmpty(template))
            {
                // template is appended right after the condition with no separator, so it must
                // begin with a space.
                result1.Append(template);
            }

            List<MySqlParameter> para = new List<MySqlParameter>();

            // Only non-key columns get parameters, so ivk can refer only to those parameters or to
            // literal values, not to @key.
            ObjectHandle.Instance.Create(config).DicForeach(tableInfo, (p) =>
            {
                para.Add(new MySqlParameter("@" + p.Item2,p.Item1));
            }, (p) =>
            {
                return p.Item2 != priName;
            });

            return new MySql_SqlModel()
            {
                CommandText = result1.ToString(),
                CommandType = System.Data.CommandType.Text,
                ParameterArray = para.ToArray(),
            };
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetDeleteSql<T>(string last)
        {
            var mytablename = typeof(T).Name;
            List<string> sentence = new List<string>() {
               "Update " + mytablename + " set Record_High='" + (int)EConnection.Recycle + "' Where (" + last + ") and ( Record_High="+(int)EConnection.Normal +")"
            };
            // The table name is compared case-insensitively against "signal".
            if(mytablename.ToLower()!="signal")
            {
                var allfieldnames = typeof(T).RepositoryPropertyNames();
                if(allfieldnames.Contains(Reflectionconvert.ForkKeyFirstId))
                {
                    sentence.Add("Update "+ new Signal().Find() + mytablename + " set Record_High = '" + (int)EConnection.Recycle + "' WHERE " +Reflectionconvert.ForkKeyFirstId+ " IN ( SELECT " + new Signal().Ident + " FROM " + mytablename + " WHERE " + last + " ) and ( Record_High=" + (int)EConnection.Normal+")" );
                }
            }

            // Statements are joined with ";", so the connection must allow several statements in
            // one command.
            return string.Join(";", sentence);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public  static  MySql_SqlModel GetLogicDeleteSqlModel<T>(int resY,int idxpred=1)
        {
            string mainKey;
            // Returns null when T has no primary key, as GetUpdateSqlModel does.
            var fields = typeof(T).CalculatePropertyColumn(out mainKey);
            if(string.IsNullOrEmpty(mainKey))
            {
                return null;
            }

            var tableName = typeof(T).Name;

            List<string> sentence = new List<string>() {
               "Update " + tableName + " set Record_High='" + (int)EConnection.Recycle + "' Where "+mainKey+" ="+resY
            };

            // Here the fork key is looked up among the CalculatePropertyColumn keys rather than
            // among RepositoryPropertyNames.
            if (tableName.ToLower() != "signal" && fields.Keys.Contains(Reflectionconvert.ForkKeyFirstId))
            {
                sentence.Add("Update " + new Signal().Find() + tableName + " set Record_High = '" + (int)EConnection.Recycle + "' WHERE " + Reflectionconvert.ForkKeyFirstId + " IN ( SELECT " + new Signal().Ident + " FROM " + tableName + " WHERE "+ mainKey + " ="+resY+" ) and ( Record_High=" + (int)EConnection.Normal + ")");
            }

            return new MySql_SqlModel()
            {
                CommandText = string.Join(";", sentence),
                CommandType = System.Data.CommandType.Text,
                ParameterArray = new MySqlParameter[] { new MySqlParameter("@"+mainKey, resY) }
            };
        }



        /// <summary>
        /// query by columns
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="instance"></param>
        /// <param name="cust"></param>
        /// <returns></returns>

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetRowsSelectSql<T>(string instance, string cust)
        {
            string priName;
            // The column list includes the primary key, because only the key name is separated
            // out.
            var attrs = typeof(T).CalculatePropertyColumn(out priName).Keys.ToList();

            var mytablename = typeof(T).Name;

            var columnnames = string.Join(",", attrs);

            StringBuilder result = new StringBuilder();
            // "Where 1=1" lets both fragments be appended. instance goes in raw and must supply
            // its own AND or ORDER BY; cust becomes "AND (cust)".
            result.Append("SELECT " + columnnames + " FROM " + mytablename + " Where 1=1 ");
            if (!string.IsNullOrEmpty(instance))
            {
                result.Append(" " + instance + " ");
            }
            if (!string.IsNullOrEmpty(cust))
            {
                result.Append(" AND (" + cust + ") ");
            }

            return result.ToString();                  
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		static MySqlParameter[] ComputeUtils<T>(object instance, T ord)
        {
            // The property whose name equals this constant is treated as the primary key.
            const string priName = Reflectionconvert.PrimaryKeyIdElictSafeWorker;

            // The builder is disposed when the using block ends, after both arrays have been read
            // from it.
            using (var builder = MemoryObjectRepositoryBuilder<MySqlParameter>.ConstructBuilder())
            {
                (ord as PropertyInfo[]).DicForeach((p) =>
                {
                    // Parameter names are "@" plus the property name, matching the placeholders
                    // GetInsertSqlModel writes.
                    builder.Element.Add(new MySqlParameter("@" + p.Name, p.GetValue(instance)));
                    if (priName == p.Name)
                    {
                        builder.PackageResource.Add(p.GetValue(instance));
                    }
                });

                // Only the count matters here: it tells whether any property matched the key name.
                builder.PackageResource.ResourceToArray(out int count);

                if (count == 0)
                {
                    // The message names GetInsertSqlModel, the only caller of this method.
                    throw new ArgumentNullException(GetSignalLevel_PrimaryKey,
                        "MySql_CreateSql.GetInsertSqlModel()");
                }

                return builder.Element.ResourceToArray(out count);
            };
        }
    }
}
