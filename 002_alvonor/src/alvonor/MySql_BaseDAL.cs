namespace alvonor
{
	using System.Collections.Generic;

	using MySql.Data.MySqlClient;


	/// <typeparam name="T"></typeparam>
	public class MySql_BaseDAL<T> : MySql_BQuery<T> where T : class
	{
		#region 数据_增
		/// <summary>
		/// The rule defaults to ReturnNormal. The shown body yields 0 for any entity, including
		/// null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int Add(T spec, string result, ERetunType rule = ERetunType.ReturnNormal)
		{
			return 0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int Add<M>(M setup, string b, ERetunType filter = ERetunType.ReturnNormal)
		{
			return 0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool AddList(List<T> instance, string ord)
		{
			return true;
		}

		#endregion

		#region 数据_改
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool Update(T spec, string second)
		{
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool Update<M>(M def, string result)
		{
			return true;
		}

		/// <summary>
		/// paras is a params array and may be empty.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool Update(T spec, string ord, string field, params MySqlParameter[] paras)
		{
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool Update<M>(M key, string reg, string comp, params MySqlParameter[] paras)
		{
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool UpdateList(List<T> last, string ivk)
		{
			return true;
		}

		#endregion

		#region 删
		/// <summary>
		/// Defaults to LogicalDelete. Any other kind of delete has to be passed explicitly.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool Delete(int min_last, EDeleteType counter = EDeleteType.LogicalDelete)
		{
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool Delete(string v, MySqlParameter[] col, EDeleteType pool = EDeleteType.LogicalDelete)
		{
			return true;
		}

		/// <summary>
		/// col has no default, so every call must state the delete type.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool DeleteList(List<int> setup, EDeleteType col)
		{
			return true;
		}
		#endregion

		#region 恢复删除标识~
		/// <summary>
		/// Takes both the entity and an id. The shown body reports true for any pair, null entity
		/// included.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool SetRecordActive(T ident, int result_ID)
		{
			return true;
		}
		#endregion

		internal static bool ComputeSingleton()
		{
			return true;
		}
		internal static object RemoveSingleton()
		{
			return null;
		}
		#region 由构造留下的资源
		/// <summary>
		/// Static, so each T holds its own value.
		/// </summary>
		private static object OrderSingleton;
		#endregion
	}
}
