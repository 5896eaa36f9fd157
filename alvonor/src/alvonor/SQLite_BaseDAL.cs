using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Transactions;
using alvonor.Pools;
using alvonor.Workers;
using alvonor.Adapter;
using static alvonor.Helpers.AttrHelper;

namespace alvonor
{
    /// <summary>
    /// sqlite demo
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class SQLite_BaseDAL<T> : SQLite_BQuery<T>
               where T : class
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Add(T init, string visitor, ERetunType tag = ERetunType.ReturnNormal)
        {
            return this.SyncAddIdentity(init, visitor,tag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Add<M>(M spec, string counter, ERetunType pool = ERetunType.ReturnNormal)
        {
            return this.SyncAddIdentity(spec, counter, pool);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AddList(List<T> setup, string result)
        {
            return this.SyncAddList(setup, result);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update(T ident, string map)
        {
            return this.ExecuteSQL(SQLite_CreateSql.GetUpdateSqlModel(ident, map, "")) > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update<M>(M task, string selection)
        {
            return this.ExecuteSQL(SQLite_CreateSql.GetUpdateSqlModel(task, selection, "")) > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update(T task, string col, string dic, params SQLiteParameter[] paras)
        {
            return this.ExecuteSQL(SQLite_CreateSql.GetUpdateSqlModel(task, col, dic, paras)) > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update<M>(M item, string map, string helper, params SQLiteParameter[] paras)
        {
            return this.ExecuteSQL(SQLite_CreateSql.GetUpdateSqlModel(item, map, helper, paras)) > 0;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool UpdateList(List<T> var1, string cont, string temp = "")
        {
            using (var builder = MemoryObjectRepositoryBuilder<SQLiteParameter>.ConstructBuilder())
            {
                var1.DicForeach((m) =>
                {
                    builder.Element.Add(SQLite_CreateSql.GetUpdateSqlModel(m, cont, temp,
                          builder.PackageResource.Resource));
                });

                return this.ExecuteSQL(builder.Element) > 0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Delete(int key_amount, EDeleteType ivk = EDeleteType.LogicalDelete)
        {
            switch (ivk)
            {
                case EDeleteType.LogicalDelete:
                    MySql_SqlModel model = MySql_CreateSql.GetLogicDeleteSqlModel<T>(key_amount);

                    SQLiteParameter[] collections = new SQLiteParameter[model.ParameterArray.Length];

                    for (int index = 0; index < model.ParameterArray.Length; index++)
                    {
                        collections[index] = new SQLiteParameter(model.ParameterArray[index].ParameterName.Replace("@", ""), model.ParameterArray[index].Value);
                    }

                    int result = this.ExecuteSQL(model.CommandText, collections);
                    return result > 0;
                case EDeleteType.PhysicalDelete:
                    return false;
                default:
                    return false;
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Delete(string spec, SQLiteParameter[] ivk, EDeleteType pool = EDeleteType.LogicalDelete)
        {
            if (pool == EDeleteType.LogicalDelete)
            {
                spec = MySql_CreateSql.GetDeleteSql<T>(spec);
            }
            else if (pool == EDeleteType.PhysicalDelete)
            {
                spec = "Delete from " + typeof(T).Name + " where (" + spec + ")";
            }

            return ExecuteSQL(spec, ivk) > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DeleteList(List<int> ident, EDeleteType connection)
        {
            using (var builder = MemoryObjectRepositoryBuilder<SQLiteParameter>.ConstructBuilder())
            {
                 ident.DicForeach((p) =>
                {
                    builder.Element.Add(MySql_CreateSql.GetLogicDeleteSqlModel<T>( p, builder.PackageResource.GetInvokeCount()));
                    builder.PackageResource.AddPara(new SQLiteParameter("@"+ Reflectionconvert.PrimaryKeyIdElictSafeWorker, p));
                    builder.PackageResource.Increase();
                });

                return this.ExecutesSQL(builder.Element);
            };
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SetRecordActive(T asset, int connection_High)
        {
            using (var builder = MemoryObjectRepositoryBuilder<SQLiteParameter>.ConstructBuilder())
            {
                var recordKey = typeof(T).GetProperty(Reflectionconvert.PrimaryKeyIdElictSafeWorker).GetValue(asset);
                builder.Element.Add(SQLite_CreateSql.GetUpdateSqlModel(new SBaseObject() { Record_High = connection_High }, Reflectionconvert.PrimaryKeyIdElictSafeWorker + " In (" + recordKey + ")", " Update " + typeof(T).Name + "  Set Record_High ='" + connection_High + "' Where " + Reflectionconvert.PrimaryKeyIdElictSafeWorker + "=" + recordKey, new SQLiteParameter()));
                return this.ExecutesSQL(builder.Element);
            };
        }
    }
}
