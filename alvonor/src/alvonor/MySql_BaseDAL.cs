/*
 * Generic MySQL data access for model type T: it turns a model's public properties into
 * parameterized INSERT, REPLACE and UPDATE statements and runs them through MySqlHelperEx, and it
 * deletes or restores rows by key or by a caller-supplied WHERE fragment. Table and key names come
 * from GetTableName and KeyColumn on the model type, column names from each property's GetColName,
 * and parameter names from the property names. The non-generic overloads only forward to the
 * generic ones with M = T, and the list methods build every command first and hand the whole batch
 * to ExecuteTrans.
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
	/// strCols：要写入的列（逗号分隔的列名）；为空时取模型全部列（更新时不含主键）。
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class MySql_BaseDAL<T> : MySql_BQuery<T> where T : class
	{
		#region 数据_增
		/// <summary>
		/// ReturnLastId 返回新行的自增编号，ReturnReplace 以 REPLACE 写入，其余返回受影响的行数。
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int Add(T model, string strCols, ERetunType eRetunType = ERetunType.ReturnNormal)
		{
			return Add<T>(model, strCols, eRetunType);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int Add<M>(M model, string strCols, ERetunType eRetunType = ERetunType.ReturnNormal)
		{
			// The statement is built first. With ReturnLastId the same statement is sent with
			// SELECT LAST_INSERT_ID() appended, so one round trip runs both and ExecuteScalar
			// reads the id from the SELECT, since the INSERT yields no result set.
			MySql_CommandInfo cmd = InsertCmd(model, strCols, eRetunType);
			if (eRetunType == ERetunType.ReturnLastId)
			{
				return Convert.ToInt32(MySqlHelperEx.ExecuteScalar(cmd.CommandText + "; SELECT LAST_INSERT_ID()", CommandType.Text, cmd.Paras));
			}
			// ReturnNormal and ReturnReplace both end here and return the affected row count. With
			// REPLACE that count can be 2 for one model when an existing row with the same key is
			// replaced.
			return MySqlHelperEx.ExecuteNonQuery(cmd.CommandText, CommandType.Text, cmd.Paras);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool AddList(List<T> list, string strCols)
		{
			// ToList builds all commands before ExecuteTrans is called, so an unknown name in
			// strCols throws before anything is sent.
			return MySqlHelperEx.ExecuteTrans(list.Select(m => InsertCmd(m, strCols, ERetunType.ReturnNormal)).ToList());
		}

		#endregion

		#region 数据_改
		/// <summary>
		/// 只更新 strCols 所列的列，按主键定位。
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool Update(T model, string strCols)
		{
			return Update<T>(model, strCols);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool Update<M>(M model, string strCols)
		{
			// Returns true only when at least one row matched the model's key value; a key that
			// matches no row gives false rather than an exception.
			MySql_CommandInfo cmd = UpdateByKeyCmd(model, strCols);
			return MySqlHelperEx.ExecuteNonQuery(cmd.CommandText, CommandType.Text, cmd.Paras) > 0;
		}

		/// <summary>
		/// 按 strWhere 条件更新 strCols 所列的列；paras 为条件中的参数。
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool Update(T model, string strCols, string strWhere, params MySqlParameter[] paras)
		{
			return Update<T>(model, strCols, strWhere, paras);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool Update<M>(M model, string strCols, string strWhere, params MySqlParameter[] paras)
		{
			// strWhere is pasted into the SQL as is. Its placeholders must be supplied in paras
			// and must not reuse a property name, because the SET parameters are named after the
			// properties.
			MySql_CommandInfo cmd = UpdateCmd(model, strCols, strWhere, paras);
			return MySqlHelperEx.ExecuteNonQuery(cmd.CommandText, CommandType.Text, cmd.Paras) > 0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool UpdateList(List<T> list, string strCols)
		{
			return MySqlHelperEx.ExecuteTrans(list.Select(m => UpdateByKeyCmd(m, strCols)).ToList());
		}

		#endregion

		#region 删
		/// <summary>
		/// Defaults to LogicalDelete. Any other kind of delete has to be passed explicitly.
		/// 逻辑删除置 IsDeleted=1；表无 IsDeleted 列时只能真实删除。
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool Delete(int nId, EDeleteType eDeleteType = EDeleteType.LogicalDelete)
		{
			// The row is located through the parameter @_key. For example, nId 5 on a key column
			// Id gives the condition Id=@_key with @_key = 5.
			return Delete(KeyColumn(typeof(T)) + "=@_key", new[] { new MySqlParameter("@_key", nId) }, eDeleteType);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool Delete(string strWhere, MySqlParameter[] paras, EDeleteType eDeleteType = EDeleteType.LogicalDelete)
		{
			// A logical delete becomes an UPDATE only when LogicalDelete is asked for and the
			// table has an IsDeleted column. Otherwise the rows are physically removed, so a
			// LogicalDelete on a table without that column is a real DELETE.
			string sql = eDeleteType == EDeleteType.LogicalDelete && ExistIsDeletedColumn()
				? "UPDATE `" + GetTableName() + "` SET IsDeleted=1 WHERE " + strWhere
				: "DELETE FROM `" + GetTableName() + "` WHERE " + strWhere;
			return MySqlHelperEx.ExecuteNonQuery(sql, CommandType.Text, paras) > 0;
		}

		/// <summary>
		/// col has no default, so every call must state the delete type.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool DeleteList(List<int> lstId, EDeleteType eDeleteType)
		{
			// Parameters are numbered by position: ids [5, 9] give @_key0 = 5 and @_key1 = 9, and
			// the condition Id IN (@_key0,@_key1) for a key column Id.
			var paras = lstId.Select((id, i) => new MySqlParameter("@_key" + i, id)).ToArray();
			return Delete(KeyColumn(typeof(T)) + " IN (" + string.Join(",", paras.Select(p => p.ParameterName)) + ")", paras, eDeleteType);
		}
		#endregion

		#region 恢复删除标识~
		/// <summary>
		/// 把编号为 nId 的记录恢复为有效（IsDeleted=0）。
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool SetRecordActive(T model, int nId)
		{
			// Sets IsDeleted back to 0 on the row keyed by nId and returns whether any row was
			// changed.
			return MySqlHelperEx.ExecuteNonQuery("UPDATE `" + GetTableName() + "` SET IsDeleted=0 WHERE " + KeyColumn(typeof(T)) + "=@_key", CommandType.Text, new MySqlParameter("@_key", nId)) > 0;
		}
		#endregion

		#region SQL 组装
		/// <summary>
		/// Picks the properties to write. With strCols given, each comma-separated name is trimmed
		/// of spaces and backticks, matched case-insensitively against GetColName, and kept in
		/// strCols order; a name with no matching property makes First throw
		/// InvalidOperationException. For example, " `name`, Age" yields the properties mapped to
		/// name and Age, in that order. With withKey false the property equal by Name to
		/// KeyProperty is removed afterwards, even when strCols listed it.
		/// </summary>
		private static List<PropertyInfo> ColProps(Type type, string strCols, bool withKey)
		{
			var props = type.GetProperties().ToList();
			if (!string.IsNullOrWhiteSpace(strCols))
				props = strCols.Split(',').Select(c => c.Trim(' ', '`')).Where(c => c.Length > 0)
					.Select(c => props.First(p => string.Equals(p.GetColName(), c, StringComparison.OrdinalIgnoreCase))).ToList();
			return withKey ? props : props.Where(p => p.Name != KeyProperty(type).Name).ToList();
		}

		private static MySqlParameter Para(string name, object value)
		{
			// Null property values become DBNull.Value, so the parameter is sent as SQL NULL.
			return new MySqlParameter("@" + name, value ?? DBNull.Value);
		}

		private static MySql_CommandInfo InsertCmd<M>(M model, string strCols, ERetunType eRetunType)
		{
			var props = ColProps(typeof(M), strCols, true);
			// Columns use the mapped column names while placeholders use property names. For
			// example, property UserName mapped to user_name gives `user_name` in the column list
			// and @UserName in VALUES.
			string sql = (eRetunType == ERetunType.ReturnReplace ? "REPLACE" : "INSERT") + " INTO `" + typeof(M).GetTableName() + "` ("
				+ string.Join(",", props.Select(p => "`" + p.GetColName() + "`")) + ") VALUES (" + string.Join(",", props.Select(p => "@" + p.Name)) + ")";
			return new MySql_CommandInfo(sql, false, props.Select(p => Para(p.Name, p.GetValue(model))).ToArray());
		}

		private static MySql_CommandInfo UpdateCmd<M>(M model, string strCols, string strWhere, MySqlParameter[] paras)
		{
			var props = ColProps(typeof(M), strCols, false);
			string sql = "UPDATE `" + typeof(M).GetTableName() + "` SET " + string.Join(",", props.Select(p => "`" + p.GetColName() + "`=@" + p.Name)) + " WHERE " + strWhere;
			// The SET parameters come first and the caller's condition parameters are appended
			// after them; a null paras counts as none.
			return new MySql_CommandInfo(sql, false, props.Select(p => Para(p.Name, p.GetValue(model))).Concat(paras ?? new MySqlParameter[0]).ToArray());
		}

		private static MySql_CommandInfo UpdateByKeyCmd<M>(M model, string strCols)
		{
			// ColProps leaves the key out of SET, and the key is supplied separately as @_key from
			// the model's own key property.
			return UpdateCmd(model, strCols, KeyColumn(typeof(M)) + "=@_key", new[] { Para("_key", KeyProperty(typeof(M)).GetValue(model)) });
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
