/*
 * Builds parameterised SELECT and COUNT statements for entity type T and maps the rows to T, or to
 * another type M, through DbModelReader. SelectSql takes the table name, the key column and the
 * optional IsDeleted column from T, and the query type picks both the connection string and the
 * IsDeleted filter that WhereSql adds. Single-record lookups go through the list readers and keep
 * FirstOrDefault, so any extra matching rows are read and then dropped. Each closed type runs the
 * worker calls in its static constructor before first use, and each instance holds its own header
 * cookies.
 */
namespace alvonor
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;
	using System.Reflection;
	using ixnotia.Util;
	using MySql.Data.MySqlClient;

	/// <summary>
	/// Query base for entity type T. The class constraint lets single-record lookups return null,
	/// and each closed type (one per T) has its own static state.
	/// 表名取 [Table]，主键取 [PrimaryKey]（未标注时为 Id），列名取 [Column]（ixnotia.Util）；
	/// 表有 IsDeleted 列（模型有 IsDeleted 属性）时才按有效/已删除过滤。
	/// strCols/strWhere/strOrder 为SQL片段，值一律经 paras 传入。
	/// </summary>
	public class MySql_BQuery<T> where T : class
	{

		#region 基本方法定义初始化部分

		/// <summary>
		/// NoInlining keeps each marked member out of JIT inlining, so it stays its own frame in
		/// stack traces.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string GetTableName()
		{
			// Resolved from typeof(T), not from an instance's runtime type, so an object of a
			// derived class still maps to T's table.
			return typeof(T).GetTableName();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ExistIsDeletedColumn()
		{
			// WhereSql calls this on every query to decide whether it can filter on IsDeleted.
			return typeof(T).ExistIsDeletedColumn();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object GetPrimaryKeyValue(T t)
		{
			// If T has neither the property named by [PrimaryKey] nor an Id property, GetProperty
			// returns null and GetValue throws NullReferenceException.
			return KeyProperty(typeof(T)).GetValue(t);
		}

		#endregion

		#region 获取业务层需要的对象方法定义部分

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public T GetLogicDeletedModel(string strCols, string strWhere, MySql.Data.MySqlClient.MySqlParameter[] paras)
		{
			// LogicDeletedData makes WhereSql add IsDeleted=1, or 1=0 when the table has no
			// IsDeleted column, so for such tables this always returns null.
			return GetModel(strCols, strWhere, paras, EDataQueryType.LogicDeletedData);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public T GetModelByProc(string strProcName, System.Data.CommandType cmdType, MySql.Data.MySqlClient.MySqlParameter[] paras, string strCols)
		{
			// strProcName goes straight to ExecuteReader as command text, with no query-type
			// connection string and no IsDeleted filter.
			return GetModelListByProc(strProcName, cmdType, paras, strCols).FirstOrDefault();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public T GetModel(string strCols, string strWhere, MySql.Data.MySqlClient.MySqlParameter[] paras = null, EDataQueryType eQueryType = EDataQueryType.ValidData)
		{
			// With an empty order string there is no ORDER BY, so when several rows match, the
			// database decides which one comes first.
			return GetModelList(strCols, strWhere, "", paras, eQueryType).FirstOrDefault();
		}

		/// <summary>
		/// M is unconstrained, so default(M) is null for reference types but 0 or false for value
		/// types. With a value-type M, "no row" cannot be told apart from a real zero.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public M GetModel<M>(string strCols, string strWhere, MySql.Data.MySqlClient.MySqlParameter[] paras = null, EDataQueryType eQueryType = EDataQueryType.ValidData)
		{
			// Runs the same SELECT against T's table as the T overload, but maps the rows to M
			// using strCols, so the result type need not be T.
			return ReadList<M>(MySqlHelperEx.ExecuteReader(MySqlHelperEx.GetConnectStr(eQueryType), SelectSql(strCols, strWhere, "", eQueryType), CommandType.Text, paras), strCols).FirstOrDefault();
		}

		/// <summary>
		/// 通过sql语字符串与直接映射类返回一个Model.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public M GetModelByDirectSql<M>(string strSql, string strCols, MySql.Data.MySqlClient.MySqlParameter[] paras)
		{
			// strSql runs as given, with no table, WHERE or IsDeleted filter added and no
			// connection string passed, unlike GetModel.
			return GetModelListByDirectSql<M>(strSql, strCols, paras).FirstOrDefault();
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public T GetModelById(int nId, string strCols)
		{
			// The key column is backquoted by KeyColumn and the id travels as @_key; for a key
			// property Id this gives `Id`=@_key, and the default ValidData still hides rows with
			// IsDeleted=1.
			return GetModel(strCols, KeyColumn(typeof(T)) + "=@_key", new[] { new MySqlParameter("@_key", nId) });
		}



		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Collections.Generic.List<T> GetModelListByProc(string strProcName, System.Data.CommandType cmdType, MySql.Data.MySqlClient.MySqlParameter[] paras, string strCols)
		{
			return GetModelListByReader(MySqlHelperEx.ExecuteReader(strProcName, cmdType, paras), strCols);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Collections.Generic.List<T> GetModelList(string strCols, string strWhere, string strOrder, MySql.Data.MySqlClient.MySqlParameter[] paras = null, EDataQueryType eQueryType = EDataQueryType.ValidData)
		{
			// The main read path: SelectSql text runs on the connection for eQueryType, and every
			// row is mapped to T with the same strCols.
			return GetModelListByReader(MySqlHelperEx.ExecuteReader(MySqlHelperEx.GetConnectStr(eQueryType), SelectSql(strCols, strWhere, strOrder, eQueryType), CommandType.Text, paras), strCols);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Collections.Generic.List<T> GetModelList(string strCols, EDataQueryType eQueryType = EDataQueryType.ValidData)
		{
			// Empty condition and order, so this returns every row allowed by the query type, in
			// database order.
			return GetModelList(strCols, "", "", null, eQueryType);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Collections.Generic.List<T> GetModelListByDirectSql(string strSql, string strCols, MySql.Data.MySqlClient.MySqlParameter[] paras)
		{
			return GetModelListByDirectSql<T>(strSql, strCols, paras);
		}
		/// <summary>
		/// 通过直接映射的Sql语句返回一个列表.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Collections.Generic.List<M> GetModelListByDirectSql<M>(string strSql, string strCols, MySql.Data.MySqlClient.MySqlParameter[] paras)
		{
			return ReadList<M>(MySqlHelperEx.ExecuteReader(strSql, CommandType.Text, paras), strCols);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Collections.Generic.List<T> GetModelListByReader(MySql.Data.MySqlClient.MySqlDataReader reader, string strCols)
		{
			// All T-typed list reads end here, so they share one mapping rule with the M-typed
			// reads.
			return ReadList<T>(reader, strCols);
		}

		/// <summary>
		/// 获取业务层需要的集合信息.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Collections.Generic.List<T> GetDeletedModelList(string strCols)
		{
			// Returns only rows with IsDeleted=1, or an empty list when the table has no IsDeleted
			// column.
			return GetModelList(strCols, EDataQueryType.LogicDeletedData);
		}

		/// <summary>
		/// 返回带起始字段的前n个字段的列表.
		/// strRows 为 "n"（前n条）或 "起始,n"，按主键排序。
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Collections.Generic.List<T> GetRowsModelList(string strRows, string strWhere, MySql.Data.MySqlClient.MySqlParameter[] paras, EDataQueryType eQueryType = EDataQueryType.ValidData)
		{
			// "10" parses to [10], giving start 0 and 10 rows; "20,10" parses to [20,10], giving
			// start 20 and 10 rows; a non-numeric part throws FormatException.
			int[] rows = strRows.Split(',').Select(o => int.Parse(o.Trim())).ToArray();
			// The caller's parameters are copied into a new list, so the caller's array is left
			// unchanged; the caller must not use the names @_start and @_rows.
			var all = new List<MySqlParameter>(paras ?? new MySqlParameter[0]) { new MySqlParameter("@_start", rows.Length > 1 ? rows[0] : 0), new MySqlParameter("@_rows", rows[rows.Length - 1]) };
			// An empty column list becomes SELECT *, and the results are ordered by the key column
			// so that consecutive pages do not overlap.
			string sql = SelectSql("", strWhere, KeyColumn(typeof(T)), eQueryType) + " LIMIT @_start,@_rows";
			return GetModelListByReader(MySqlHelperEx.ExecuteReader(MySqlHelperEx.GetConnectStr(eQueryType), sql, CommandType.Text, all.ToArray()), "");
		}

		/// <summary>
		/// 增加一个SQL头COOKIE。
		/// </summary>
		public SHeaderCookies HeaderCookies
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _headerCookies;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// This is per instance and starts as null, so ClearHeaderCookies does nothing
				// until a value is set.
				_headerCookies = value;
			}
		}

		/// <summary>
		/// Virtual so derived layers can replace it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool SetHeadCookies(SHeaderCookies headerCookies)
		{
			// Always returns true; an override can replace the storage or refuse the value.
			HeaderCookies = headerCookies;
			return true;
		}

		/// <summary>
		/// 清除. 
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ClearHeaderCookies()
		{
			// The null-conditional call makes this a no-op when no cookies have been set.
			HeaderCookies?.ClearCookies();
		}

		#endregion

		#region 获取数据集的主要方法定义部分

		/// <summary>
		/// 执行一条语句,并返回一个表.
		/// strTop 非空时只取前 strTop 行。
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Data.DataTable GetList(string strSql, System.Data.CommandType cmdType, string strTop, params MySql.Data.MySqlClient.MySqlParameter[] paras)
		{
			// paras is a params array, so the method may be called with no parameters at all.
			DataTable dt = MySqlHelperEx.GetDataTable(strSql, cmdType, paras);
			// The whole result is fetched first, then rows are removed from the end; "5" keeps the
			// first 5 rows, "0" empties the table, and a non-numeric value throws.
			int nTop = string.IsNullOrEmpty(strTop) ? int.MaxValue : int.Parse(strTop);
			while (dt != null && dt.Rows.Count > nTop) dt.Rows.RemoveAt(dt.Rows.Count - 1);
			return dt;
		}


		/// <summary>
		/// 获取记录的总数.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int GetCount(string strWhere, MySql.Data.MySqlClient.MySqlParameter[] paras = null, EDataQueryType eQueryType = EDataQueryType.ValidData)
		{
			// Uses the same SelectSql as the list reads, so counts apply the same IsDeleted
			// filter; Convert.ToInt32 accepts whatever numeric type the scalar comes back as.
			return Convert.ToInt32(MySqlHelperEx.ExecuteScalar(MySqlHelperEx.GetConnectStr(eQueryType), SelectSql("count(*)", strWhere, "", eQueryType), CommandType.Text, paras));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool Exist(string strWhere, MySql.Data.MySqlClient.MySqlParameter[] paras = null, EDataQueryType eQueryType = EDataQueryType.ValidData)
		{
			return GetCount(strWhere, paras, eQueryType) > 0;
		}

		/// <summary>
		/// 判断同名用户是否存在存活的记录。
		/// 至少有一个可用的记录。
		/// strColName 为列名，strValue 为要查的值。
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ExistByName(string strColName, string strValue, EDataQueryType eQueryType = EDataQueryType.ValidData)
		{
			// The column name is only wrapped in backquotes, not passed as a parameter, so it must
			// be an actual column name; the value is bound as @_name.
			return Exist("`" + strColName + "`=@_name", new[] { new MySqlParameter("@_name", strValue) }, eQueryType);
		}

		/// <summary>
		/// 存在记录但是被删除了，
		/// 在同名的名字上有一个被当做逻辑删除的版本.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ExistButIsDeleted(string strColName, string strValue)
		{
			return ExistByName(strColName, strValue, EDataQueryType.LogicDeletedData);
		}

		/// <summary>
		/// 获取存在的条件.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EDataExistType GetExistType(string strColName, string strValue)
		{
			// Runs at most two counts: a live row gives ExistAndEffective even if deleted copies
			// also exist, and only deleted rows give ExistButLogicDeleted.
			if (ExistByName(strColName, strValue)) return EDataExistType.ExistAndEffective;
			return ExistButIsDeleted(strColName, strValue) ? EDataExistType.ExistButLogicDeleted : EDataExistType.NotExist;
		}

		#endregion

		#region SQL 组装与读取
		/// <summary>主键属性：[PrimaryKey] 所指，未标注时取 Id。</summary>
		protected static PropertyInfo KeyProperty(Type type)
		{
			// GetPrimary returns null when no property is marked, and the lookup then falls back
			// to the property named Id.
			return type.GetProperty(type.GetPrimary() ?? "Id");
		}

		protected static string KeyColumn(Type type)
		{
			// The column name comes from the key property's [Column] mapping, not from the
			// property name.
			return "`" + KeyProperty(type).GetColName() + "`";
		}

		/// <summary>WHERE 子句：条件 + 按查询类型的 IsDeleted 过滤。</summary>
		protected string WhereSql(string strWhere, EDataQueryType eQueryType)
		{
			var conds = new List<string>();
			// The parentheses keep an OR in the caller's condition inside it: "a=1 or b=2" with
			// ValidData becomes WHERE (a=1 or b=2) AND IsDeleted=0.
			if (!string.IsNullOrWhiteSpace(strWhere)) conds.Add("(" + strWhere + ")");
			// 1=0 makes deleted-row queries return nothing on tables that have no IsDeleted
			// column.
			if (eQueryType == EDataQueryType.LogicDeletedData) conds.Add(ExistIsDeletedColumn() ? "IsDeleted=1" : "1=0");
			else if (eQueryType != EDataQueryType.AllData && ExistIsDeletedColumn()) conds.Add("IsDeleted=0");
			// With no condition and AllData, no WHERE clause is added at all.
			return conds.Count == 0 ? "" : " WHERE " + string.Join(" AND ", conds);
		}

		protected string SelectSql(string strCols, string strWhere, string strOrder, EDataQueryType eQueryType)
		{
			// Only the table name is quoted; strCols and strOrder go in as given, e.g. SELECT
			// Id,sLicense FROM `t` WHERE (nSoftId=@nSoftId) AND IsDeleted=0 ORDER BY Id.
			return "SELECT " + (string.IsNullOrWhiteSpace(strCols) ? "*" : strCols) + " FROM `" + GetTableName() + "`"
				+ WhereSql(strWhere, eQueryType) + (string.IsNullOrWhiteSpace(strOrder) ? "" : " ORDER BY " + strOrder);
		}

		/// <summary>读出全部行并关闭读取器（见 DbModelReader）。</summary>
		protected static List<M> ReadList<M>(MySqlDataReader reader, string strCols)
		{
			return DbModelReader.ReadList<M>(reader, strCols);
		}
		#endregion

		/// <summary>
		/// Runs once per closed generic type, before the first member access for that T. The four
		/// worker calls therefore repeat for every distinct T, in this order. If any of them
		/// throws, every later use of this T fails with TypeInitializationException.
		/// </summary>
		static MySql_BQuery()
		{
			// Module1.CollectMock runs the second of these steps on its own.
			alvonor.Workers.DicCallbackWorker.ReflectRepository();
			alvonor.Workers.DicCallbackWorker.PrepareRepository();
			alvonor.Workers.DicCallbackWorker.SetRepository();
			// LogoutTokenizer has an empty body, so this call does nothing.
			alvonor.Adapter.ExpressionAdapter.LogoutTokenizer();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool SetSingleton()
		{
			// Always returns true and touches no state.
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object RestartSingleton()
		{
			// Always returns null; AwakeSingleton is not read or written anywhere in this class.
			return null;
		}

		private SHeaderCookies _headerCookies;
		/// <summary>
		/// Static, so each T gets its own value, not one shared across entity types.
		/// </summary>
		internal static object AwakeSingleton;

	}
}
