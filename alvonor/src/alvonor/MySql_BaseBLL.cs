/*
 * Exposes insert, update and delete operations for entity type T by forwarding each call to a
 * MySql_BaseDAL<T> instance owned by this object. Results come back as bool or int. Query members
 * are inherited from MySql_BQuery<T>.
 */
namespace alvonor
{
	using System.Collections.Generic;
	using MySql.Data.MySqlClient;

	public class MySql_BaseBLL<T> : MySql_BQuery<T> where T : class
	{
		#region 增
		/// <summary>
		/// NoInlining stops the JIT from inlining this wrapper, so it keeps its own stack frame;
		/// every public method here carries the same attribute.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool Add(T model, string strCols)
		{
			// Any result above zero means success; zero or a negative result gives false.
			return _dal.Add(model, strCols) > 0;
		}

		/// <summary>
		/// ERetunType defaults to ReturnNormal.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int Add<M>(M model, string strCols, ERetunType eRetunType = ERetunType.ReturnNormal)
		{
			return _dal.Add(model, strCols, eRetunType);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int AddReturnId(T model, string strCols)
		{
			// Works like the generic Add, but is fixed to ERetunType.ReturnLastId, so the DAL
			// returns in last-id mode instead of normal mode.
			return _dal.Add(model, strCols, ERetunType.ReturnLastId);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool AddList(List<T> list, string strCols)
		{
			return _dal.AddList(list, strCols);
		}
		#endregion

		#region 改

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool Update(T model, string strCols)
		{
			return _dal.Update(model, strCols);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool Update<M>(M model, string strCols)
		{
			return _dal.Update(model, strCols);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool UpdateList(List<T> list, string strCols)
		{
			return _dal.UpdateList(list, strCols);
		}

		#endregion

		#region 删

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool Delete(int nId)
		{
			// Deletion is by integer id only, and the DAL's bool result is passed through
			// unchanged.
			return _dal.Delete(nId);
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
		private static object CountSingleton;
		/// <summary>
		/// Each business object creates its own DAL instance when it is constructed, and every
		/// method in this class forwards to it.
		/// </summary>
		private MySql_BaseDAL<T> _dal = new MySql_BaseDAL<T>();
		#endregion
	}
}
