using alvonor.Adapter;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

namespace alvonor
{
    /// <summary>
    /// Read and query side of the BLL, and BaseBLL&lt;T&gt; adds the writes. The class constraint
    /// on T is what allows null to be returned wherever a T is expected.
    /// </summary>
    public class BQuery<T> where T : class
    {
        /// <summary>
        /// This is an instance field, so each BQuery&lt;T&gt; object holds its own SHeaderCookies
        /// rather than sharing one per T.
        /// </summary>
        private SHeaderCookies _Repository;

        #region 获取分页信息
        /// <summary>
        /// 获取分页信息
        /// </summary>
        /// <param name="value">实体M</param>
        /// <param name="pol">标准sql查询语句，可以被修改 select * from orders where orderid&lt;=10248,decimal(a.a)  order by orderid </param>
        /// <param name="procend">页索引,第一页为1</param>
        /// <param name="column_res2">每页大小</param>
        /// <returns>分页Model</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PageModel<M> GetPagingListBySql<M>(string value, string pol, int procend, int column_res2)
        {
            return null;
        }

        /// <summary>
        /// 用存储过程获取分页信息
        /// </summary>
        /// <param name="value">实体M</param>
        /// <param name="connection">SQL参数</param>
        /// <param name="field">存储过程返回的字段列表，有Page，Record</param>
        /// <param name="var12">mapping</param>
        /// <returns>已经打包好的分页Model</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PageModel<M> GetPagingListByProc<M>(string value, SqlParameter[] connection, string field, out List<string> var12)
        {
            var12 = null;
            return null;
        }


        /// <summary>
        /// 专门用于存储过程方式做分页，将存储过程返回的记录集打包成分页Model
        /// </summary>
        /// <param name="res">存储过程返回的结果集</param>
        /// <param name="caller">页面索引的字段名</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PageModel<S> DsToPageModel<S>(DataSet res, string caller)
        {
            return null;
        }
        #endregion

        #region header cookies
        /// <summary>
        /// 用于将BLL的header cookies设置传递给DAL
        /// </summary>
        public SHeaderCookies HeaderCookies { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => null; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
        /// <summary>
        /// 将HTTP的header cookies等信息写入数据库执行日志
        /// </summary>
        /// <param name="key">HTTP头+cookies信息，可是是HttpContext.Current.Request.Headers.ToString()</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool SetHeadCookies(SHeaderCookies key) => true;

        /// <summary>
        /// 清空HeaderCookies，BLL管理单元可以调用此方法清除HeaderCookies信息
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ClearHeaderCookies() { }
        #endregion

        #region 查询相关
        /// <summary>
        /// 根据sql语句取数据
        /// </summary>
        /// <param name="param">queryStr包含参数，故可以完美防止SQL注入</param>
        /// <param name="vis">queryStr是一个字符串的sql语句，也可以是调用存储过程的语句，具体看第二个参数的值</param>
        /// <param name="util">参数必须是存储过程的名字</param>
        /// <param name="paras">输入参数，如果第二个参数是StoredProcedure类型，而且无参，则可以设置为null。</param>
        /// <returns>数据集</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataTable GetList(string param, CommandType vis, string util, params SqlParameter[] paras) => null;

        /// <summary>
        /// 获取记录数
        /// </summary>
        /// <param name="value"> 获取给定表的总记录数[自动添加where IsDeleted = 0条件--根据EHasDeletedColumn设置]</param>
        /// <param name="result">SQL参数</param>
        /// <param name="state">条件所指定的查询类型枚举</param>
        /// <returns>总记录数</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int GetCount(string value, SqlParameter[] result, EDataQueryType state = EDataQueryType.ValidData) => 0;

        /// <summary>
        /// 判断数据是否存在
        /// </summary>
        /// <param name="asset">指定列名</param>
        /// <param name="pol">条件列值判断</param>
        /// <param name="tag">判断类型：BaseBLL.EDataQueryType中的枚举</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool Exist(string asset, SqlParameter[] pol, EDataQueryType tag = EDataQueryType.ValidData) => true;
        #endregion

        #region 验证是否存在同名---父类子类共存
        /// <summary>
        /// 判断同名数据是否存在
        /// </summary>
        /// <param name="item">要判断的字段值</param>
        /// <param name="reg">字段名</param>
        /// <param name="pool">同名数据状态：“None”任意状态，“Normal”正常状态，“LogicDeleted”逻辑删除状态、“PhysicsDeleted”是被真正删除了，已经从表中删除了 </param>
        /// <returns>true存在，false不存在</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ExistByName(string item, string reg, EDataQueryType pool = EDataQueryType.ValidData) => true;

        /// <summary>
        /// 判断是否存在逻辑删除的数据
        /// </summary>
        /// <param name="value"></param>
        /// <param name="cfg"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ExistButIsDeleted(string value, string cfg) => true;
        #endregion
        #region 判断数据是否存在
        /// <summary>
        /// 验证当前输入是存在同名说，逻辑删除态的同名？
        /// </summary>
        /// <param name="spec">主键名</param>
        /// <param name="visitor">主键值</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EDataExistType GetExistType(string spec, string visitor)
            => default(EDataExistType);
        #endregion
        #region 根据条件获取泛型列表--有缓存
        /// <summary>
        /// 根据SQL语句获取一批数据，返回一个实体【该方法会尝试将DataTable转换成实体List，如果成功则返回，否则会在出错的时候返回null。】
        /// Priority参数可以设置数据的读取优先级，默认LocalCache_Or_Database
        /// </summary>
        /// <param name="i">带参数查询</param>
        /// <param name="ivk">指示带Sql语句给出的是Proc还是Sql</param>
        /// <param name="field">参数</param>
        /// <param name="res2">主键名</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<T> GetModelListByProc(string i, CommandType ivk, SqlParameter[] field, string res2)
            => null;

        /// <summary>
        /// 根据SQL语句获取一批数据，返回一个实体【该方法会尝试将DataTable转换成实体List，如果成功则返回，否则会在出错的时候返回null。】
        /// Priority参数可以设置数据的读取优先级，默认LocalCache_Or_Database
        /// </summary>
        /// <param name="v">带参数查询</param>
        /// <param name="visitor">指示带Sql语句给出的是Proc还是Sql</param>
        /// <param name="template">参数</param>
        /// <param name="reg2">主键名</param>
        /// <param name="item3">存储过程返回的字段列表</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<T> GetModelListByProc(string v, CommandType visitor, SqlParameter[] template, string reg2, out List<string> item3)
        {
            item3 = null;
            return null;
        }

        /// <summary>
        /// 根据条件选择要复合的数据
        /// </summary>
        /// <param name="spec"></param>
        /// <param name="ivk"></param>
        /// <param name="rule"></param>
        /// <param name="result2"></param>
        /// <param name="cont3"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<T> GetModelList(string spec, string ivk, string rule, SqlParameter[] result2, EDataQueryType cont3 = EDataQueryType.ValidData)
            => null;

        /// <summary>
        /// 根据条件选择要复合的数据
        /// </summary>
        /// <param name="v"></param>
        /// <param name="selection"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<T> GetModelList(string v, EDataQueryType selection = EDataQueryType.ValidData)
            => null;
        #endregion

        #region 根据动态Sql以及参数获取泛型集合

        /// <summary>
        /// 根据动态Sql以及参数获取泛型集合
        /// </summary>
        /// <param name="spec">泛型T对应的实体和数据库表的主键名称，这两项应该是一致的</param>
        /// <param name="visitor">实体T</param>
        /// <param name="template">Sql语句</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<T> GetModelListByDirectSql(string spec, string visitor, SqlParameter[] template) => null;

        /// <summary>
        /// 根据SqlDataReader加载实体
        /// </summary>
        /// <param name="setup">query string which contains command text</param>
        /// <param name="counter">the name of the primary key in the entity</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<T> GetModelListByReader(SqlDataReader setup, string counter) => null;
        /// <summary>
        /// 返回已经被逻辑删除的记录，以及kv保存所有已经被逻辑删除的记录的主键，子类可能会用到？但很少人用
        /// </summary>
        /// <param name="task"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<T> GetDeletedModelList(string task) => null;

        /// <summary>
        /// 获取指定记录集
        /// </summary>
        /// <param name="def">SELECT top select_row_num * FROM cinfo WHERE id &gt;= (select top begin_id id from info order by id) order by id  </param>
        /// <param name="cfg">eg:1_3</param>
        /// <param name="state">SqlParameter[] state = { new SqlParameter("@select_row_num", mtype), new SqlParameter("@begin_id", rowrange[1][0]) }</param>
        /// <param name="cont2">查询类型枚举</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<T> GetRowsModelList(string def, string cfg, SqlParameter[] state, EDataQueryType cont2 = EDataQueryType.ValidData) => null;
        #endregion

        #region 根据主键返回实体的方法(很少用)
        /// <summary>
        ///  根据SQL语句获取一个实体【该方法会尝试将DataTable转换成实体，如果成功则返回，否则会在出错的时候返回null。】
        ///  ReadDbTimeOut参数可以设置数据的读取优先级，默认LocalCache_Or_Database
        ///  pValue也需要注意可空类型的情况，CommandType决定了是Sql还是存储过程
        /// </summary>
        /// <param name="ident">带参数的Sql语句串</param>
        /// <param name="col">指示成员是sql语句还是存储过程的枚举值</param>
        /// <param name="util">input sql param</param>
        /// <param name="value2">主键值</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public T GetModelByProc(string ident, CommandType col, SqlParameter[] util, string value2) => null;

        /// <summary>
        /// 根据SQL语句获取一个指定的M【该方法会尝试将DataTable转换成id=id，如果成功则返回，否则会在出错的时候返回null。】
        /// </summary>
        /// <param name="asset">bql语句</param>
        /// <param name="col">主键</param>
        /// <param name="comp">SQl参数</param>
        /// <param name="cust2">条件枚举</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public T GetModel(string asset, string col, SqlParameter[] comp, EDataQueryType cust2 = EDataQueryType.ValidData)
            => null;

        /// <summary>
        /// 根据SQL语句获取一个指定的M【该方法会尝试将DataTable转换成M，如果成功则返回，否则会在出错的时候返回null。】
        /// </summary>
        /// <param name="config">sql语句</param>
        /// <param name="token">主键字段名称</param>
        /// <param name="dic">sql parameters</param>
        /// <param name="connection2">条件枚举</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public M GetModel<M>(string config, string token, SqlParameter[] dic, EDataQueryType connection2 = EDataQueryType.ValidData) => default(M);

        /// <summary>
        /// 根据主键获取实体信息
        /// </summary>
        /// <param name="indexOfvar1">数据库中主键值[主键值不存在时返回null]</param>
        /// <param name="pred">主键名</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public T GetModelById(int indexOfvar1, string pred) => null;

        /// <summary>
        /// 返回已经被逻辑删除的数据
        /// </summary>
        /// <param name="param">SQL语句</param>
        /// <param name="visitor">Sql语句类型枚举</param>
        /// <param name="consumer">必须包含主键值。eg:id=@id</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public T GetLogicDeletedModel(string param, string visitor, SqlParameter[] consumer) => null;

        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetTableName() => null;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ExistIsDeletedColumn() => true;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object GetPrimaryKeyValue(T key) => null;
        /// <summary>
        /// BaseBLL&lt;T&gt;() chains to this public parameterless constructor, and creating either
        /// type first triggers this type's static constructor for that T.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BQuery()
        {
        }

        /// <summary>
        /// Runs once per closed BQuery&lt;T&gt;, with the same four steps in the same order as
        /// BaseBLL&lt;T&gt;'s static constructor. If it throws, BQuery&lt;T&gt; and every subclass
        /// for that T can no longer be created for the life of the AppDomain.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static BQuery()
        {
            alvonor.Workers.DicCallbackWorker.ReflectRepository();
            alvonor.Workers.DicCallbackWorker.PrepareRepository();
            alvonor.Workers.DicCallbackWorker.SetRepository();

            ExpressionAdapter.LogoutTokenizer();
        }

        /// <summary>
        /// Because it is nested in a generic class, this type is generic over T as well. Each
        /// BQuery&lt;T&gt; gets its own PrimaryKeyMatcher type, its own ConnectRule and its own
        /// static constructor run.
        /// </summary>
        private sealed class PrimaryKeyMatcher
        {
            #region
            public string priName;
            public T t;
            #endregion
            private static object ConnectRule;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public PrimaryKeyMatcher()
            {
            }
            /// <summary>
            /// FillUtils fits Func&lt;PropertyInfo, bool&gt; and ForgotUtils fits
            /// Func&lt;PropertyInfo, object&gt;, so both can be passed to LINQ over
            /// typeof(T).GetProperties().
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool FillUtils(PropertyInfo o) => true;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal object ForgotUtils(PropertyInfo o) => null;

            /// <summary>
            /// Runs on the first use of PrimaryKeyMatcher for a given T, separately from
            /// BQuery&lt;T&gt;'s own initialization, and repeats the same sequence.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static PrimaryKeyMatcher()
            {
                alvonor.Workers.DicCallbackWorker.ReflectRepository();
                alvonor.Workers.DicCallbackWorker.PrepareRepository();
                alvonor.Workers.DicCallbackWorker.SetRepository();
                ExpressionAdapter.LogoutTokenizer();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool SearchRule() => true;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object CalcRule() => null;

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool SortMock() => true;



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object VerifyMock() => null;

        /// <summary>
        /// There is one UpdateMock per closed BQuery&lt;T&gt;, so BQuery&lt;A&gt; and
        /// BQuery&lt;B&gt; never share it.
        /// </summary>
        internal static object UpdateMock;
    }
}
