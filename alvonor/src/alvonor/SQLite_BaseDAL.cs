/*
 * Provides SQLite insert, update and delete operations for entity type T on top of
 * SQLite_BQuery<T>, which supplies SyncAddIdentity, SyncAddList, ExecuteSQL and ExecutesSQL.
 * Inserts are handed straight to the base class. Updates and deletes first build SQL text or SQL
 * models through SQLite_CreateSql and MySql_CreateSql, then execute them, and usually report
 * success as a positive affected count. Batch methods gather their models in a
 * MemoryObjectRepositoryBuilder that is disposed when its using block ends.
 */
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
        /// <summary>
        /// Inserts model for the columns in strCols and returns SyncAddIdentity's int unchanged,
        /// passing eRetunType along.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Add(T model, string strCols, ERetunType eRetunType = ERetunType.ReturnNormal)
        {
            return this.SyncAddIdentity(model, strCols,eRetunType);
        }

        /// <summary>
        /// Same insert path for a model of any type M, so the object need not be a T.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Add<M>(M model, string strCols, ERetunType eRetunType = ERetunType.ReturnNormal)
        {
            return this.SyncAddIdentity(model, strCols, eRetunType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AddList(List<T> list, string strCols)
        {
            return this.SyncAddList(list, strCols);
        }

        /// <summary>
        /// Passes an empty where clause, so GetUpdateSqlModel alone decides which rows match; when
        /// no row changes the result is false rather than an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update(T model, string strCols)
        {
            return this.ExecuteSQL(SQLite_CreateSql.GetUpdateSqlModel(model, strCols, "")) > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update<M>(M model, string strCols)
        {
            return this.ExecuteSQL(SQLite_CreateSql.GetUpdateSqlModel(model, strCols, "")) > 0;
        }

        /// <summary>
        /// The caller's where clause and its parameters go into the generated update model
        /// together.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update(T model, string strCols, string strWhere, params SQLiteParameter[] paras)
        {
            return this.ExecuteSQL(SQLite_CreateSql.GetUpdateSqlModel(model, strCols, strWhere, paras)) > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update<M>(M model, string strCols, string strWhere, params SQLiteParameter[] paras)
        {
            return this.ExecuteSQL(SQLite_CreateSql.GetUpdateSqlModel(model, strCols, strWhere, paras)) > 0;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool UpdateList(List<T> list, string strCols, string strWhere = "")
        {
            // The builder collects one update model per list item, and each item is given the same
            // builder.PackageResource.Resource.
            using (var builder = MemoryObjectRepositoryBuilder<SQLiteParameter>.ConstructBuilder())
            {
                list.DicForeach((m) =>
                {
                    builder.Element.Add(SQLite_CreateSql.GetUpdateSqlModel(m, strCols, strWhere,
                          builder.PackageResource.Resource));
                });

                // The whole list runs in one ExecuteSQL call and succeeds when the combined
                // affected count is above zero.
                return this.ExecuteSQL(builder.Element) > 0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Delete(int nId, EDeleteType eDeleteType = EDeleteType.LogicalDelete)
        {
            switch (eDeleteType)
            {
                case EDeleteType.LogicalDelete:
                    MySql_SqlModel model = MySql_CreateSql.GetLogicDeleteSqlModel<T>(nId);

                    SQLiteParameter[] paras = new SQLiteParameter[model.ParameterArray.Length];

                    for (int index = 0; index < model.ParameterArray.Length; index++)
                    {
                        // Copies each generated parameter into a SQLiteParameter with '@' removed
                        // from its name and the value kept, so "@Id" becomes "Id".
                        paras[index] = new SQLiteParameter(model.ParameterArray[index].ParameterName.Replace("@", ""), model.ParameterArray[index].Value);
                    }

                    return this.ExecuteSQL(model.CommandText, paras) > 0;
                case EDeleteType.PhysicalDelete:
                    // Reuses the string-based Delete with the condition Key=@Key, where Key is the
                    // primary-key name from Reflectionconvert, and binds nId to it.
                    return Delete(Reflectionconvert.PrimaryKeyIdElictSafeWorker + "=@" + Reflectionconvert.PrimaryKeyIdElictSafeWorker, new[] { new SQLiteParameter("@" + Reflectionconvert.PrimaryKeyIdElictSafeWorker, nId) }, eDeleteType);
                // Any other delete type runs nothing.
                default:
                    return false;
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Delete(string strWhere, SQLiteParameter[] paras, EDeleteType eDeleteType = EDeleteType.LogicalDelete)
        {
            // strWhere is overwritten with the complete statement text that is executed below.
            if (eDeleteType == EDeleteType.LogicalDelete)
            {
                strWhere = MySql_CreateSql.GetDeleteSql<T>(strWhere);
            }
            else if (eDeleteType == EDeleteType.PhysicalDelete)
            {
                // The caller's condition is wrapped in parentheses and the table name is T's class
                // name, so "A=1 or B=2" becomes "Delete from <T> where (A=1 or B=2)".
                strWhere = "Delete from " + typeof(T).Name + " where (" + strWhere + ")";
            }

            return ExecuteSQL(strWhere, paras) > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DeleteList(List<int> lstId, EDeleteType eDeleteType)
        {
            using (var builder = MemoryObjectRepositoryBuilder<SQLiteParameter>.ConstructBuilder())
            {
                 lstId.DicForeach((p) =>
                {
                    if (eDeleteType == EDeleteType.PhysicalDelete)
                    {
                        SQLite_SqlModel model = new SQLite_SqlModel();
                        model.Setting("Delete from " + typeof(T).Name + " where " + Reflectionconvert.PrimaryKeyIdElictSafeWorker + "=@" + Reflectionconvert.PrimaryKeyIdElictSafeWorker, System.Data.CommandType.Text, new SQLiteParameter("@" + Reflectionconvert.PrimaryKeyIdElictSafeWorker, p));
                        builder.Element.Add(model);
                    }
                    else
                        builder.Element.Add(MySql_CreateSql.GetLogicDeleteSqlModel<T>( p, builder.PackageResource.GetInvokeCount()));
                    // A key parameter is added to the shared package for every id, whichever
                    // delete type is chosen.
                    builder.PackageResource.AddPara(new SQLiteParameter("@"+ Reflectionconvert.PrimaryKeyIdElictSafeWorker, p));
                    builder.PackageResource.Increase();
                });

                // The collected models run as one batch, and ExecutesSQL's result is returned as
                // is.
                return this.ExecutesSQL(builder.Element);
            };
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SetRecordActive(T model, int recordState)
        {
            using (var builder = MemoryObjectRepositoryBuilder<SQLiteParameter>.ConstructBuilder())
            {
                // Reads the key value by reflection; T must have a property with the primary-key
                // name, otherwise GetValue is called on null and throws.
                var recordKey = typeof(T).GetProperty(Reflectionconvert.PrimaryKeyIdElictSafeWorker).GetValue(model);
                // Builds one update model from an SBaseObject with Record_High set to recordState,
                // plus key text built from recordKey; for key Id = 7 and state 1 the statement
                // ends "Set Record_High ='1' Where Id=7".
                builder.Element.Add(SQLite_CreateSql.GetUpdateSqlModel(new SBaseObject() { Record_High = recordState }, Reflectionconvert.PrimaryKeyIdElictSafeWorker + " In (" + recordKey + ")", " Update " + typeof(T).Name + "  Set Record_High ='" + recordState + "' Where " + Reflectionconvert.PrimaryKeyIdElictSafeWorker + "=" + recordKey, new SQLiteParameter()));
                return this.ExecutesSQL(builder.Element);
            };
        }
    }
}
