namespace alvonor
{
	/// <summary>
	/// Query base for entity type T. The class constraint lets single-record lookups return null,
	/// and each closed type (one per T) has its own static state.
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
			// The shown body yields null, so no SQL text may be built from this result without a
			// null check.
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ExistIsDeletedColumn()
		{
			// Answers true for every T, whatever table it maps to.
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object GetPrimaryKeyValue(T t)
		{
			// Yields null for any argument, including a null entity.
			return null;
		}

		#endregion

		#region 获取业务层需要的对象方法定义部分

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public T GetLogicDeletedModel(string config, string attr, MySql.Data.MySqlClient.MySqlParameter[] dic)
		{
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public T GetModelByProc(string key, System.Data.CommandType ivk, MySql.Data.MySqlClient.MySqlParameter[] pool, string ivk2)
		{
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public T GetModel(string asset, string attr, MySql.Data.MySqlClient.MySqlParameter[] consumer, EDataQueryType pol2 = EDataQueryType.ValidData)
		{
			return null;
		}

		/// <summary>
		/// M is unconstrained, so default(M) is null for reference types but 0 or false for value
		/// types. With a value-type M, "no row" cannot be told apart from a real zero.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public M GetModel<M>(string param, string result, MySql.Data.MySqlClient.MySqlParameter[] state, EDataQueryType col2 = EDataQueryType.ValidData)
		{
			return default(M);
		}

		/// <summary>
		/// 通过sql语字符串与直接映射类返回一个Model.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public M GetModelByDirectSql<M>(string i, string reg, MySql.Data.MySqlClient.MySqlParameter[] rule)
		{
			return default(M);
		}


		/// <summary>
		/// Yields null for any id, including zero or negative values.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public T GetModelById(int version_setup, string visitor)
		{
			return null;
		}



		/// <summary>
		/// A null list comes back rather than an empty one, so callers must null-check before
		/// iterating.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Collections.Generic.List<T> GetModelListByProc(string task, System.Data.CommandType selection, MySql.Data.MySqlClient.MySqlParameter[] filter, string selection2)
		{
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Collections.Generic.List<T> GetModelList(string setup, string vis, string pool, MySql.Data.MySqlClient.MySqlParameter[] second2, EDataQueryType item3 = EDataQueryType.ValidData)
		{
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Collections.Generic.List<T> GetModelList(string first, EDataQueryType counter = EDataQueryType.ValidData)
		{
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Collections.Generic.List<T> GetModelListByDirectSql(string item, string visitor, MySql.Data.MySqlClient.MySqlParameter[] c)
		{
			return null;
		}
		/// <summary>
		/// 通过直接映射的Sql语句返回一个列表.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Collections.Generic.List<M> GetModelListByDirectSql<M>(string instance, string attr, MySql.Data.MySqlClient.MySqlParameter[] res)
		{
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Collections.Generic.List<T> GetModelListByReader(MySql.Data.MySqlClient.MySqlDataReader instance, string cont)
		{
			return null;
		}

		/// <summary>
		/// 获取业务层需要的集合信息.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Collections.Generic.List<T> GetDeletedModelList(string config)
		{
			return null;
		}

		/// <summary>
		/// 返回带起始字段的前n个字段的列表.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Collections.Generic.List<T> GetRowsModelList(string i, string ivk, MySql.Data.MySqlClient.MySqlParameter[] res, EDataQueryType col2 = EDataQueryType.ValidData)
		{
			return null;
		}

		/// <summary>
		/// 增加一个SQL头COOKIE。
		/// </summary>
		public SHeaderCookies HeaderCookies
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		/// <summary>
		/// Virtual so derived layers can replace it. The base reports true for any argument, null
		/// included.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool SetHeadCookies(SHeaderCookies key)
		{
			return true;
		}

		/// <summary>
		/// 清除. 
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ClearHeaderCookies()
		{
		}

		#endregion

		#region 获取数据集的主要方法定义部分

		/// <summary>
		/// 执行一条语句,并返回一个表.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Data.DataTable GetList(string i, System.Data.CommandType counter, string c, params MySql.Data.MySqlClient.MySqlParameter[] paras)
		{
			// paras is a params array, so the method may be called with no parameters at all.
			return null;
		}


		/// <summary>
		/// 获取记录的总数.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int GetCount(string ident, MySql.Data.MySqlClient.MySqlParameter[] col, EDataQueryType helper = EDataQueryType.ValidData)
		{
			// Yields 0 whatever the condition or query type.
			return 0;
		}

		/// <summary>
		/// Reports true for any condition and parameters, including null ones.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool Exist(string def, MySql.Data.MySqlClient.MySqlParameter[] vis, EDataQueryType helper = EDataQueryType.ValidData)
		{
			return true;
		}

		/// <summary>
		/// 判断同名用户是否存在存活的记录。
		/// 至少有一个可用的记录。
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ExistByName(string ident, string visitor, EDataQueryType helper = EDataQueryType.ValidData)
		{
			return true;
		}

		/// <summary>
		/// 存在记录但是被删除了，
		/// 在同名的名字上有一个被当做逻辑删除的版本.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ExistButIsDeleted(string v, string ivk)
		{
			return true;
		}

		/// <summary>
		/// 获取存在的条件.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EDataExistType GetExistType(string last, string col)
		{
			// default(EDataExistType) is the enum member whose value is zero.
			return default(EDataExistType);
		}

		#endregion

		/// <summary>
		/// Runs once per closed generic type, before the first member access for that T. The four
		/// worker calls therefore repeat for every distinct T, in this order. If any of them
		/// throws, every later use of this T fails with TypeInitializationException.
		/// </summary>
		static MySql_BQuery()
		{
			alvonor.Workers.DicCallbackWorker.ReflectRepository();
			alvonor.Workers.DicCallbackWorker.PrepareRepository();
			alvonor.Workers.DicCallbackWorker.SetRepository();
			alvonor.Adapter.ExpressionAdapter.LogoutTokenizer();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool SetSingleton()
		{
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object RestartSingleton()
		{
			return null;
		}

		private SHeaderCookies _Record;
		/// <summary>
		/// Static, so each T gets its own value, not one shared across entity types.
		/// </summary>
		internal static object AwakeSingleton;

	}
}
