using System.Collections.Generic;
using System.Linq;
using LiteDB;
using alvonor.Workers;
using System.Runtime.CompilerServices;

namespace alvonor
{
    /// <summary>
    /// Instances can only be made inside this class or a subclass, because the constructor is
    /// protected.
    /// </summary>
    public class CSLiteTool
    {
        public LiteDatabase Db
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return m_Iterator;
            }
        }
        private static CSLiteTool configuration;
        private static object _Mapper;

        private LiteDatabase m_Iterator;
        private static CSLiteTool AwakeSerializer;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected CSLiteTool()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CSLiteTool GetRef(string value = "default.ldb")
        {
            lock (_Mapper)
            {
                if (configuration == null) configuration = new CSLiteTool { m_Iterator = new LiteDatabase(value) };
            }
            return configuration;
        }

        /// <summary>集合名为空时取类型名</summary>
        private ILiteCollection<T> Collection<T>(string name)
        {
            return m_Iterator.GetCollection<T>(string.IsNullOrEmpty(name) ? typeof(T).Name : name);
        }


        /// <summary>
        /// 插入记录
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="key"></param>
        /// <param name="result"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InsertRecord<T>(T key, string result = "")
        {
            Collection<T>(result).Insert(key);
        }

        /// <summary>
        /// ldb列表查询
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="v"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<T> GetAllRecordList<T>(string v = "")
        {
            return Collection<T>(v).FindAll().ToList();
        }

        /// <summary>
        /// 总数
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="setup"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetRecordCount<T>(string setup = "")
        {
            return Collection<T>(setup).Count();
        }

        /// <summary>
        /// 应用删除
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="info"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int RemoveAll<T>(string info = "")
        {
            return Collection<T>(info).DeleteAll();
        }

        /// <summary>
        /// 一次查询
        /// 取出集合中全部记录的 item 字段值。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HashSet<string> GetAllIdSet<T>(string item, string col = "")
        {
            return new HashSet<string>(Collection<T>(col).FindAll().Select(o => System.Convert.ToString(typeof(T).GetProperty(item).GetValue(o))));
        }

        /// <summary>
        /// Runs once per AppDomain, before the first use of the type. The calls run in this fixed
        /// order. An exception here makes every later use of CSLiteTool throw
        /// TypeInitializationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static CSLiteTool()
        {
            DicCallbackWorker.ReflectRepository();
            OrderSerializer();
            CountSerializer();
            alvonor.Adapter.ExpressionAdapter.LogoutTokenizer();
            alvonor.Pools.CreatorRepositoryPool.FlushIdentifier();
            configuration = null;
            // A new object is made each time the type initializes, and it is never replaced after
            // that.
            _Mapper = new object();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CountSerializer()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PatchSerializer()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SetSerializer()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static CSLiteTool RestartSerializer()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object EnableSerializer(int position_var1)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OrderSerializer()
        {
        }
    }
}
