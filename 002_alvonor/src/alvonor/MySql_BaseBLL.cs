namespace alvonor
{
	using System.Collections.Generic;
	using MySql.Data.MySqlClient;

	/// <summary>
	/// Business layer over MySql_BaseDAL&lt;T&gt;. It inherits the query members, so its static
	/// state and static constructor are also per T.
	/// </summary>
	public class MySql_BaseBLL<T> : MySql_BQuery<T> where T : class
	{
		#region 增
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool Add(T i, string caller)
		{
			return true;
		}

		/// <summary>
		/// ERetunType defaults to ReturnNormal. The shown body yields 0 whichever value is passed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int Add<M>(M info, string connection, ERetunType c = ERetunType.ReturnNormal)
		{
			return 0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int AddReturnId(T res, string counter)
		{
			return 0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool AddList(List<T> res, string token)
		{
			return true;
		}
		#endregion

		#region 改

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool Update(T instance, string ivk)
		{
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool Update<M>(M v, string reg)
		{
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool UpdateList(List<T> reference, string selection)
		{
			return true;
		}

		#endregion

		#region 删

		/// <summary>
		/// Unlike the data-layer Delete, this overload takes no EDeleteType, so the kind of delete
		/// cannot be chosen here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool Delete(int previous_key)
		{
			return true;
		}

		#endregion


		internal static bool PatchSingleton()
		{
			return true;
		}
		internal static object EnableSingleton()
		{
			return null;
		}
		#region 由构造留下的资源
		/// <summary>
		/// Static, so each closed type holds its own value.
		/// </summary>
		private static object CountSingleton;
		private MySql_BaseDAL<T> _Merchant;
		#endregion
	}
}
