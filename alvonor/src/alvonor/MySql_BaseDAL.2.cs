/*
 * Adds writes to the MySql_BQuery read base: inserts, updates, deletes and an active flag, each
 * built as SQL text from the entity's reflected properties and run through MySql_DBHelper. The
 * update methods turn every property that has a simple type code, is not the key and is not in the
 * comma-separated exclusion string into a "Name = @param" assignment, binding null values as
 * DBNull. Some variants add a WHERE on the key themselves; others append a clause and parameters
 * supplied by the caller. The generic variants prefix parameter names with M's type name. The
 * static constructor makes four setter calls once per closed type.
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
using Newtonsoft.Json;

namespace alvonor
{
	/// <summary>
	/// 数据访问基类。
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class MySql_BaseDAL<T> : MySql_BQuery<T> where T : class
	{
		/// <summary>
		/// Runs once per closed type; if any of these calls throws, later use of that type fails
		/// with TypeInitializationException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static MySql_BaseDAL()
		{
			Specification.PrintSetter();
			Specification.FindSetter();
			Specification.FillSetter();
			SetterRefRole.DeleteAdapter();
		}

		/// <summary>
		/// 默认构启函数。
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MySql_BaseDAL() { }

		/// <summary>
		/// 新增数据，返回是否成功。
		/// <para>备注：如果是新增，ID值（或自动编号）可传或不传（不传值则通过数据库生成）。</para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Add(T key, string pred, ERetunType third = ERetunType.ReturnNormal)
		{
			List<MySqlParameter> parameters = new List<MySqlParameter>();
			//构建SQL参数。
			string priName = "";
			// Returns a ';'-separated list of property names, each read back by GetProperty below,
			// and sets priName to the key property's name through the ref argument.
			string tabn = MySql_DBHelper.GetPriColName(key.GetType(), ref priName);
			foreach (var col in tabn.Split(';'))
			{
				if (string.IsNullOrEmpty(col)) continue;//防止最后的分号问题。
				// Every name in the list must be a property of the runtime type, or GetProperty
				// returns null and GetValue throws.
				object obj = key.GetType().GetProperty(col).GetValue(key, null);

				if (obj == null)
					parameters.Add(new MySqlParameter("@" + col, DBNull.Value));
				else
					parameters.Add(new MySqlParameter("@" + col, obj));
			}
			// The key value is bound as text for the check that follows.
			string priValue = Convert.ToString(key.GetType().GetProperty(priName).GetValue(key, null));
			// Requires an IsDeleted column; if a row with key 5 exists with IsDeleted=1, nothing
			// is inserted and -1 is returned.
			bool deletedExists = Convert.ToInt32(MySql_DBHelper.ExecuteScalar($@"SELECT COUNT(*) From {this.GetTableName()} where {priName} = @priKeyValue and IsDeleted=1;",
				CommandType.Text, new MySqlParameter("@priKeyValue", priValue))) > 0;
			if (!deletedExists)//不存在已删除数据才新增
			{
				// pred is the VALUES list text and must reference the parameters built above by @
				// plus property name, e.g. "@Id,@sLicense".
				return MySql_DBHelper.ExecuteSql($"INSERT INTO {this.GetTableName()} VALUES({pred})", CommandType.Text,
					parameters.ToArray(), Convert.ToInt32(third));

			}
			else
			{
				return -1;
			}
		}
		/// <summary>
		/// 新增数据，返回受该操作影响的行数。
		/// <para>备注：如果是新增，ID值（或自动编号）可传或不传（不传值则通过数据库生成）。</para>
		/// </summary>
		/// <param name="config">插入数据的参数字段名和值的键值对；字段名前面可加@符号。</param>
		/// <param name="connection">添加到语句末尾的任意SQL字符串(ifpresent)（如()1,2),与info参数一起动态生成INSERT SQL语句（示例："(ID,Name,UserValueID,Number)values"）。</param>
		/// <param name="comp">指定前缀模式下，返回的受影响行数是否加上数据库原有的行数（系统默认为0,返回实际受影响的行数）。</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Add<M>(M config, string connection, ERetunType comp = ERetunType.ReturnNormal)
		{
			// The JSON round trip turns any object, including an anonymous one, into name/value
			// pairs; new { Id = 3, Name = "a" } binds @Id as a long 3 and @Name as "a".
			List<MySqlParameter> foot = new List<MySqlParameter>();
			foreach (var col in (JsonConvert.DeserializeObject<Dictionary<string, object>>(JsonConvert.SerializeObject(
				config))))
			{
				foot.Add(new MySqlParameter("@" + col.Key, col.Value));
			}
			return MySql_DBHelper.ExecuteSql($"INSERT INTO {this.GetTableName()} VALUES({connection})", CommandType.Text,
				foot.ToArray(), Convert.ToInt32(comp));
		}

		/// <summary>
		/// 新增数据，返回是否成功。
		/// <para>备注：如果是新增，ID值(或自动编号)可传或不传(不传值则通过数据库生成)。</para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool AddList(List<T> instance, string map)
		{
			// Each item gets its own Add call and its own statement; true is returned after the
			// loop whatever those calls return.
			foreach (T m in instance)
			{
				Add(m, map);
			}
			return true;
		}
		/// <summary>
		/// 更新数据表数据
		/// </summary>
		/// <param name="reference">更新表的实体</param>
		/// <param name="cust">实体内包含要过滤的属性名，格式为"ID,Name"(为空则表示不过滤)</param>
		/// <returns>返回是否更新成功</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Update(T reference, string cust)
		{
			List<MySqlParameter> va = new List<MySqlParameter>();
			List<string> cb = new List<string>();
			// The first ';'-separated part of this result is used both as the key column and as
			// the key property name.
			string pricol = MySql_DBHelper.GetPriColName(typeof(T));//主键列名
			var props = reference.GetType().GetProperties();
			foreach (var prop in props)
			{
				// Names are trimmed before comparison, so "Id, sEmail" excludes both Id and
				// sEmail.
				if (!string.IsNullOrEmpty(cust) && cust.Split(',').Any(str => str.Trim() == prop.Name)) continue;//过滤指定的属性
				//constr目前仅支持基本类型
				if (Type.GetTypeCode(prop.PropertyType) == TypeCode.Object || prop.Name == pricol.Split(';')[0]) continue;
				//构建SQL参数，
				cb.Add(prop.Name + $" = @{prop.Name}");
				if (prop.GetValue(reference, null) == null)
				{
					va.Add(new MySqlParameter("@" + prop.Name, DBNull.Value));
				}
				else
				{
					va.Add(new MySqlParameter("@" + prop.Name, prop.GetValue(reference, null)));
				}
			}
			Dictionary<string, int> p = new Dictionary<string, int>();
			// The key is converted to int, so a key value that is not integral makes
			// Convert.ToInt32 throw.
			p.Add("@" + pricol.Split(';')[0], Convert.ToInt32(reference.GetType().GetProperty(pricol.Split(';')[0]).GetValue(reference, null)));
			foreach (var item in p) va.Add(new MySqlParameter(item.Key, item.Value));

			string a = String.Join(", ", cb);
			// Returns true only when ExecuteSql returns a positive count; with properties Id and
			// sEmail and no exclusions, this runs "update t set sEmail = @sEmail where Id=@Id".
			return MySql_DBHelper.ExecuteSql($"update {this.GetTableName()} set {a} where {pricol.Split(';')[0]}=@{pricol.Split(';')[0]}", CommandType.Text, va.ToArray()) > 0;
		}
		/// <summary>
		/// 更新数据表数据
		/// </summary>
		/// <param name="spec">更新表的实体</param>
		/// <param name="cust">实体内包含要过滤的属性名，格式为"ID,Name"(为空则表示不过滤)</param>
		/// <returns>返回是否更新成功</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Update<M>(M spec, string cust)
		{
			// The type name becomes a parameter prefix: for M named LicenseModel, sEmail binds as
			// @LicenseModel_sEmail, while the key stays @Id.
			var col = typeof(M).Name;
			List<MySqlParameter> va = new List<MySqlParameter>();
			List<string> cb = new List<string>();
			string pricol = MySql_DBHelper.GetPriColName(typeof(M));//主键列名
			var props = spec.GetType().GetProperties();
			foreach (var prop in props)
			{
				if (!string.IsNullOrEmpty(cust) && cust.Split(',').Any(str => str.Trim() == prop.Name)) continue;//过滤指定的属性
				//constr目前仅支持基本类型
				if (Type.GetTypeCode(prop.PropertyType) == TypeCode.Object || prop.Name == pricol.Split(';')[0]) continue;
				//构建SQL参数，
				cb.Add(prop.Name + $" = @{col}_{prop.Name}");
				if (prop.GetValue(spec, null) == null)
				{
					va.Add(new MySqlParameter($"@{col}_" + prop.Name, DBNull.Value));
				}
				else
				{
					va.Add(new MySqlParameter($"@{col}_" + prop.Name, prop.GetValue(spec, null)));
				}
			}
			Dictionary<string, int> p = new Dictionary<string, int>();
			p.Add("@" + pricol.Split(';')[0], Convert.ToInt32(spec.GetType().GetProperty(pricol.Split(';')[0]).GetValue(spec, null)));
			foreach (var item in p) va.Add(new MySqlParameter(item.Key, item.Value));

			string a = String.Join(", ", cb);
			return MySql_DBHelper.ExecuteSql($@"update {this.GetTableName()} set {a} where {pricol.Split(';')[0]}=@{pricol.Split(';')[0]}", CommandType.Text, va.ToArray()) > 0;
		}
		/// <summary>
		/// 更新数据表数据
		/// </summary>
		/// <param name="res">更新表的实体</param>
		/// <param name="visitor">实体内包含要过滤的属性名，格式为"ID,Name"(为空则表示不过滤)</param>
		/// <param name="third">附加任意SQL查询谓词和字符串(ifpresent)(eg:"where id=9"、"where name='aa'"等等)</param>
		/// <param name="paras">更新数据的SQL参数</param>
		/// <returns>返回是否更新成功</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Update(T res, string visitor, string third, params MySqlParameter[] paras)
		{
			List<MySqlParameter> va = new List<MySqlParameter>();
			List<string> cb = new List<string>();
			string pricol = MySql_DBHelper.GetPriColName(typeof(T));//主键列名
			var props = res.GetType().GetProperties();
			foreach (var prop in props)
			{
				if (!string.IsNullOrEmpty(visitor) && visitor.Split(',').Any(str => str.Trim() == prop.Name)) continue;//过滤指定的属性

				//constr目前仅支持基本类型
				if (Type.GetTypeCode(prop.PropertyType) == TypeCode.Object || prop.Name == pricol) continue;
				//构建SQL参数，
				cb.Add(prop.Name + $" = @{prop.Name}");
				if (prop.GetValue(res, null) == null)
				{
					va.Add(new MySqlParameter("@" + prop.Name, DBNull.Value));
				}
				else
				{
					va.Add(new MySqlParameter("@" + prop.Name, prop.GetValue(res, null)));
				}
			}
			// Caller parameters are added after the property parameters, so their names must not
			// repeat any @PropertyName.
			if (paras != null) va.AddRange(paras);
			string a = String.Join(", ", cb);
			// third is appended as given after the SET list, e.g. "where Id=@Id"; an empty third
			// leaves no WHERE; any non-negative result, including zero rows, returns true.
			return MySql_DBHelper.ExecuteSql($"update {this.GetTableName()} set {a} {third}", CommandType.Text, va.ToArray()) >= 0;
		}

		/// <summary>
		/// 更新数据表数据
		/// </summary>
		/// <param name="last">更新表的实体</param>
		/// <param name="pred">实体内包含要过滤的属性名，格式为"ID,Name"(为空则表示不过滤)</param>
		/// <param name="dic">附加任意SQL查询谓词和字符串(ifpresent)(eg:"where id=9"、"where name='aa'"等等)</param>
		/// <param name="paras">更新数据的SQL参数</param>
		/// <returns>返回是否更新成功</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Update<M>(M last, string pred, string dic, params MySqlParameter[] paras)
		{
			var col = typeof(M).Name;
			List<MySqlParameter> va = new List<MySqlParameter>();
			List<string> cb = new List<string>();
			string pricol = MySql_DBHelper.GetPriColName(typeof(M));//主键列名
			var props = last.GetType().GetProperties();
			foreach (var prop in props)
			{
				if (!string.IsNullOrEmpty(pred) && pred.Split(',').Any(str => str.Trim() == prop.Name)) continue;//过滤指定的属性

				//constr目前仅支持基本类型
				if (Type.GetTypeCode(prop.PropertyType) == TypeCode.Object || prop.Name == pricol) continue;
				//构建SQL参数，
				cb.Add(prop.Name + $" = @{col}_{prop.Name}");
				if (prop.GetValue(last, null) == null)
				{
					va.Add(new MySqlParameter($"@{col}_" + prop.Name, DBNull.Value));
				}
				else
				{
					va.Add(new MySqlParameter($"@{col}_" + prop.Name, prop.GetValue(last, null)));
				}
			}
			if (paras != null) va.AddRange(paras);
			string a = String.Join(", ", cb);
			// Returns true for any non-negative ExecuteSql result, so zero affected rows still
			// count as success.
			return MySql_DBHelper.ExecuteSql($@"update {this.GetTableName()} set {a} {dic}", CommandType.Text, va.ToArray()) >= 0;
		}
		/// <summary>
		/// 批量更新受影响任务（旧管理使用）
		/// </summary>
		/// <param name="key">要更新数据列表</param>
		/// <param name="result">表名</param>
		/// <param name="serv">实体内包含要过滤的属性名，格式为"ID,Name"(为空则表示不过滤)</param>
		/// <returns>返回是否更新成功</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool UpdateList(List<T> key, string result, string serv = "")
		{
			foreach (var entity in key)
			{
				// Each entity gets its own one-command list and its own ExecuteSqlTran call.
				List<MySqlCommand> bd = new List<MySqlCommand>();
				List<MySqlParameter> fo = new List<MySqlParameter>();
				List<string> asset = new List<string>();
				var props = entity.GetType().GetProperties();
				foreach (var prop in props)
				{
					if (!string.IsNullOrEmpty(serv) && serv.Split(',').Any(str => str.Trim() == prop.Name)) continue;//过滤指定的属性

					//constr目前仅支持基本类型
					if (Type.GetTypeCode(prop.PropertyType) == TypeCode.Object || prop.Name == entity.GetType().GetProperty(MySql_DBHelper.GetPriColName(entity.GetType())).Name) continue;
					//构建SQL参数，
					asset.Add(prop.Name + $" = @{prop.Name}");
					if (prop.GetValue(entity, null) == null)
					{
						fo.Add(new MySqlParameter("@" + prop.Name, DBNull.Value));
					}
					else
					{
						fo.Add(new MySqlParameter("@" + prop.Name, prop.GetValue(entity, null)));
					}
				}
				Dictionary<string, int> keyParams = new Dictionary<string, int>();
				keyParams.Add("@" + entity.GetType().GetProperty(MySql_DBHelper.GetPriColName(entity.GetType())).Name, Convert.ToInt32(entity.GetType().GetProperty(entity.GetType().GetProperty(MySql_DBHelper.GetPriColName(entity.GetType())).Name).GetValue(entity, null)));
				foreach (var item in keyParams) fo.Add(new MySqlParameter(item.Key, item.Value));

				string a = String.Join(", ", asset);
				// The table is the result argument supplied by the caller, not GetTableName.
				MySqlCommand command = new MySqlCommand($@"update {result} set {a} where {entity.GetType().GetProperty(MySql_DBHelper.GetPriColName(entity.GetType())).Name}=@{entity.GetType().GetProperty(MySql_DBHelper.GetPriColName(entity.GetType())).Name}");
				command.Parameters.AddRange(fo.ToArray());
				bd.Add(command);

				// Stops at the first negative result and returns false; entities before it have
				// already been sent.
				if (MySql_DBHelper.ExecuteSqlTran(bd) < 0)
				{
					return false;

				}
			}
			return true;
		}
		/// <summary>
		/// 删除数据。
		/// </summary>
		/// <returns>
		/// 如果删除成功执行的行数>0，则返回true。
		/// 如果删除成功执行的行数=0，则返回false。
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Delete(int ident, EDeleteType cont = EDeleteType.LogicalDelete)
		{
			// The int id is interpolated into the text, e.g. Delete(7) gives "<key>=7", and by
			// default the row is marked IsDeleted=1 rather than removed.
			return this.Delete($"{MySql_DBHelper.GetKeyName(this.GetTableName())}={ident}", new MySqlParameter[] { }, cont);
		}
		/// <summary>
		/// 删除数据。
		/// </summary>
		/// <returns>
		/// 如果删除成功执行的行数>0，则返回true。
		/// 如果删除成功执行的行数=0，则返回false。
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Delete(string ident, MySqlParameter[] b, EDeleteType control = EDeleteType.LogicalDelete)
		{
			// v stays empty for any EDeleteType value other than the two handled below.
			string v = "";
			switch (control)//根据删除方式删除相应字段。
			{
				case EDeleteType.RealDelete: v = $"Delete From {this.GetTableName()} where {ident}"; break;
				// A logical delete requires an IsDeleted column on the table.
				case EDeleteType.LogicalDelete: v = $"Update {this.GetTableName()} set IsDeleted=1 where {ident}"; break;
			}
			// b supplies values for any placeholders the caller put in ident.
			return MySql_DBHelper.ExecuteSql(v, CommandType.Text, b) > 0;
		}
		/// <summary>
		/// 批量删除数据。
		/// </summary>
		/// <returns>
		/// 如果删除成功执行的行数>0，则返回true。
		/// 如果删除成功执行的行数=0，则返回false。
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool DeleteList(List<int> item, EDeleteType pred)
		{
			// Each id is deleted by its own Delete call in the chosen mode; the results are not
			// collected, and true is returned afterwards.
			if (item.Count == 1)
				Delete($"{MySql_DBHelper.GetKeyName(this.GetTableName())}={item[0]}", new MySqlParameter[] { }, pred);
			else
			{
				for (int v = 0; v < item.Count; v++)
				{
					if (v == item.Count - 1)
						Delete($"{MySql_DBHelper.GetKeyName(this.GetTableName())}={item[v]}", new MySqlParameter[] { }, pred);
					else
						Delete($"{MySql_DBHelper.GetKeyName(this.GetTableName())}={item[v]}", new MySqlParameter[] { }, pred);
				}
			}
			return true;
		}
		/// <summary>
		/// 设置记录激活状态。
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool SetRecordActive(T last, int id)
		{
			// The new value is read from last's Recordactive property; the row is chosen by the ID
			// column and the id argument, not by last's own key.
			return MySql_DBHelper.ExecuteSql($"update {this.GetTableName()} set Recordactive=@Recordactive where ID='" + id + "'", CommandType.Text, new MySqlParameter("Recordactive", last.GetType().GetProperty("Recordactive").GetValue(last, null))) > 0;
		}
	}
}
