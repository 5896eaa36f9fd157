using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;

namespace alvonor
{
    /// <summary>SQLite 写入的执行部分（经 SQLiteTool）。</summary>
    public partial class SQLite_BQuery<T>
    {
        /// <summary>插入一条，返回新行号；未插入时为 -1。</summary>
        protected int SyncAddIdentity<M>(M model, string cols, ERetunType eRetunType)
        {
            // Even a single insert goes through a transaction.
            int rows = SQLiteTool.GetRef().ExecuteTrans(new[] { SQLite_CreateSql.GetInsertSqlModel(model, cols, eRetunType).ToMethod() }, out long lastId);
            // The (int) cast keeps only the low 32 bits, so row ids above int.MaxValue do not come
            // back intact.
            return rows > 0 ? (int)lastId : -1;
        }

        protected bool SyncAddList(List<T> list, string cols)
        {
            // True only when every row counts as inserted. An empty list gives 0 == 0, so it
            // returns true after committing an empty transaction.
            return SQLiteTool.GetRef().ExecuteTrans(list.Select(m => SQLite_CreateSql.GetInsertSqlModel(m, cols).ToMethod()).ToList(), out _) == list.Count;
        }

        protected int ExecuteSQL(SQLite_SqlModel model) => ExecuteSQL(new List<object> { model });

        protected int ExecuteSQL(string sql, params SQLiteParameter[] paras) => ExecuteSQL(new List<object> { Model(sql, paras) });

        /// <summary>在一个事务中执行（SQLite_SqlModel 或 MySql_SqlModel），返回受影响的总行数。</summary>
        protected int ExecuteSQL(List<object> models) => SQLiteTool.GetRef().ExecuteTrans(models.Select(ToCommand).ToList(), out _);

        /// <summary>
        /// True when any row changed, not when every statement did.
        /// </summary>
        protected bool ExecutesSQL(List<object> models) => ExecuteSQL(models) > 0;

        private static SQLite_SqlModel Model(string sql, SQLiteParameter[] paras)
        {
            var model = new SQLite_SqlModel();
            // paras can be null when a caller passes null explicitly to the params argument.
            model.Setting(sql, System.Data.CommandType.Text, paras ?? new SQLiteParameter[0]);
            return model;
        }

        /// <summary>
        /// MySql models are copied into SQLite parameters with name and value kept as they are. Any
        /// other type fails the cast with InvalidCastException.
        /// </summary>
        private static SQLiteCommand ToCommand(object model) => model is MySql_SqlModel my
            ? Model(my.CommandText, (my.ParameterArray ?? new MySql.Data.MySqlClient.MySqlParameter[0]).Select(p => new SQLiteParameter(p.ParameterName, p.Value)).ToArray()).ToMethod()
            : ((SQLite_SqlModel)model).ToMethod();
    }

    /// <summary>批量语句的收集器：Element 收集SQL模块，PackageResource 收集参数与计数。</summary>
    internal sealed class MemoryObjectRepositoryBuilder<P> : IDisposable
    {
        public static MemoryObjectRepositoryBuilder<P> ConstructBuilder() => new MemoryObjectRepositoryBuilder<P>();

        public List<object> Element { get; } = new List<object>();

        public ResourcePackage<P> PackageResource { get; } = new ResourcePackage<P>();

        /// <summary>
        /// Only Element is cleared; parameters gathered in PackageResource stay.
        /// </summary>
        public void Dispose() => Element.Clear();
    }

    internal sealed class ResourcePackage<P>
    {
        private readonly List<P> paras = new List<P>();
        private int count;

        /// <summary>
        /// Each read returns a new copy, so later AddPara calls do not change an array already
        /// handed out.
        /// </summary>
        public P[] Resource => paras.ToArray();
        public int GetInvokeCount() => count;
        public void AddPara(P para) => paras.Add(para);
        public void Increase() => count++;
    }

    internal static class DicForeachExtension
    {
        public static void DicForeach<T>(this IEnumerable<T> list, Action<T> action)
        {
            foreach (T item in list) action(item);
        }
    }

    /// <summary>反射约定的字段名。</summary>
    internal static class Reflectionconvert
    {
        public const string PrimaryKeyIdElictSafeWorker = "Id";
    }

    /// <summary>只带记录状态的对象（恢复记录用）。</summary>
    public class SBaseObject
    {
        public int Record_High { get; set; }
    }
}
