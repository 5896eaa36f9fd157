/*
 * Adds writes to the reads inherited from BQuery<T>. Each insert, update or delete becomes a
 * SqlModel of SQL text and parameters, built by CreateSql or by string concatenation, and is
 * passed to the instance's BaseDAL<T>. The four-argument Update<M> splits strCols on commas:
 * "Name, Age" yields SET [Name]=@Name,[Age]=@Age, with values read from M's properties of the same
 * names and followed by the caller's parameters. The raw Update expects strSet and strWhere to
 * carry their own SET and WHERE keywords, so an empty strWhere updates every row. Delete builds
 * its SQL from the id's text, with no parameters.
 */
using alvonor.Adapter;
using System.Collections.Generic;
using System.Linq;
using ixnotia.Util;
using System.Data.SqlClient;

namespace alvonor
{
    /// <summary>
    /// 通用BLL，每个BLL都可以继承，同时也可以扩展自己的方法【增、删、改、分页查询、以及判断表中是否存在当前主键值】
    /// </summary>
    /// <typeparam name="T">BLL中对应处理的实体</typeparam>
    public class BaseBLL<T> : BQuery<T> where T : class
    {
        /// <summary>
        /// One DAL per BaseBLL instance, created by this initializer before the BQuery&lt;T&gt;
        /// base constructor runs. Add and Update succeed when Execute returns a positive number,
        /// and UpdateList accepts any positive result. AddList sends one SqlModel per item in a
        /// single Execute call and succeeds only when the result equals list.Count, so 3 models
        /// need 3. Add&lt;M&gt; with ReturnLastId calls InsertReturnId instead. A null list makes
        /// Select throw ArgumentNullException before the DAL is reached. A name in strCols that
        /// matches no property of M makes Update&lt;M&gt; throw NullReferenceException.
        /// </summary>
        private BaseDAL<T> _dal = new BaseDAL<T>();

        /// <summary>
        /// For the first BaseBLL&lt;T&gt; of a given T, this runs before BQuery&lt;T&gt;'s static
        /// constructor, which runs when the base constructor is entered.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static BaseBLL()
        {
            // Uses the same worker and tokenizer calls, in the same order, as BQuery<T>'s static
            // constructor. Both therefore run for each T when its first BaseBLL<T> is created.
            alvonor.Workers.DicCallbackWorker.ReflectRepository();
            alvonor.Workers.DicCallbackWorker.PrepareRepository();
            alvonor.Workers.DicCallbackWorker.SetRepository();
            ExpressionAdapter.LogoutTokenizer();
        }

        #region 增加数据操作
        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <param name="var1">实体T</param>
        /// <param name="cfg">可选字段名</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool Add(T model, string strCols) => _dal.Execute(CreateSql.GetInsertSqlModel(model, strCols)) > 0;

        /// <summary>
        /// 增加一条记录，同时返回主键值，利用的ReturnValue方式返回
        /// </summary>
        /// <param name="task">实体M中的信息，表结构必须具有ReturnValue返回值</param>
        /// <param name="col">可选字段名</param>
        /// <param name="temp">返回方式</param>
        /// <returns>返回主键值</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int Add<M>(M model, string strCols, ERetunType eRetunType = ERetunType.ReturnNormal)
            => eRetunType == ERetunType.ReturnLastId ? _dal.InsertReturnId(CreateSql.GetInsertSqlModel(model, strCols)) : _dal.Execute(CreateSql.GetInsertSqlModel(model, strCols));

        /// <summary>
        /// 增加一条记录，同时返回主键值--利用的Output方式返回
        /// </summary>
        /// <param name="reference">实体T</param>
        /// <param name="attr">可选择字段名</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int AddReturnId(T model, string strCols) => Add<T>(model, strCols, ERetunType.ReturnLastId);

        /// <summary>
        /// 一次增加一批数据--实体必须是同一个表的映射
        /// </summary>
        /// <param name="instance">要增加的数据</param>
        /// <param name="counter">字段列表</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool AddList(List<T> list, string strCols) => _dal.Execute(list.Select(m => CreateSql.GetInsertSqlModel(m, strCols)).ToArray()) == list.Count;


        #endregion

        #region 编辑数据操作
        /// <summary>
        /// 修改一条记录
        /// </summary>
        /// <param name="value">实体T</param>
        /// <param name="vis">可选择字段名</param>
        /// <returns>是否成功</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool Update(T model, string strCols) => Update<T>(model, strCols);

        /// <summary>
        /// 修改一条记录
        /// </summary>
        /// <param name="instance">实体M</param>
        /// <param name="second">可选择修改的字段列表</param>
        /// <returns>是否成功</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool Update<M>(M model, string strCols) => _dal.Execute(CreateSql.GetUpdateSqlModel(model, strCols, "")) > 0;

        /// <summary>
        /// 直接通过sql参数化的方式修改数据
        /// </summary>
        /// <param name="config">实体T</param>
        /// <param name="token">当前要修改的字段字符串 eg：set name=@name , Age=@Age 的Set name=@name , Age=@Age 部分</param>
        /// <param name="pool">过滤条件。c的话必须要加入where。eg:where id=@id</param>
        /// <param name="paras">参数化sql参数集合</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool Update(T model, string strSet, string strWhere, params SqlParameter[] paras)
            => _dal.Execute(new SqlModel { SqlStr = "UPDATE [" + GetTableName() + "] " + strSet + " " + strWhere, Parameters = paras }) > 0;

        /// <summary>
        /// 修改一条记录
        /// </summary>
        /// <param name="key">实体M</param>
        /// <param name="pred">修改字段列表</param>
        /// <param name="filter"> 过滤条件 where sex=1</param>
        /// <param name="paras">过滤参数值</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool Update<M>(M model, string strCols, string strWhere, params SqlParameter[] paras)
            => _dal.Execute(new SqlModel
            {
                SqlStr = "UPDATE [" + typeof(M).GetTableName() + "] SET " + string.Join(",", strCols.Split(',').Select(c => "[" + c.Trim() + "]=@" + c.Trim())) + " " + strWhere,
                Parameters = strCols.Split(',').Select(c => new SqlParameter("@" + c.Trim(), typeof(M).GetProperty(c.Trim()).GetValue(model))).Concat(paras ?? new SqlParameter[0]).ToArray()
            }) > 0;

        /// <summary>
        /// 批量更新--在事务中安全的更新数据
        /// </summary>
        /// <param name="var1">实体T集合list</param>
        /// <param name="vis">可选字段列表</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool UpdateList(List<T> list, string strCols) => _dal.Execute(list.Select(m => CreateSql.GetUpdateSqlModel(m, strCols, "")).ToArray()) > 0;
        #endregion

        /// <summary>把 header cookies（含连接）一并交给 DAL。</summary>
        public override bool SetHeadCookies(SHeaderCookies headerCookies) => base.SetHeadCookies(headerCookies) && _dal.SetHeadCookies(headerCookies);

        #region 删除数据

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="keyZ">主键值</param>
        /// <returns>是否成功</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool Delete(int nId) => _dal.Execute(new SqlModel { SqlStr = CreateSql.GetDeleteSql<T>(nId.ToString()) }) > 0;
        #endregion
        /// <summary>
        /// Does nothing itself. _dal already exists and the BQuery&lt;T&gt; constructor has run
        /// before this body. SetHeadCookies, overridden above, passes the cookies to the query side
        /// first and only then to _dal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BaseBLL()
        {
        }

        #region internal static field


        /// <summary>
        /// DefineMock returns true and PopMock returns null; neither takes input.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DefineMock() => true;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object PopMock() => null;

        /// <summary>
        /// Private static, never assigned within this class, so it is always null.
        /// </summary>
        private static object DeleteMock;

        #endregion
    }
}
