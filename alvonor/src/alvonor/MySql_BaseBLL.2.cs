/*
 * Adds write operations for T on top of the inherited MySql_BQuery<T> reads. Adds, updates and
 * deletes are forwarded to a MySql_BaseDAL<T> that each instance creates in its constructor.
 * AddReturnId builds its own positional INSERT from the parameters MySql_DBHelper.BuildParameters
 * collects. AddList and UpdateList report true whenever the DAL call returns without throwing.
 */
using alvonor.Attributes;
using alvonor.Roles;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using MySql.Data.MySqlClient;
namespace alvonor
{
	/// <summary>
	/// 业务逻辑层基类。
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class MySql_BaseBLL<T> : MySql_BQuery<T> where T : class
	{
		/// <summary>
		/// Repeats the four calls of the MySql_BQuery&lt;T&gt; static constructor. Each type has
		/// its own static constructor, so for one T they run once for each of the two types.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static MySql_BaseBLL()
		{
			Specification.PrintSetter();
			Specification.FindSetter();
			Specification.FillSetter();
			SetterRefRole.DeleteAdapter();
		}
		/// <summary>
		/// 数据访问基类。
		/// </summary>
		private MySql_BaseDAL<T> _dal;

		/// <summary>
		/// 默认构启函数。
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MySql_BaseBLL()
		{
			this._dal = new MySql_BaseDAL<T>();
		}

		/// <summary>
		/// 新增数据，返回是否成功。
		/// <para>备注：如果是新增，ID值（或自动编号）可传或不传（不传值则通过数据库生成）。</para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Add(T i, string ord)
		{
			// Returns true only when the DAL reports more than zero affected rows.
			return this._dal.Add(i, ord) > 0;
		}
		/// <summary>
		/// 新增数据，返回受该操作影响的行数。
		/// <para>备注：如果是新增，ID值（或自动编号）可传或不传（不传值则通过数据库生成）。</para>
		/// </summary>
		/// <param name="instance">插入数据的参数字段名和值的键值对；字段名前面可加@符号。</param>
		/// <param name="token">添加到语句末尾的任意SQL字符串(ifpresent)（如()1,2),与info参数一起动态生成INSERT SQL语句（示例："(ID,Name,UserValueID,Number)values"）。</param>
		/// <param name="temp">指定前缀模式下，返回的受影响行数是否加上数据库原有的行数（系统默认为0,返回实际受影响的行数）。</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Add<M>(M instance, string token, ERetunType temp = ERetunType.ReturnNormal) 
		{
			return this._dal.Add(instance, token, temp);
		}
		/// <summary>
		/// 添加记录并且返回编号。
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int AddReturnId(T first, string connection)
		{
			List<MySqlParameter> idPar = new List<MySqlParameter>();
			//构建SQL参数。
			string priName = "";
			// The string returned by GetPriColName is handed to BuildParameters, which fills idPar
			// from the entity's values.
			string setup = MySql_DBHelper.GetPriColName(first.GetType(), ref priName);
			MySql_DBHelper.BuildParameters(first, idPar, setup);

			StringBuilder buffer = new StringBuilder();
			// A VALUES list without column names is positional, so idPar must cover every column
			// in the table's order. For example, @ID and @Name give 'INSERT INTO News
			// VALUES(@ID,@Name) '.
			buffer.Append("INSERT INTO " + this.GetTableName() + " VALUES(");
			for (int v = 0; v < idPar.Count; v++)
			{
				buffer.Append(idPar[v].ParameterName + ",");
			}
			// Drops the trailing comma. idPar must not be empty, or the '(' is removed instead.
			buffer.Remove(buffer.Length - 1, 1);
			buffer.Append(") ");
			// The select @@IDENTITY is appended to the same command text so that it runs right
			// after the insert.
			return MySql_DBHelper.ExecuteSql(buffer.ToString() + ";select @@IDENTITY", CommandType.Text, idPar.ToArray());
		}
		/// <summary>
		/// 新增数据，返回是否成功。
		/// <para>备注：如果是新增，ID值(或自动编号)可传或不传(不传值则通过数据库生成)。</para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool AddList(List<T> setup, string caller)
		{
			// Returns true regardless of the DAL result, unless the call throws.
			this._dal.AddList(setup, caller);
			return true;
		}
		/// <summary>
		/// 更新数据表数据。
		/// </summary>
		/// <param name="config">更新表的实体。</param>
		/// <param name="cont">实体内包含要过滤的属性名，格式为"ID,Name"（为空则表示不过滤）。</param>
		/// <returns>返回是否更新成功。</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Update(T config, string cont)
		{
			return this._dal.Update(config, cont);
		}
		/// <summary>
		/// 更新数据表数据。
		/// </summary>
		/// <param name="param">更新表的实体。</param>
		/// <param name="second">实体内包含要过滤的属性名，格式为"ID,Name"（为空则表示不过滤）。</param>
		/// <returns>返回是否更新成功。</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Update<M>(M param, string second)
		{
			return this._dal.Update(param, second);
		}
		/// <summary>
		/// 批量更新受影响任务（旧管理使用）。
		/// </summary>
		/// <param name="value">要更新数据列表。</param>
		/// <param name="reg">表名。</param>
		/// <param name="template">实体内包含要过滤的属性名，格式为"ID,Name"（为空则表示不过滤）。</param>
		/// <returns>返回是否更新成功。</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool UpdateList(List<T> value, string reg, string template = "")
		{
			// Returns true regardless of the DAL result, unless the call throws.
			this._dal.UpdateList(value, reg, template);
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
		public bool Delete(int id)
		{
			return this._dal.Delete(id);
		}
    }
}
