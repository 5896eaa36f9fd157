/*
 * Runs read queries against MySQL for an entity type T and maps the result rows onto T, or onto
 * another type M, by matching column names to public property names. The table name is always the
 * short class name of T. Most single-record getters call a list method and return its first item
 * or the type's default. The list, count and existence methods add a soft-delete condition chosen
 * from EDataQueryType: AllData adds nothing, Delted adds IsDeleted=1, and other values add
 * IsDeleted=0. GetExistType probes the schema so that paging adds the IsDeleted and IsPublic
 * filters only to tables that have those columns.
 */
using alvonor.Attributes;
using alvonor.Roles;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using MySql.Data.MySqlClient;
using System.Reflection;
using System.Runtime.CompilerServices;
namespace alvonor
{
	/// <summary>
	/// 数据查询基类。
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public partial class MySql_BQuery<T>
	{
		/// <summary>
		/// Runs once for each closed generic type, before its first instance or static member is
		/// used, and makes these four calls in this order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static MySql_BQuery()
		{
			Specification.PrintSetter();
			Specification.FindSetter();
			Specification.FillSetter();
			SetterRefRole.DeleteAdapter();
		}
		#region 成员变量
		/// <summary>
		/// 获取客户端请求标头和Cookies集合。
		/// </summary>
		private SHeaderCookies headerCookies;
		#endregion

		#region 构启函数
		/// <summary>
		/// 默认构启函数。
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MySql_BQuery() { }
		#endregion

		#region 公共方法
		/// <summary>
		/// 通过SQL语句查询结果，并返回数据集匹配的实体列表。
		/// </summary>
		/// <param name="info">表名称。</param>
		/// <param name="ord">SQL排序字符串(例如："ID DESC，CreateTime ASC")。</param>
		/// <param name="template">查询的列名称。</param>
		/// <param name="pageIndex">当前页码。</param>
		/// <param name="pageSize">用于指定每页检索的记录数。</param>
		/// <param name="parameters">参数列表。</param>
		/// <param name="ignoreFilter">是否不自动添加【是否删除】和【是否发布】的过滤条件。</param>
		/// <returns>返回一个类型为分页数据对象的结果集{总记录数，分页数据，是否有下一页，是否有上一页}。</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PageModel<M> GetPagingListBySql<M>(string info, string ord, string template, int pageIndex,
			int pageSize, MySqlParameter[] parameters = null, bool ignoreFilter = false)
		{
			if (info.Contains("*")) ignoreFilter = true;//如果是查询所有列，则不可以自动添加【是否删除】和【是否发布】字段判断Where语句。
			if (!ignoreFilter)
            {
				// The filters are appended to info itself. For example, 'News' becomes ' News
				// Where IsDeleted =0 ', and if IsPublic also exists, 'and IsPublic =1' is added
				// after it. The whole string is then passed to PageList as the table text.
				if (this.GetExistType("IsDeleted", info) == EDataExistType.Register)
					info = $" {info} Where IsDeleted =0 ";
				if (this.GetExistType("IsPublic", info) == EDataExistType.Register)
					info = info.Contains(" Where ") ? $" {info} and IsPublic =1 " : $" {info} Where IsPublic =1 ";//【发布状态为未发布0，已发布1，定时发布状态2】。
			}
			// PageList takes the page index as a string and hands back the total row count in x as
			// a string. 'Items' names the part of the DataSet that is mapped.
			DataSet last = MySql_DBHelper.PageList(info, template, pageIndex.ToString(), pageSize, ord, out string x, true, parameters);
			var model = new PageModel<M>();
			model.Items = DsToPageModel<M>(last, "Items");
			model.TotalCount = Convert.ToInt32(x);
			// For example, with 25 rows and pageSize 10, page 2 gives 25-20=5, so it is not the
			// last page, while page 3 gives 25-30=-5, so it is. Any pageIndex of 1 or less counts
			// as the first page.
			model.IsFirstPage = !(pageIndex > 1);
			model.IsLastPage = Convert.ToInt32(x) - pageSize * pageIndex <= 0;
			return model;
		}
		/// <summary>
		/// 执行存储过程,返回PageModel。
		/// 注意：存储过程参数注意输入变量大小写。
		/// </summary>
		/// <param name="info">存储过程名。</param>
		/// <param name="ord">参数。</param>
		/// <param name="helper"></param>
		/// <param name="outputs">输出参数</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PageModel<M> GetPagingListByProc<M>(string info, MySqlParameter[] ord, string helper, out List<string> outputs)
		{
			// The Value of each Output parameter is read only after the procedure has run. ord
			// must not be null because the loop reads its Length.
			var last = MySql_DBHelper.RunProcedureDs(info, ord, helper);
			//输出参数
			outputs = new List<string>();
			for (int v = 0; v < ord.Length; v++)
			{
				// Only parameters whose Direction is exactly Output are collected, in their order
				// in ord. InputOutput and ReturnValue parameters are left out.
				if (ord[v].Direction == ParameterDirection.Output)
				{
					outputs.Add(Convert.ToString(ord[v].Value));
				}
			}
			// This result is mapped under the name 'newItems', not the 'Items' that
			// GetPagingListBySql uses.
			return DsToPageModel<M>(last, "newItems");
		}
		/// <summary>
		/// Pass-through to MySql_DBHelper.DsToPageModel, shared by both paging methods.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PageModel<S> DsToPageModel<S>(DataSet last, string attr)
		{
			return MySql_DBHelper.DsToPageModel<S>(last, attr);
		}

		/// <summary>
		/// 获取表名称。
		/// </summary>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetTableName()
		{
			// Type.Name gives the class name without its namespace, so the table must carry
			// exactly that name.
			Type myType = typeof(T);
			return myType.Name;
		}
		/// <summary>
		/// 是否存在删除字段。
		/// </summary>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ExistIsDeletedColumn()
		{
			// 'IsDeleted' matches GetExistType's exact-name branch, so this check is answered from
			// INFORMATION_SCHEMA.Columns.
			return this.GetExistType("IsDeleted", this.GetTableName()) == EDataExistType.Register;
		}
		/// <summary>
		/// 获取主键字段的值。
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object GetPrimaryKeyValue(T ident)
		{
			// Reads a public property named exactly ID through reflection on the runtime type. If
			// there is no such property, GetProperty returns null and the call throws
			// NullReferenceException.
			return ident.GetType().GetProperty("ID").GetValue(ident, null);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public T GetLogicDeletedModel(string res, string token, MySqlParameter[] tag)
		{
			// The rule argument is empty and the query type is Delted, so the query reads 'where
			// res and IsDeleted=1'. token becomes GetModelList's column argument.
			List<T> setup = this.GetModelList(res, token, "", tag, EDataQueryType.Delted);
			if (setup != null && setup.Count > 0)
			{
				return setup[0];
			}
			else
			{
				return default(T);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public T GetModelByProc(string instance, CommandType result, MySqlParameter[] tag, string fields)
		{
			// Returns the first row the procedure or command produced, or default(T), which is
			// null for a class T, when there are no rows.
			List<T> setup = this.GetModelListByProc(instance, result, tag, fields);
			if (setup.Count > 0)
			{
				return setup[0];
			}
			else
			{
				return default(T);
			}
		}

		/// <summary>
		/// 获取数据模型【SQL查询方式】。
		/// </summary>
		/// <param name="reference">附加任意SQL查询谓词。</param>
		/// <param name="col">返回指定列名称。</param>
		/// <param name="res">参数（列表）。</param>
		/// <param name="queryType">查询类型【有效数据、删除数据、所有数据】。</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public T GetModel(string reference, string col, MySqlParameter[] res, EDataQueryType queryType = EDataQueryType.ValidData)
		{
			// Both the rule argument and the default query type are passed through, so only rows
			// with IsDeleted=0 are considered unless queryType is changed.
			List<T> v = this.GetModelList(reference, col, "", res, queryType);
			if (v.Count > 0)
			{
				return v[0];
			}
			else
			{
				return default(T);
			}
		}
		/// <summary>
		/// 获取属性模型，如果有集合返回第一条记录。
		/// </summary>
		/// <param name="item">附加任意SQL查询谓词。</param>
		/// <param name="attr">查询的字段名。</param>
		/// <param name="c">附加任意SQL查询谓词和字符串(ifpresent)(允许为空)。</param>
		/// <param name="parameters">参数列表(允许为空)。</param>
		/// <param name="queryType">查询类型【有效数据、删除数据、所有数据】。</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public T GetFirstModel(string item, string attr, string c, MySqlParameter[] parameters, EDataQueryType queryType = EDataQueryType.ValidData)
		{
			// Same as GetModel, except the caller supplies the third GetModelList argument, which
			// GetModel leaves empty.
			List<T> v = this.GetModelList(item, attr, c, parameters, queryType);
			if (v.Count > 0)
			{
				return v[0];
			}
			else
			{
				return default(T);
			}
		}
		/// <summary>
		/// GetModel。
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public M GetModel<M>(string res, string ord, MySqlParameter[] field, EDataQueryType queryType = EDataQueryType.ValidData)
		{
			// Maps onto M instead of T. default yields null for a reference M and the zero value
			// for a value type.
			List<M> ll = GetModelList<M>(res, ord, "", field, queryType);
			if (ll.Count > 0)
			{
				return ll[0];
			}
			else
			{
				return default;
			}
		}
		/// <summary>
		/// GetModel。
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public M GetModelByDirectSql<M>(string asset, string cust, MySqlParameter[] dic)
		{
			// asset is run as complete SQL text, so no table name or IsDeleted condition is added.
			List<M> ll = GetModelListByDirectSql<M>(asset, cust, dic);
			if (ll.Count > 0)
			{
				return ll[0];
			}
			else
			{
				return default;
			}
		}
		/// <summary>
		/// GetModelById。
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public T GetModelById(int id, string vis)
		{
			// Filters on the ValueId column, not on ID as ExistId does. The query type stays
			// ValidData, so soft-deleted rows are excluded.
			var setup = new List<MySqlParameter>();
			setup.Add(new MySqlParameter("valueid", id));
			var list = this.GetModelList("ValueId=@valueid", vis, "", setup.ToArray());
			if (list.Count > 0)
			{
				return list[0];
			}
			else
			{
				return default(T);
			}
		}

		/// <summary>
		/// GetModelById。
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public M GetModelById<M>(int id, string vis)
		{
			var setup = new List<MySqlParameter>();
			setup.Add(new MySqlParameter("valueid", id));
			var list = this.GetModelList<M>("ValueId=@valueid", vis, "", setup.ToArray());
			if (list.Count > 0)
			{
				return list[0];
			}
			else
			{
				return default;
			}
		}

		/// <summary>
		/// 获取实体列表。
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<T> GetModelListByProc(string config, CommandType selection, MySqlParameter[] role, string fields)
		{
			// GetModelListByReader closes this reader once all rows have been read.
			MySqlDataReader dr = MySql_DBHelper.GetDataReader(config, selection, role);
			return GetModelListByReader(dr, fields);
		}
		/// <summary>
		/// 获取实体列表。
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<T> GetModelList(string first, string col, string rule, MySqlParameter[] parameters, EDataQueryType queryType = EDataQueryType.ValidData)
		{
			string cmdText;
			// AllData and Delted only build the SQL text and fall through to the ExecuteReader
			// call at the end. Every other value returns from inside the else branch.
			if (queryType == EDataQueryType.AllData)//获取全部数据
			{
				cmdText = $"select * from {this.GetTableName()} where {first}";
			}
			else if (queryType == EDataQueryType.Delted)//删除的数据
			{
				cmdText = $"select * from {this.GetTableName()} where {first} and IsDeleted=1";
			}
			else
			{
				DbDataReader dbDataReader;
				try
				{
					// Valid rows are first requested from GetNormalEntityList. Its DataTable is
					// wrapped in a DbDataReader so the same mapping step can be used.
					DataTable adapter = MySql_DBHelper.GetNormalEntityList(this.GetTableName(), first);

					dbDataReader = adapter.CreateDataReader();
				}
				catch (Exception)
				{
					// If that call throws for any reason, this query adds IsDeleted=0 itself and
					// runs through TryExecuteReader with the caller's parameters.
					cmdText = $"select * from {this.GetTableName()} where {first} and IsDeleted=0 ";
					var data = MySql_DBHelper.TryExecuteReader(cmdText, CommandType.Text, parameters);
					return GetModelListByReader(data, rule, col);
				}

				return GetModelListByReader(dbDataReader, rule, col);
			}
			// Only the AllData and Delted branches reach this line.
			var dr = MySql_DBHelper.ExecuteReader(cmdText, CommandType.Text, parameters);
			return GetModelListByReader(dr, rule, col);
		}
		/// <summary>
		/// 获取实体列表。
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<T> GetModelList(string last, EDataQueryType pol = EDataQueryType.ValidData)
		{
			// Passes no column list, no rule and an empty parameter array, so last must be a
			// predicate without @ placeholders.
			return GetModelList(last, "", "", new MySqlParameter[] { }, pol);
		}

		/// <summary>
		/// GetModelListByDirectSql。
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<T> GetModelListByDirectSql(string first, string token, MySqlParameter[] consumer)
		{
			var data = MySql_DBHelper.TryExecuteReader(first, CommandType.Text, consumer);
			return GetModelListByReader(data, token);
		}
		/// <summary>
		/// 获取实体列表。
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<M> GetModelListByDirectSql<M>(string instance, string ivk, MySqlParameter[] comp)
		{
			var data = MySql_DBHelper.TryExecuteReader(instance, CommandType.Text, comp);
			return GetModelListByReader<M>(data, ivk);
		}

		/// <summary>
		/// 获取实体列表。
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<T> GetModelListByReader(MySqlDataReader key, string cfg)
		{
			// For each row, creates a new T through its public parameterless constructor, then
			// copies every column whose name matches a property. Properties with no matching
			// column keep their constructor values.
			List<T> g = new List<T>();
			while (key.Read())
			{
				var h = (T)Activator.CreateInstance(typeof(T));
				var props = h.GetType().GetProperties();
				foreach (var item in props)
				{
					if (!key_exists(key, item.Name)) continue;
					// Type.GetTypeCode returns Object for nullable value types such as int? and
					// for types like Guid and byte[]. Those properties are skipped as well, not
					// only class types.
					if (Type.GetTypeCode(item.PropertyType) == TypeCode.Object) continue;  //属性暂不支持自定义类型（只支持基本类型）

					// A DBNull column is stored as null. Other values are stored without
					// conversion, so the column's CLR type must be assignable to the property's
					// type.
					item.SetValue(h, key[item.Name] == DBNull.Value ? null : key[item.Name]);
				}
				g.Add(h);
			}
			// Closing here ends the caller's reader, so callers must not read from it afterwards.
			key.Close();
			return g;
		}

		/// <summary>
		/// GetDeletedModelList。
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<T> GetDeletedModelList(string value)
		{
			return GetModelList(value, "", "", new MySqlParameter[] { }, EDataQueryType.Delted);
		}
		/// <summary>
		/// 获取指定范围的数据。
		/// </summary>
		/// <param name="asset">范围【分页参数】。</param>
		/// <param name="visitor">附加任意SQL查询谓词和字符串(ifpresent)，按指定字段排序(允许为空)。</param>
		/// <param name="state">附加任意SQL查询谓词和参数列表，通过指定筛选列名称(ifpresent)(允许为空)。</param>
		/// <param name="queryType">查询类型【有效数据、删除数据、所有数据数据】。</param>
		/// <returns>一个类型为T的数据集。</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<T> GetRowsModelList(string asset, string visitor, MySqlParameter[] state, EDataQueryType queryType = EDataQueryType.ValidData)
		{
			// asset is put into the text as a lower bound on ValueId. For example, '100' with
			// ValidData gives '1=1 and ValueId>=100 and IsDeleted=0'.
			string v = "";
			if (queryType == EDataQueryType.AllData)//获取全部数据
			{
				v = $" and ValueId>={asset}";
			}
			else if (queryType == EDataQueryType.ValidData)//获取未删除的数据
			{
				v = $"and ValueId>={asset} and IsDeleted=0";
			}
			else if (queryType == EDataQueryType.Delted)//获取已删除的数据
			{
				v = $"and ValueId>={asset} and IsDeleted=1";
			}
			// queryType is also forwarded, so GetModelList adds its own IsDeleted condition on top
			// of the one built here. visitor becomes the column argument.
			return GetModelList($"1=1 {v}", visitor, "", state, queryType);
		}
        #endregion

        #region 数据共享区设置
        /// <summary>
        /// 获取客户端请求标头和Cookies集合。
        /// </summary>
        public SHeaderCookies HeaderCookies
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.headerCookies; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.headerCookies = value;
			}
		}

        /// <summary>
        /// Virtual hook that returns true and does not touch HeaderCookies. Derived classes can
        /// override it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool SetHeadCookies(SHeaderCookies setup)
        {
            return true;
        }

        /// <summary>
        /// 清除Web端请求标头和Cookies全部值。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearHeaderCookies()
        {
	        // Assigns a new default SHeaderCookies through the property setter.
	        HeaderCookies = new SHeaderCookies();
        }
        #endregion

        #region 公共查询
        /// <summary>
        /// 通过SQL查询获取结果集表。
        /// </summary>
        /// <param name="value">查询的SQL 语句或存储过程的名称。</param>
        /// <param name="visitor">
        /// 解释 commandText 参数的方式。
        /// <para>注意：若要执行存储过程，需要指定commandText将 CommandType 值设置为 StoredProcedure，并且将commandText的值设为要调用的存储过程的名称。</para>
        /// </param>
        /// <param name="temp">指定每次检索的记录数。</param>
        /// <param name="paras">参数列表，例如：new MySqlParameter("@Name","张三")。</param>
        /// <returns>一个表示查询结果的 DataTable。</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public DataTable GetList(string value, CommandType visitor, string temp, params MySqlParameter[] paras)
		{
			// The helper takes its arguments in a different order: page size first and command
			// type last.
			return MySql_DBHelper.GetPagedEntityList(temp, value, paras, visitor);
		}
		/// <summary>
		/// 获取最后添加的行ID。
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int GetLastId()
		{
			// In MySQL, @@IDENTITY holds the last auto-increment value per connection, so this is
			// the new row's ID only if the insert ran on the same connection.
			return Convert.ToInt32(MySql_DBHelper.ExecuteScalar("select @@IDENTITY", CommandType.Text, new MySqlParameter[] { }));
		}
		/// <summary>
		/// 获取数据行的总计数。
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int GetCount(string init, MySqlParameter[] second, EDataQueryType c = EDataQueryType.ValidData)
		{
			// Uses the same IsDeleted rule as GetModelList. MySQL returns COUNT(*) as a 64-bit
			// value, which is converted to int here.
			string v;
			if (c == EDataQueryType.AllData)//获取全部数据
			{
				v = $"select count(*) from {this.GetTableName()} where {init}";
			}
			else if (c == EDataQueryType.Delted)//删除的数据
			{
				v = $"select count(*) from {this.GetTableName()} where {init} and IsDeleted=1";
			}
			else
			{
				v = $"select count(*) from {this.GetTableName()} where {init} and IsDeleted=0 ";
			}
			return Convert.ToInt32(MySql_DBHelper.ExecuteScalar(v, CommandType.Text, second));
		}
		/// <summary>
		/// 判断是否已存在指定编号。
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ExistId(int config)
		{
			// ExecuteScalar returns null when no row matches, so any non-null result means the ID
			// exists. This checks the ID column, not ValueId.
			return null != MySql_DBHelper.ExecuteScalar($"select ID from {this.GetTableName()} where ID=@id",
				CommandType.Text, new MySqlParameter("@id", config));
		}
		/// <summary>
		/// 判断是否已存在指定编号。
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Exist(string res, MySqlParameter[] attr, EDataQueryType template = EDataQueryType.ValidData)
		{
			string v;
			if (template == EDataQueryType.AllData)//获取全部数据
			{
				v = $"select count(*) from {this.GetTableName()} where {res}";
			}
			else if (template == EDataQueryType.Delted)//删除的数据
			{
				v = $"select count(*) from {this.GetTableName()} where {res} and IsDeleted=1";
			}
			else
			{
				v = $"select count(*) from {this.GetTableName()} where {res} and IsDeleted=0 ";
			}
			return Convert.ToInt32(MySql_DBHelper.ExecuteScalar(v, CommandType.Text, attr)) > 0;
		}
		/// <summary>
		/// 检查是否存在指定名字的列。
		/// </summary>
		/// <param name="info">表名称。</param>
		/// <param name="pred">查询的名称。</param>
		/// <param name="serv">查询类型。</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ExistByName(string info, string pred, EDataQueryType serv = EDataQueryType.ValidData)
		{
			// info is the caller's table name, not GetTableName(). The match is against the Name
			// column, bound as @name.
			string v;
			if (serv == EDataQueryType.AllData)//获取全部数据
			{
				v = $"select count(*) from {info} where Name=@name";
			}
			else if (serv == EDataQueryType.Delted)//删除的数据
			{
				v = $"select count(*) from {info} where Name=@name and IsDeleted=1";
			}
			else
			{
				v = $"select count(*) from {info} where Name=@name and IsDeleted=0 ";
			}
			return Convert.ToInt32(MySql_DBHelper.ExecuteScalar(v, CommandType.Text, new MySqlParameter(
				"@name", pred))) > 0;
		}
        /// <summary>
        /// 判断数据是否已删除。
        /// </summary>
        /// <param name="i">需要排除的Where语句。</param>
        /// <param name="caller">需要添加的查询条件【表名=查询的值】键值对型。如('ID','165')表示：查询ID为165的是否已删除。</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public bool ExistButIsDeleted(string i, string caller)
		{
			// No parameters are passed, so i and caller must be complete conditions with literal
			// values, for example i = "Name='a'" and caller = "ID=165".
			return Convert.ToInt32(MySql_DBHelper.ExecuteScalar($@"SELECT COUNT(*) From {this.GetTableName()} where {i} and {caller} and IsDeleted=1;", System.Data.CommandType.Text)) > 0;
		}


		/// <summary>
		/// 获取指定的存在类型。
		/// </summary>
		/// <param name="res">查询的字段名。</param>
		/// <param name="reg">用于指定表名。</param>
		/// <returns>字段存在、表存在或都存在。</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EDataExistType GetExistType(string res, string reg)
		{
			// Two probes are used. When res is IsDeleted, the code counts matching rows in
			// INFORMATION_SCHEMA.Columns for table reg. For any other column, it runs a Count over
			// that column and treats a query that does not throw as proof the column exists.
			try//如果把SQL加了schema=' '会获取不到值
			{
				// The length check lets 'IsDeleted' in any letter case match, but not longer names
				// that contain it.
				if (res.ToLower().Contains("isdeleted") && res.Length == "IsDeleted".Length)
				{
					var dt = MySql_DBHelper.ExecuteSqlDataTable($@"SELECT COUNT(*)  FROM INFORMATION_SCHEMA.Columns WHERE TABLE_NAME='{reg.Trim()}' AND COLUMN_NAME ='IsDeleted'");
					return Convert.ToInt32(dt.Rows[0][0]) > 0 ? EDataExistType.Register : EDataExistType.NotExist;
				}
				else
				{
					// The returned table is not read; only whether the query throws matters.
					var dt = MySql_DBHelper.ExecuteSqlDataTable($"select Count({res}) from {(reg)}");
					return EDataExistType.Register;
				}
			}
			catch (Exception)
			{
				// After an exception, the branch is chosen by whether reg contains 'ispublic',
				// then whether res contains 'isdeleted'.
				if (reg.ToLower().Contains("ispublic"))
				{
					var dt = MySql_DBHelper.ExecuteSqlDataTable($@"SELECT Count(*) from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME='{reg.Trim()}' AND COLUMN_NAME='{res}'");
					return Convert.ToInt32(dt.Rows[0][0]) > 0 ? EDataExistType.Register : EDataExistType.NotExist;
				}
				else if (res.ToLower().Contains("isdeleted"))
				{
					var dt = MySql_DBHelper.ExecuteSqlDataTable($@"SELECT COUNT(*)  FROM INFORMATION_SCHEMA.Columns WHERE TABLE_NAME='{reg.Trim()}' AND COLUMN_NAME ='IsDeleted'");
					return Convert.ToInt32(dt.Rows[0][0]) > 0 ? EDataExistType.Register : EDataExistType.NotExist;
				}
			}
			// Reached only from the catch block when neither fallback branch matched.
			return EDataExistType.NotExist;
		}
		#endregion
	}
}
