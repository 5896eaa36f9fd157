/*
 * Builds and runs read queries for entity type T against SQL Server and maps the rows into T or
 * into another model type. Most reads go through SelectSql, which turns a column list, a WHERE
 * fragment and an EDataQueryType into a SELECT on T's table, with an IsDeleted filter when the
 * table has that column. SqlToolHelper then runs that SQL on ConnectStr. ConnectStr is the
 * connection string in the HeaderCookies given to SetHeadCookies, or SqlServerHelper.ConnectStr
 * when no cookies are set or their string is empty. Paging uses either OFFSET/FETCH over caller
 * SQL, or a stored procedure whose DataSet DsToPageModel unpacks.
 */
using alvonor.Adapter;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using ixnotia.Util;

namespace alvonor
{
    /// <summary>
    /// T must be a reference type. Its table name, IsDeleted column and key property are all read
    /// from typeof(T) through extension methods on Type.
    /// </summary>
    public class BQuery<T> where T : class
    {
        /// <summary>
        /// Null until SetHeadCookies or the HeaderCookies setter assigns it. While it is null,
        /// ConnectStr falls back to SqlServerHelper.ConnectStr.
        /// </summary>
        private SHeaderCookies _headerCookies;

        #region 获取分页信息
        /// <summary>
        /// 获取分页信息
        /// </summary>
        /// <param name="value">实体M</param>
        /// <param name="pol">标准sql查询语句，可以被修改 select * from orders where orderid&lt;=10248,decimal(a.a)  order by orderid </param>
        /// <param name="procend">页索引,第一页为1</param>
        /// <param name="column_res2">每页大小</param>
        /// <returns>分页Model</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PageModel<M> GetPagingListBySql<M>(string strModel, string strSql, int nPageIndex, int nPageSize)
        {
            // Finds the last " order by " (in any case, with one space on each side) so it can be
            // cut off for the count query, since SQL Server rejects a plain ORDER BY inside a
            // derived table. An ORDER BY preceded by a line break instead of a space is not
            // matched.
            int nOrder = strSql.LastIndexOf(" order by ", System.StringComparison.OrdinalIgnoreCase);
            // For "select * from orders where orderid<=10248 order by orderid" this gives "SELECT
            // COUNT(*) FROM (select * from orders where orderid<=10248) t". With no match, the
            // whole statement is wrapped.
            string sqlCount = "SELECT COUNT(*) FROM (" + (nOrder < 0 ? strSql : strSql.Substring(0, nOrder)) + ") t";
            // The page index is 1-based: nPageIndex 3 with nPageSize 20 gives @_skip 40 and @_take
            // 20. An index of 0 gives a negative skip, which SQL Server rejects in OFFSET.
            var paras = new[] { new SqlParameter("@_skip", (nPageIndex - 1) * nPageSize), new SqlParameter("@_take", nPageSize) };
            // Makes two round trips. The count query runs with no parameters, then the page query
            // appends OFFSET/FETCH to strSql. SQL Server accepts OFFSET only after an ORDER BY, so
            // strSql must end with one.
            return new PageModel<M>
            {
                TotalCount = SqlToolHelper.GetInt32Value(sqlCount, ConnectStr, CommandType.Text, null),
                RecordList = SqlToolHelper.GetModelListBySql<M>(strSql + " OFFSET @_skip ROWS FETCH NEXT @_take ROWS ONLY", ConnectStr, CommandType.Text, paras, typeof(M).FullName)
            };
        }

        /// <summary>
        /// 用存储过程获取分页信息
        /// </summary>
        /// <param name="value">实体M</param>
        /// <param name="connection">SQL参数</param>
        /// <param name="field">存储过程返回的字段列表，有Page，Record</param>
        /// <param name="var12">mapping</param>
        /// <returns>已经打包好的分页Model</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PageModel<M> GetPagingListByProc<M>(string strProcName, SqlParameter[] paras, string strField, out List<string> lstOutput)
        {
            // Runs the procedure with the caller's parameters. Output values are read only after
            // this call has returned.
            DataSet ds = SqlServerHelper.GetDataSet(ConnectStr, strProcName, CommandType.StoredProcedure, paras);
            // Collects the Value of every Output, InputOutput and ReturnValue parameter as a
            // string, in array order. A null or DBNull value becomes an empty string, and a null
            // paras gives an empty list.
            lstOutput = (paras ?? new SqlParameter[0]).Where(p => p.Direction != ParameterDirection.Input).Select(p => System.Convert.ToString(p.Value)).ToList();
            // strField names the column that DsToPageModel reads the total count from.
            return DsToPageModel<M>(ds, strField);
        }


        /// <summary>
        /// 专门用于存储过程方式做分页，将存储过程返回的记录集打包成分页Model
        /// </summary>
        /// <param name="res">存储过程返回的结果集</param>
        /// <param name="caller">页面索引的字段名</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PageModel<S> DsToPageModel<S>(DataSet ds, string strPageField)
        {
            // 最后一个表为记录；多于一个表时，第一个表首行的 strPageField 为总记录数。
            DataTable records = ds.Tables[ds.Tables.Count - 1];
            // Example: tables [ {Total=125} ] and [20 rows] with strPageField "Total" give
            // TotalCount 125 and a RecordList of 20 items. A single 20-row table, or an empty
            // first table, falls back to the record count of 20. A DataSet with no tables throws
            // when Tables[-1] is indexed. Rows are mapped by DbModelReader.ReadList with an empty
            // second argument.
            return new PageModel<S>
            {
                TotalCount = ds.Tables.Count > 1 && ds.Tables[0].Rows.Count > 0 ? System.Convert.ToInt32(ds.Tables[0].Rows[0][strPageField]) : records.Rows.Count,
                RecordList = records.CreateDataReader() is DataTableReader reader ? DbModelReader.ReadList<S>(reader, "") : null
            };
        }
        #endregion

        #region header cookies
        /// <summary>
        /// 用于将BLL的header cookies设置传递给DAL
        /// </summary>
        public SHeaderCookies HeaderCookies { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => _headerCookies; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set => _headerCookies = value; }
        /// <summary>
        /// 将HTTP的header cookies等信息写入数据库执行日志
        /// </summary>
        /// <param name="key">HTTP头+cookies信息，可是是HttpContext.Current.Request.Headers.ToString()</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool SetHeadCookies(SHeaderCookies headerCookies)
        {
            // Always returns true. BaseBLL's override depends on this true to go on and pass the
            // same cookies to its DAL.
            HeaderCookies = headerCookies;
            return true;
        }

        /// <summary>
        /// 清空HeaderCookies，BLL管理单元可以调用此方法清除HeaderCookies信息
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ClearHeaderCookies()
        {
            // The null-conditional call makes this a no-op when no cookies were set. The
            // HeaderCookies reference itself is kept, not set to null.
            HeaderCookies?.ClearCookies();
        }
        #endregion

        #region 查询相关
        /// <summary>
        /// 根据sql语句取数据
        /// </summary>
        /// <param name="param">queryStr包含参数，故可以完美防止SQL注入</param>
        /// <param name="vis">queryStr是一个字符串的sql语句，也可以是调用存储过程的语句，具体看第二个参数的值</param>
        /// <param name="util">参数必须是存储过程的名字</param>
        /// <param name="paras">输入参数，如果第二个参数是StoredProcedure类型，而且无参，则可以设置为null。</param>
        /// <returns>数据集</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataTable GetList(string strSql, CommandType cmdType, string strProcName, params SqlParameter[] paras)
            => SqlServerHelper.GetDataSet(ConnectStr, cmdType == CommandType.StoredProcedure && !string.IsNullOrEmpty(strProcName) ? strProcName : strSql, cmdType, paras).Tables[0];

        /// <summary>
        /// 获取记录数
        /// </summary>
        /// <param name="value"> 获取给定表的总记录数[自动添加where IsDeleted = 0条件--根据EHasDeletedColumn设置]</param>
        /// <param name="result">SQL参数</param>
        /// <param name="state">条件所指定的查询类型枚举</param>
        /// <returns>总记录数</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int GetCount(string strWhere, SqlParameter[] paras, EDataQueryType eQueryType = EDataQueryType.ValidData)
            => SqlToolHelper.GetInt32Value(SelectSql("COUNT(*)", strWhere, eQueryType), ConnectStr, CommandType.Text, paras);

        /// <summary>
        /// 判断数据是否存在
        /// </summary>
        /// <param name="asset">指定列名</param>
        /// <param name="pol">条件列值判断</param>
        /// <param name="tag">判断类型：BaseBLL.EDataQueryType中的枚举</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool Exist(string strWhere, SqlParameter[] paras, EDataQueryType eQueryType = EDataQueryType.ValidData)
            => GetCount(strWhere, paras, eQueryType) > 0;
        #endregion

        #region 验证是否存在同名---父类子类共存
        /// <summary>
        /// 判断同名数据是否存在
        /// </summary>
        /// <param name="item">要判断的字段值</param>
        /// <param name="reg">字段名</param>
        /// <param name="pool">同名数据状态：“None”任意状态，“Normal”正常状态，“LogicDeleted”逻辑删除状态、“PhysicsDeleted”是被真正删除了，已经从表中删除了 </param>
        /// <returns>true存在，false不存在</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ExistByName(string strValue, string strColName, EDataQueryType eQueryType = EDataQueryType.ValidData)
            => Exist("[" + strColName + "]=@_name", new[] { new SqlParameter("@_name", strValue) }, eQueryType);

        /// <summary>
        /// 判断是否存在逻辑删除的数据
        /// </summary>
        /// <param name="value"></param>
        /// <param name="cfg"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ExistButIsDeleted(string strValue, string strColName)
            => ExistByName(strValue, strColName, EDataQueryType.LogicDeletedData);
        #endregion
        #region 判断数据是否存在
        /// <summary>
        /// 验证当前输入是存在同名说，逻辑删除态的同名？
        /// </summary>
        /// <param name="spec">主键名</param>
        /// <param name="visitor">主键值</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EDataExistType GetExistType(string strKeyName, string strKeyValue)
            => ExistByName(strKeyValue, strKeyName) ? EDataExistType.ExistAndEffective : ExistButIsDeleted(strKeyValue, strKeyName) ? EDataExistType.ExistButLogicDeleted : EDataExistType.NotExist;
        #endregion
        #region 根据条件获取泛型列表--有缓存
        /// <summary>
        /// 根据SQL语句获取一批数据，返回一个实体【该方法会尝试将DataTable转换成实体List，如果成功则返回，否则会在出错的时候返回null。】
        /// Priority参数可以设置数据的读取优先级，默认LocalCache_Or_Database
        /// </summary>
        /// <param name="i">带参数查询</param>
        /// <param name="ivk">指示带Sql语句给出的是Proc还是Sql</param>
        /// <param name="field">参数</param>
        /// <param name="res2">主键名</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<T> GetModelListByProc(string strSql, CommandType cmdType, SqlParameter[] paras, string strKeyName)
            => SqlToolHelper.GetModelListByProc<T>(strSql, ConnectStr, cmdType, paras, typeof(T).FullName);

        /// <summary>
        /// 根据SQL语句获取一批数据，返回一个实体【该方法会尝试将DataTable转换成实体List，如果成功则返回，否则会在出错的时候返回null。】
        /// Priority参数可以设置数据的读取优先级，默认LocalCache_Or_Database
        /// </summary>
        /// <param name="v">带参数查询</param>
        /// <param name="visitor">指示带Sql语句给出的是Proc还是Sql</param>
        /// <param name="template">参数</param>
        /// <param name="reg2">主键名</param>
        /// <param name="item3">存储过程返回的字段列表</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<T> GetModelListByProc(string strSql, CommandType cmdType, SqlParameter[] paras, string strKeyName, out List<string> lstColumns)
        {
            // lstColumns is passed straight through, so the caller receives whatever SqlToolHelper
            // assigns to it; this method does not fill it.
            return SqlToolHelper.GetModelListByProc<T>(strSql, ConnectStr, cmdType, paras, typeof(T).FullName, out lstColumns);
        }

        /// <summary>
        /// 根据条件选择要复合的数据
        /// </summary>
        /// <param name="spec"></param>
        /// <param name="ivk"></param>
        /// <param name="rule"></param>
        /// <param name="result2"></param>
        /// <param name="cont3"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<T> GetModelList(string strCols, string strWhere, string strOrder, SqlParameter[] paras, EDataQueryType eQueryType = EDataQueryType.ValidData)
            => SqlToolHelper.GetModelListBySql<T>(SelectSql(strCols, strWhere, eQueryType) + (string.IsNullOrWhiteSpace(strOrder) ? "" : " ORDER BY " + strOrder), ConnectStr, CommandType.Text, paras, typeof(T).FullName);

        /// <summary>
        /// 根据条件选择要复合的数据
        /// </summary>
        /// <param name="v"></param>
        /// <param name="selection"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<T> GetModelList(string strCols, EDataQueryType eQueryType = EDataQueryType.ValidData)
            => GetModelList(strCols, "", "", null, eQueryType);
        #endregion

        #region 根据动态Sql以及参数获取泛型集合

        /// <summary>
        /// 根据动态Sql以及参数获取泛型集合
        /// </summary>
        /// <param name="spec">泛型T对应的实体和数据库表的主键名称，这两项应该是一致的</param>
        /// <param name="visitor">实体T</param>
        /// <param name="template">Sql语句</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<T> GetModelListByDirectSql(string strSql, string strKeyName, SqlParameter[] paras)
            => SqlToolHelper.GetModelListBySql<T>(strSql, ConnectStr, CommandType.Text, paras, typeof(T).FullName);

        /// <summary>
        /// 根据SqlDataReader加载实体
        /// </summary>
        /// <param name="setup">query string which contains command text</param>
        /// <param name="counter">the name of the primary key in the entity</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<T> GetModelListByReader(SqlDataReader reader, string strKeyName)
            => DbModelReader.ReadList<T>(reader, "");
        /// <summary>
        /// 返回已经被逻辑删除的记录，以及kv保存所有已经被逻辑删除的记录的主键，子类可能会用到？但很少人用
        /// </summary>
        /// <param name="task"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<T> GetDeletedModelList(string strCols)
            => GetModelList(strCols, EDataQueryType.LogicDeletedData);

        /// <summary>
        /// 获取指定记录集
        /// </summary>
        /// <param name="def">SELECT top select_row_num * FROM cinfo WHERE id &gt;= (select top begin_id id from info order by id) order by id  </param>
        /// <param name="cfg">eg:1_3</param>
        /// <param name="state">SqlParameter[] state = { new SqlParameter("@select_row_num", mtype), new SqlParameter("@begin_id", rowrange[1][0]) }</param>
        /// <param name="cont2">查询类型枚举</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<T> GetRowsModelList(string strSql, string strRange, SqlParameter[] paras, EDataQueryType eQueryType = EDataQueryType.ValidData)
            => SqlToolHelper.GetModelListBySql<T>(strSql, ConnectStr, CommandType.Text, paras, typeof(T).FullName);
        #endregion

        #region 根据主键返回实体的方法(很少用)
        /// <summary>
        ///  根据SQL语句获取一个实体【该方法会尝试将DataTable转换成实体，如果成功则返回，否则会在出错的时候返回null。】
        ///  ReadDbTimeOut参数可以设置数据的读取优先级，默认LocalCache_Or_Database
        ///  pValue也需要注意可空类型的情况，CommandType决定了是Sql还是存储过程
        /// </summary>
        /// <param name="ident">带参数的Sql语句串</param>
        /// <param name="col">指示成员是sql语句还是存储过程的枚举值</param>
        /// <param name="util">input sql param</param>
        /// <param name="value2">主键值</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public T GetModelByProc(string strSql, CommandType cmdType, SqlParameter[] paras, string strKeyValue)
            => GetModelListByProc(strSql, cmdType, paras, strKeyValue).FirstOrDefault();

        /// <summary>
        /// 根据SQL语句获取一个指定的M【该方法会尝试将DataTable转换成id=id，如果成功则返回，否则会在出错的时候返回null。】
        /// </summary>
        /// <param name="asset">bql语句</param>
        /// <param name="col">主键</param>
        /// <param name="comp">SQl参数</param>
        /// <param name="cust2">条件枚举</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public T GetModel(string strSql, string strKeyName, SqlParameter[] paras, EDataQueryType eQueryType = EDataQueryType.ValidData)
            => GetModel<T>(strSql, strKeyName, paras, eQueryType);

        /// <summary>
        /// 根据SQL语句获取一个指定的M【该方法会尝试将DataTable转换成M，如果成功则返回，否则会在出错的时候返回null。】
        /// </summary>
        /// <param name="config">sql语句</param>
        /// <param name="token">主键字段名称</param>
        /// <param name="dic">sql parameters</param>
        /// <param name="connection2">条件枚举</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public M GetModel<M>(string strSql, string strKeyName, SqlParameter[] paras, EDataQueryType eQueryType = EDataQueryType.ValidData)
            => SqlToolHelper.GetModelBySql<M>(strSql, ConnectStr, CommandType.Text, paras, typeof(M).FullName);

        /// <summary>
        /// 根据主键获取实体信息
        /// </summary>
        /// <param name="indexOfvar1">数据库中主键值[主键值不存在时返回null]</param>
        /// <param name="pred">主键名</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public T GetModelById(int nId, string strKeyName)
            => GetModelList("", "[" + (string.IsNullOrEmpty(strKeyName) ? KeyProperty().GetColName() : strKeyName) + "]=@_key", "", new[] { new SqlParameter("@_key", nId) }).FirstOrDefault();

        /// <summary>
        /// 返回已经被逻辑删除的数据
        /// </summary>
        /// <param name="param">SQL语句</param>
        /// <param name="visitor">Sql语句类型枚举</param>
        /// <param name="consumer">必须包含主键值。eg:id=@id</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public T GetLogicDeletedModel(string strWhere, string strCols, SqlParameter[] paras)
            => GetModelList(strCols, strWhere, "", paras, EDataQueryType.LogicDeletedData).FirstOrDefault();

        #endregion

        /// <summary>
        /// The table name comes from an extension on typeof(T). SelectSql and BaseBLL's UPDATE
        /// statements wrap it in square brackets.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetTableName()
            => typeof(T).GetTableName();
        /// <summary>
        /// Decides which IsDeleted filter SelectSql adds. It is asked again each time a query is
        /// built, because nothing here stores the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ExistIsDeletedColumn()
            => typeof(T).ExistIsDeletedColumn();

        /// <summary>
        /// KeyProperty looks up the property named by typeof(T).GetPrimary(), or "Id" when that
        /// returns null. If T has no such property, GetProperty returns null and this call throws
        /// NullReferenceException. GetModelById uses the same lookup for its column name when
        /// strKeyName is empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object GetPrimaryKeyValue(T t)
            => KeyProperty().GetValue(t);
        /// <summary>
        /// BaseBLL&lt;T&gt;() chains to this public parameterless constructor, and creating either
        /// type first triggers this type's static constructor for that T.
        /// </summary>
        /// <summary>连接：HeaderCookies.ConnectStr，未设时为 SqlServerHelper.ConnectStr。</summary>
        protected string ConnectStr => string.IsNullOrEmpty(HeaderCookies?.ConnectStr) ? SqlServerHelper.ConnectStr : HeaderCookies.ConnectStr;

        /// <summary>主键属性：[PrimaryKey] 所指，未标注时取 Id。</summary>
        protected static PropertyInfo KeyProperty() => typeof(T).GetProperty(typeof(T).GetPrimary() ?? "Id");

        /// <summary>SELECT：条件 + 按查询类型的 IsDeleted 过滤（表有 IsDeleted 列时）。</summary>
        protected string SelectSql(string strCols, string strWhere, EDataQueryType eQueryType)
        {
            // SelectSql backs GetCount, Exist, ExistByName, ExistButIsDeleted, GetExistType, both
            // GetModelList overloads, GetModelById and GetLogicDeletedModel. conds collects the
            // WHERE parts, which are later joined with AND.
            var conds = new List<string>();
            // The caller's condition is wrapped in parentheses so an OR inside it stays grouped:
            // "a=1 OR b=2" becomes "(a=1 OR b=2) AND IsDeleted=0". It is inserted as raw text,
            // which is why ExistByName and GetModelById pass their values as @_name and @_key.
            if (!string.IsNullOrWhiteSpace(strWhere)) conds.Add("(" + strWhere + ")");
            // LogicDeletedData adds IsDeleted=1, or 1=0 when the table has no IsDeleted column, so
            // that no row matches. AllData adds nothing, and every other type adds IsDeleted=0
            // only when the column exists. So on a table without the column, GetExistType can
            // return only ExistAndEffective or NotExist, and GetDeletedModelList finds no rows.
            if (eQueryType == EDataQueryType.LogicDeletedData) conds.Add(ExistIsDeletedColumn() ? "IsDeleted=1" : "1=0");
            else if (eQueryType != EDataQueryType.AllData && ExistIsDeletedColumn()) conds.Add("IsDeleted=0");
            // A blank strCols becomes *. Example: "COUNT(*)", "Age>@a" and ValidData on a Users
            // table with IsDeleted give "SELECT COUNT(*) FROM [Users] WHERE (Age>@a) AND
            // IsDeleted=0". With no conditions the WHERE clause is left out, and GetModelList
            // appends " ORDER BY " only for a non-blank strOrder.
            return "SELECT " + (string.IsNullOrWhiteSpace(strCols) ? "*" : strCols) + " FROM [" + GetTableName() + "]" + (conds.Count == 0 ? "" : " WHERE " + string.Join(" AND ", conds));
        }

        /// <summary>
        /// Does no set-up, so _headerCookies stays null until it is set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BQuery()
        {
        }

        /// <summary>
        /// Because BQuery is generic, this runs once for each distinct T: BQuery&lt;User&gt; and
        /// BQuery&lt;Order&gt; each run it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static BQuery()
        {
            // Calls ReflectRepository, PrepareRepository and SetRepository in that order, then
            // ExpressionAdapter.LogoutTokenizer. The static constructors of BaseBLL<T> and
            // PrimaryKeyMatcher repeat this exact sequence.
            alvonor.Workers.DicCallbackWorker.ReflectRepository();
            alvonor.Workers.DicCallbackWorker.PrepareRepository();
            alvonor.Workers.DicCallbackWorker.SetRepository();

            ExpressionAdapter.LogoutTokenizer();
        }

        /// <summary>
        /// Being nested in a generic class, this is a separate type for each T, with its own static
        /// field and its own static constructor run.
        /// </summary>
        private sealed class PrimaryKeyMatcher
        {
            #region
            /// <summary>
            /// Public instance fields, a key name and an entity of type T. Both hold null until
            /// set.
            /// </summary>
            public string priName;
            public T t;
            #endregion
            /// <summary>
            /// Private static, never assigned within this class, so it is always null.
            /// </summary>
            private static object ConnectRule;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public PrimaryKeyMatcher()
            {
            }
            /// <summary>
            /// FillUtils returns true and ForgotUtils returns null for any PropertyInfo, without
            /// reading priName or t.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool FillUtils(PropertyInfo o) => true;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal object ForgotUtils(PropertyInfo o) => null;

            /// <summary>
            /// Runs once for each closed PrimaryKeyMatcher type, that is, once per T.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static PrimaryKeyMatcher()
            {
                alvonor.Workers.DicCallbackWorker.ReflectRepository();
                alvonor.Workers.DicCallbackWorker.PrepareRepository();
                alvonor.Workers.DicCallbackWorker.SetRepository();
                ExpressionAdapter.LogoutTokenizer();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool SearchRule() => true;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object CalcRule() => null;

        }

        /// <summary>
        /// SortMock returns true and VerifyMock returns null; UpdateMock starts as null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool SortMock() => true;



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object VerifyMock() => null;

        internal static object UpdateMock;
    }
}
