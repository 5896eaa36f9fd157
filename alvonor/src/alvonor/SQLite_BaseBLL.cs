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
        private SQLite_BaseDAL<T> _Property = new SQLite_BaseDAL<T>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Add(T v, string cfg)
        {
            return this._Property.Add(v,cfg) > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Add<M>(M spec, string pol,ERetunType consumer = ERetunType.ReturnNormal)
        {
            return this._Property.Add(spec, pol, consumer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AddReturnId(T var1, string counter)
        {
            return this._Property.Add(var1, counter);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AddList(List<T> first, string vis)
        {
            return this._Property.AddList(first, vis);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update(T param, string pred)
        {
            return this._Property.Update(param, pred);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update<M>(M v, string cfg)
        {
            return this._Property.Update(v, cfg);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update(T var1, string reg, string util, params SQLiteParameter[] paras)
        {
            return this._Property.Update(var1, reg, util, paras);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update<M>(M def, string caller, string dir, params SQLiteParameter[] paras)
        {
            return this._Property.Update(def, caller, dir, paras);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool UpdateList(List<T> asset, string counter, string role = "")
        {
            return this._Property.UpdateList(asset, counter, role);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Delete(int flagsitem)
        {
            return this._Property.Delete(flagsitem);
        }
    }
}
