/*
 * Builds and runs SQLite SELECT queries for the table named after T and maps the result rows into
 * lists of T, or of another model type, through DbModelReader.ReadList. The list and single-model
 * methods all lead into GetModelListByReader, while the counting and existence checks all lead
 * into GetCount. SelectSql is the one place that joins a caller's filter with the IsDeleted
 * soft-delete filter chosen by EDataQueryType. Command wraps SQL text and its parameters into a
 * SQLiteCommand, and SQLiteTool.GetRef() executes it. Header cookies are kept per instance, and
 * none of the query methods here read them.
 */
using alvonor.Attributes;
using alvonor.Helpers;
using alvonor.Roles;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using alvonor.Listeners;
using ixnotia.Util;

namespace alvonor
{
    /// <summary>查询通用接口，实现DAL层涉及数据访问基础操作相关方法</summary>
    /// <typeparam name="T"></typeparam>

    #pragma warning disable 1591

    public partial class SQLite_BQuery<T>
    {
        /// <summary>
        /// Holds the cookies behind HeaderCookies and stays null until a caller assigns them.
        /// </summary>
        private SHeaderCookies _headerCookies;

        internal static object PushMock;

        /// <summary>Ado.net 请求首部</summary>
        public SHeaderCookies HeaderCookies
        {
            get
            {
                return _headerCookies;
            }
            set
            {
                _headerCookies = value;
            }
        }


        /// <summary>设置 Ado.net 请求首部</summary>
        public virtual bool SetHeadCookies(SHeaderCookies headerCookies)
        {
            // Replaces the stored reference without merging it with earlier cookies, and always
            // reports success.
            HeaderCookies = headerCookies;
            return true;
        }




        /// <summary>清空 Ado.net 请求首部</summary>
        public void ClearHeaderCookies()
        {
            // Does nothing when no cookies were set; otherwise it clears the existing object's
            // contents and leaves that object assigned.
            HeaderCookies?.ClearCookies();
        }



        /// <summary>获取数据列表</summary>
        /// <param name="tag_ext">直接Sql语句</param>
        /// <param name="CommandType">命令类型(SQL语句，存储过程)</param>
        /// <param name="cmdParms">Ado.Net 参数</param>
        /// <returns>System.Data.DataTable</returns>
        public DataTable GetList(string strSql, CommandType cmdType, string strTop, params SQLiteParameter[] paras)
        {
            var dt = new DataTable();
            // The using block disposes the reader once DataTable.Load has consumed every row.
            using (var reader = SQLiteTool.GetRef().ExecuteReader(Command(strSql, paras))) dt.Load(reader);
            // A null or empty strTop means no limit, and a non-numeric value makes int.Parse throw
            // FormatException.
            int nTop = string.IsNullOrEmpty(strTop) ? int.MaxValue : int.Parse(strTop);
            while (dt.Rows.Count > nTop) dt.Rows.RemoveAt(dt.Rows.Count - 1);
            return dt;
        }



        /// <summary>获取满足条件的记录数量</summary>
        /// <param name="where">过滤条件</param>
        /// <param name="cmdParms">过滤条件参数</param>
        /// <param name="EDataQueryType">数据过滤类型(有效的，逻辑删除的，全部数据)</param>
        /// <returns>指定条件的记录是否存在</returns>
        public int GetCount(string strWhere, SQLiteParameter[] paras, EDataQueryType eQueryType = EDataQueryType.ValidData)
        {
            // Reuses SelectSql with COUNT(*) as the column list and no ordering, so the
            // soft-delete filter for eQueryType applies; ExecuteScalar's result is converted to
            // int.
            return System.Convert.ToInt32(SQLiteTool.GetRef().ExecuteScalar(Command(SelectSql("COUNT(*)", strWhere, "", eQueryType), paras)));
        }




        /// <summary>判断记录是否存在</summary>
        /// <param name="where">过滤条件</param>
        /// <param name="cmdParms">过滤条件参数</param>
        /// <param name="EDataQueryType">数过滤据类型(有效的，逻辑删除的，全部数据可选)</param>
        /// <returns>指定条件的记录是否存在</returns>
        public bool Exist(string strWhere, SQLiteParameter[] paras, EDataQueryType eQueryType = EDataQueryType.ValidData)
        {
            // Existence is a full COUNT compared with zero.
            return GetCount(strWhere, paras, eQueryType) > 0;
        }




        /// <summary>判断记录值是否重复</summary>
        /// <param name="value">字段值</param>
        /// <param name="fName">字段名称</param>
        /// <param name="EDataQueryType">数据过滤类型(有效的，逻辑删除的，全部数据可选)</param>
        /// <returns>指定条件的记录是否存在</returns>
        public bool ExistByName(string strColName, string strValue, EDataQueryType eQueryType = EDataQueryType.ValidData)
        {
            // Only the value is bound as @_name; the column name is concatenated into the SQL
            // text, so strColName must be a real column of T's table.
            return Exist(strColName + "=@_name", new[] { new SQLiteParameter("@_name", strValue) }, eQueryType);
        }



        /// <summary>判断记录值是否被逻辑删除，该方法只能在本方法被调用返回假的情况下调用</summary>
        /// <param name="value">字段值</param>
        /// <param name="fName">字段名称</param>
        public bool ExistButIsDeleted(string strColName, string strValue)
        {
            // Matches only rows with IsDeleted=1; on a table without that column SelectSql adds
            // 1=0, so this returns false.
            return ExistByName(strColName, strValue, EDataQueryType.LogicDeletedData);
        }





        /// <summary>判断记录存在性</summary>
        /// <param name="value">检查项</param>
        /// <param name="fName">检查项名</param>
        public EDataExistType GetExistType(string strColName, string strValue)
        {
            // Checks valid rows first and runs the deleted-row count only when none match, so
            // there are at most two COUNT queries.
            if (ExistByName(strColName, strValue)) return EDataExistType.ExistAndEffective;
            // Example: only an IsDeleted=1 row holds the value gives ExistButLogicDeleted; no row
            // at all gives NotExist.
            return ExistButIsDeleted(strColName, strValue) ? EDataExistType.ExistButLogicDeleted : EDataExistType.NotExist;
        }



        /// <summary>通过存储过程获取模型列表 </summary>
        /// <param name="proc">调用方法名称</param>
        /// <param name="CommandType">调用方式</param>
        /// <param name="param">传入参数</param>
        /// <param name="caller2">来电信息</param>
        /// <returns>数据模型列表</returns>
        public System.Collections.Generic.List<T> GetModelListByProc(string strSql, CommandType cmdType, SQLiteParameter[] paras, string strCols)
        {
            // The SQL text runs as given, with no soft-delete filter added.
            return GetModelListByReader(SQLiteTool.GetRef().ExecuteReader(Command(strSql, paras)), strCols);
        }




        /// <summary>通过存储过程获取模型列表 </summary>
        /// <param name="Top">列表数量限制</param>
        /// <param name="AddWhere">添加附加条件</param>
        /// <param name="desc">排序列</param>
        /// <param name="cmdParms">附加条件参数</param>
        /// <param name="EDataQueryType">数据查询类型(有效的，逻辑删除的，全部数据可选)</param>
        /// <returns>数据模型列表</returns>
        public System.Collections.Generic.List<T> GetModelList(string strCols, string strWhere, string strOrder, SQLiteParameter[] paras = null, EDataQueryType eQueryType = EDataQueryType.ValidData)
        {
            // strCols acts both as the SELECT column list and as the column list that the reader
            // maps onto T.
            return GetModelListByDirectSql(SelectSql(strCols, strWhere, strOrder, eQueryType), strCols, paras);
        }




        /// <summary>根据条件获取模型集合</summary>
        /// <param name="where">过滤条件</param>
        /// <param name="cmdParms">过滤条件参数</param>
        /// <param name="EDataQueryType">数据过滤类型(有效的，逻辑删除过滤)</param>
        /// <returns>数据模型列表</returns>
        public System.Collections.Generic.List<T> GetModelList(string strCols, EDataQueryType eQueryType = EDataQueryType.ValidData)
        {
            // No filter, ordering or parameters; only the soft-delete rule for eQueryType applies.
            return GetModelList(strCols, "", "", null, eQueryType);
        }




        /// <summary>以添加where条件的方式读取指定字段值</summary>
        /// <param name="Top">读取数量</param>
        /// <param name="fName">字段名称</param>
        /// <param name="where">添加附加条件</param>
        /// <param name="cmdParms">sql命令参数</param>
        /// <returns>数据模型列表</returns>
        public System.Collections.Generic.List<T> GetModelListByDirectSql(string strSql, string strCols, SQLiteParameter[] paras)
        {
            // Runs any SQL text unchanged, so no IsDeleted filter is added here.
            return GetModelListByReader(SQLiteTool.GetRef().ExecuteReader(Command(strSql, paras)), strCols);
        }




        /// <summary>读取查询对象模型集合,适用于多表联合查询，包含无行值列表集合</summary>
        /// <param name="Sql">直接Sql语句</param>
        /// <param name="filter">添加附加条件</param>
        /// <returns>数据模型列表</returns>
        public System.Collections.Generic.List<T> GetModelListByReader(SQLiteDataReader reader, string strCols)
        {
            return DbModelReader.ReadList<T>(reader, strCols);
        }




        /// <summary>通过存储过程获取模型列表 </summary>
        /// <param name="AddWhere">添加附加条件</param>
        /// <returns>已被逻辑删除的数据模型列表</returns>
        public System.Collections.Generic.List<T> GetDeletedModelList(string strCols)
        {
            // Returns an empty list for tables without an IsDeleted column, because SelectSql then
            // adds 1=0.
            return GetModelList(strCols, EDataQueryType.LogicDeletedData);
        }



        /// <summary>读取数据行指定字段</summary>
        /// <param name="Top">指定取前几条数据</param>
        /// <param name="fName">获取字段值字段名称</param>
        /// <param name="cmdParms">附加条件参数</param>
        /// <param name="cols">排序列</param>
        /// <param name="cmdParms">附加条件参数</param>
        /// <param name="EDataQueryType">数据查询类型(有效的，全部数据可选)</param>
        /// <returns>数据模型列表</returns>
        public System.Collections.Generic.List<T> GetRowsModelList(string strRows, string strWhere, SQLiteParameter[] paras, EDataQueryType eQueryType = EDataQueryType.ValidData)
        {
            // "10" gives start 0 and 10 rows; "20,10" skips 20 rows and returns the next 10;
            // "5,7,10" uses the first and last values and ignores 7.
            int[] rows = strRows.Split(',').Select(o => int.Parse(o.Trim())).ToArray();
            // Copies the caller's parameters (null counts as empty) and appends the paging values,
            // so caller parameter names must not also be @_start or @_rows.
            var all = new List<SQLiteParameter>(paras ?? new SQLiteParameter[0]) { new SQLiteParameter("@_start", rows.Length > 1 ? rows[0] : 0), new SQLiteParameter("@_rows", rows[rows.Length - 1]) };
            // Orders by the primary key so successive pages are stable, and appends LIMIT after
            // ORDER BY as SQLite requires.
            return GetModelListByDirectSql(SelectSql("", strWhere, KeyName(), eQueryType) + " LIMIT @_rows OFFSET @_start", "", all.ToArray());
        }




        /// <summary>通过存储过程获取单个模型对象</summary>
        /// <param name="proc">调用方法名称</param>
        /// <param name="CommandType">调用方式</param>
        /// <param name="param">传入参数</param>
        /// <param name="result2">返回信息</param>
        /// <returns>数据模型</returns>
        public T GetModelByProc(string strSql, CommandType cmdType, SQLiteParameter[] paras, string strCols)
        {
            // Gives default(T) when the query returns no rows.
            return GetModelListByProc(strSql, cmdType, paras, strCols).FirstOrDefault();
        }




        /// <summary>根据条件获取一条数据模型</summary>
        /// <param name="where">过滤条件</param>
        /// <param name="cmdParms">过滤条件参数</param>
        /// <param name="EDataQueryType">数据过滤类型(有效的，全部数据可选)</param>
        /// <returns>数据模型</returns>
        public T GetModel(string strCols, string strWhere, SQLiteParameter[] paras = null, EDataQueryType eQueryType = EDataQueryType.ValidData)
        {
            // Loads every matching row and keeps the first, because no LIMIT is added.
            return GetModelList(strCols, strWhere, "", paras, eQueryType).FirstOrDefault();
        }




        /// <summary>根据条件获取一条数据模型,被运行方己封装</summary>
        /// <typeparam name="M">模型类型</typeparam>
        /// <param name="where">查询条件</param>
        /// <param name="cmdParms">参数集合</param>
        /// <param name="EDataQueryType">数据查询类型(有效的，全部数据可选)</param>
        /// <returns>数据模型</returns>
        public M GetModel<M>(string strCols, string strWhere, SQLiteParameter[] paras = null, EDataQueryType eQueryType = EDataQueryType.ValidData)
        {
            // Maps rows into M instead of T, while the table name and IsDeleted filtering still
            // come from T.
            return DbModelReader.ReadList<M>(SQLiteTool.GetRef().ExecuteReader(Command(SelectSql(strCols, strWhere, "", eQueryType), paras)), strCols).FirstOrDefault();
        }





        /// <summary>根据ID获取模型对象</summary>
        /// <param name="id">主键值</param>
        /// <param name="EDataQueryType">数据查询类型(有效的，逻辑删除的，全部数据可选)</param>
        /// <returns>数据模型</returns>
        public T GetModelById(int nId, string strCols)
        {
            // Uses the ValidData default, so a soft-deleted row with this id yields default(T).
            return GetModel(strCols, KeyName() + "=@_key", new[] { new SQLiteParameter("@_key", nId) });
        }





        /// <summary>根据ID获取已经被逻辑删除的模型对象</summary>
        /// <param name="id">主键值</param>
        /// <returns>数据模型</returns>
        public T GetLogicDeletedModel(string strCols, string strWhere, SQLiteParameter[] paras)
        {
            // Restricts the match to rows with IsDeleted=1 on top of the caller's filter.
            return GetModel(strCols, strWhere, paras, EDataQueryType.LogicDeletedData);
        }



        /// <summary>通过反射获取表的名称</summary>
        public string GetTableName()
        {
            // The table name is the bare type name of T, with no namespace or generic arity.
            return typeof(T).Name;
        }



        /// <summary>是否存在数据库对象IsDelete列</summary>
        public bool ExistIsDeletedColumn()
        {
            return typeof(T).ExistIsDeletedColumn();
        }



        /// <summary>通过反射获取主键值</summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public object GetPrimaryKeyValue(T t)
        {
            // Finds the primary key property through StubRefListener and reads it by reflection,
            // so value-type keys come back boxed.
            return StubRefListener.AwaitCS_PrimaryProperty(typeof(T)).GetValue(t);
        }



        /// <summary>WHERE 子句：条件 + 按查询类型的 IsDeleted 过滤（表有 IsDeleted 列时）。</summary>
        private string SelectSql(string strCols, string strWhere, string strOrder, EDataQueryType eQueryType)
        {
            var conds = new List<string>();
            // The parentheses keep an OR in the caller's filter from escaping the IsDeleted
            // condition that is joined with AND.
            if (!string.IsNullOrWhiteSpace(strWhere)) conds.Add("(" + strWhere + ")");
            // For deleted data on a table without IsDeleted, 1=0 makes the query return no rows
            // instead of failing on a missing column.
            if (eQueryType == EDataQueryType.LogicDeletedData) conds.Add(ExistIsDeletedColumn() ? "IsDeleted=1" : "1=0");
            else if (eQueryType != EDataQueryType.AllData && ExistIsDeletedColumn()) conds.Add("IsDeleted=0");
            // Example: where "Age>@a", ValidData, an IsDeleted column and order "Id" give the
            // condition "(Age>@a) AND IsDeleted=0" followed by " ORDER BY Id".
            return SQLite_CreateSql.GetSelectSql<T>(string.Join(" AND ", conds), strCols) + (string.IsNullOrWhiteSpace(strOrder) ? "" : " ORDER BY " + strOrder);
        }

        /// <summary>
        /// The primary key property's name serves directly as the key column name in WHERE and
        /// ORDER BY text.
        /// </summary>
        private static string KeyName() => StubRefListener.AwaitCS_PrimaryProperty(typeof(T)).Name;

        private static SQLiteCommand Command(string sql, SQLiteParameter[] paras)
        {
            var cmd = new SQLiteCommand(sql);
            // A null parameter array leaves the command with no parameters.
            if (paras != null) cmd.Parameters.AddRange(paras);
            return cmd;
        }

        /// <summary>通用dao层接口类</summary>
        public SQLite_BQuery()
        {
        }

        /// <summary>
        /// Runs once per closed generic type; derived classes' static constructors repeat these
        /// same calls for their own types.
        /// </summary>
        static SQLite_BQuery()
        {
            // These calls run before the first use of SQLite_BQuery<T> for a given T, in the order
            // listed.
            Specification.PrintSetter();
            Specification.FindSetter();
            Specification.FillSetter();
            SetterRefRole.DeleteAdapter();
        }

        internal static bool RemoveMock()
        {
            // Always returns true.
            return true;
        }

        internal static object ReadMock()
        {
            // Always returns null.
            return null;
        }

        #pragma warning restore 1591
    }
}
