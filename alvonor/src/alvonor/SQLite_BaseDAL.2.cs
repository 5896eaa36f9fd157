/*
 * Generic data-access layer for a reference type T on top of SQLite_BQuery<T>. It offers single
 * and field-specific add, whole-row and column-filtered update, batch update, delete by id, by
 * condition or by id list, and reactivation of logically deleted rows. Each shown method returns a
 * constant without using its arguments, so callers get the same answer whatever they pass. Setup
 * work happens only in the per-type static constructor.
 */
using alvonor.Attributes;
using alvonor.Roles;
using System.Collections.Generic;
using System.Data.SQLite;

namespace alvonor
{
    using ixnotia;

    /// <summary>数据基类,实现数据访问基本功能</summary>
    /// <typeparam name="T">Model数据模型类型</typeparam>

    #pragma warning disable 1591

    public class SQLite_BaseDAL<T>
        : SQLite_BQuery<T> where T : class
    {
        /// <summary>
        /// Static in a generic type, so each closed SQLite_BaseDAL&lt;T&gt; holds its own
        /// FlushMock.
        /// </summary>
        private static object FlushMock;


        /// <summary>新增一条数据</summary>
        /// <param name="model">数据模型</param>
        /// <param name="ERetunType">返回值类型</param>
        /// <returns>成功:自增列=0/T.Id; 失败:自增列=-1</returns>

        public int Add(T v, string result, ERetunType state = ERetunType.ReturnNormal)
        {
            // Returns 0 on every call whatever state is, so the ReturnNormal default and any other
            // ERetunType give the same value.
            return 0;
        }



        /// <summary>新增指定字段信息</summary>
        /// <typeparam name="M">model对象</typeparam>
        /// <param name="model">对象数据</param>
        /// <param name="ERetunType">返回值类型</param>
        /// <returns>成功:自增列=0/T.Id; 失败:自增列=-1</returns>

        public int Add<M>(M setup, string pol, ERetunType serv = ERetunType.ReturnNormal)
        {
            // Gives the same constant 0 as the T overload; because M is unconstrained, value types
            // such as int also bind here.
            return 0;
        }



        /// <summary>批量添加数据实体</summary>

        public bool AddList(System.Collections.Generic.List<T> asset, string b)
        {
            // Returns true for any list, including an empty or null one, since asset is never
            // read.
            return true;
        }


        /// <summary>更新一条数据</summary>
        /// <param name="model">数据模型</param>
        /// <returns>数据更新是否成功</returns>

        public bool Update(T info, string cust)
        {
            return true;
        }


        /// <summary>更新一条数据</summary>
        /// <typeparam name="M">数据模型</typeparam>
        /// <returns>数据更新是否成功</returns>

        public bool Update<M>(M first, string token)
        {
            return true;
        }


        /// <summary>更新数据信息</summary>
        /// <param name="model">对象数据</param>
        /// <param name="filed">更新列，例如:["UserName=?","PassWord=?"]，若为null，则更新所有列</param>
        /// <param name="where">更新列的限制条件，例如:"ID=1"，若为null，则更新所有行</param>

        public bool Update(T reference, string col, string state, params SQLiteParameter[] paras)
        {
            // Because paras is a params array, calls may pass zero SQLiteParameter values,
            // several, or an explicit array, and none of these changes the true result.
            return true;
        }


        /// <summary>更新指定字段信息</summary>
        /// <typeparam name="M">数据模型</typeparam>
        /// <param name="model">数据模型</param>
        /// <param name="field">更改列，若为NULL，更改所有</param>
        /// <param name="where">更新列的限制条件，例如:"ID=1"，若为null，则更新所有行</param>

        public bool Update<M>(M setup, string cust, string pool, params SQLiteParameter[] paras)
        {
            return true;
        }



        /// <summary>批量更改实体数据</summary>
        public bool UpdateList(System.Collections.Generic.List<T> setup, string counter, string dir = "")
        {
            // dir defaults to an empty string, and supplying it or not yields the same true.
            return true;
        }



        /// <summary>根据ID删除一条数据</summary>
        /// <param name="id">主键：IntField</param>
        /// <param name="EDeleteType">删除方式：默认逻辑删除</param>
        /// <returns>语句执行影响行数</returns>

        public bool Delete(int taskend, EDeleteType map = EDeleteType.LogicalDelete)
        {
            // The LogicalDelete default and any other EDeleteType give the same true, for any
            // taskend including zero or negative ids.
            return true;
        }

        /// <summary>根据条件删除一条数据</summary>
        /// <param name="where">过滤条件</param>
        /// <param name="parameters">具体的参数值</param>
        /// <param name="EDeleteType">删除方式：默认逻辑删除</param>
        /// <returns>语句执行影响行数</returns>

        public bool Delete(string spec, SQLiteParameter[] col, EDeleteType util = EDeleteType.LogicalDelete)
        {
            return true;
        }



        /// <summary>批量删除记录</summary>

        public bool DeleteList(System.Collections.Generic.List<int> ids, EDeleteType second)
        {
            // Unlike the single-row deletes, second has no default, so callers must state the
            // EDeleteType; the result is true regardless.
            return true;
        }


        /// <summary>设置逻辑删除的记录激活</summary>

        public bool SetRecordActive(T key, int reg_High)
        {
            return true;
        }


        public SQLite_BaseDAL()
        {
        }

        /// <summary>
        /// Runs once per closed T before first use, making the same four setup calls in the same
        /// order as the static constructor of SQLite_BaseBLL&lt;T&gt;.
        /// </summary>
        static SQLite_BaseDAL()
        {
            Specification.PrintSetter();
            Specification.FindSetter();
            Specification.FillSetter();
            SetterRefRole.DeleteAdapter();
        }

        internal static bool CompareMock()
        {
            return true;
        }

        /// <summary>
        /// Returns null on every call, while CompareMock above returns true.
        /// </summary>
        internal static object ResetMock()
        {
            return null;
        }

        #pragma warning restore 1591
    }
}
