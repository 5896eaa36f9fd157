/*
 * A business layer over SQLite that passes every add, update and delete call to a private
 * SQLite_BaseDAL<T> and inherits its query members from SQLite_BQuery<T>. The only logic of its
 * own is in Add(T, string), which turns the DAL's integer result into a boolean. The generic
 * overloads let the model be a type other than T while T still picks the table through the DAL.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.Runtime.CompilerServices;
using alvonor.Workers;
using static alvonor.Helpers.AttrHelper;

namespace alvonor
{
    /// <summary>
    /// sqlite demo
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class SQLite_BaseBLL<T> : SQLite_BQuery<T>
               where T : class
    {
        /// <summary>
        /// Each BLL instance creates and owns its own DAL instance when it is constructed.
        /// </summary>
        private SQLite_BaseDAL<T> _dal = new SQLite_BaseDAL<T>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Add(T model, string strCols)
        {
            // Success means a result greater than zero, so a result of zero or below gives false.
            return this._dal.Add(model,strCols) > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Add<M>(M model, string strCols,ERetunType eRetunType = ERetunType.ReturnNormal)
        {
            return this._dal.Add(model, strCols, eRetunType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AddReturnId(T model, string strCols)
        {
            // This is the same DAL call as Add(T, string), but the integer comes back unchanged
            // instead of being compared with zero.
            return this._dal.Add(model, strCols);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AddList(List<T> list, string strCols)
        {
            return this._dal.AddList(list, strCols);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update(T model, string strCols)
        {
            return this._dal.Update(model, strCols);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update<M>(M model, string strCols)
        {
            return this._dal.Update(model, strCols);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update(T model, string strCols, string strWhere, params SQLiteParameter[] paras)
        {
            // paras fills the placeholders the caller writes in strWhere.
            return this._dal.Update(model, strCols, strWhere, paras);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update<M>(M model, string strCols, string strWhere, params SQLiteParameter[] paras)
        {
            return this._dal.Update(model, strCols, strWhere, paras);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool UpdateList(List<T> list, string strCols, string strWhere = "")
        {
            return this._dal.UpdateList(list, strCols, strWhere);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Delete(int nId)
        {
            return this._dal.Delete(nId);
        }
    }
}
