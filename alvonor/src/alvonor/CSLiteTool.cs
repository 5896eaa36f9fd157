/*
 * Wraps one process-wide LiteDB database and offers generic insert, read-all, count, delete-all
 * and property-value lookups over its collections. GetRef creates the single instance under a lock
 * on its first call and returns that same instance on every later call. Each instance method then
 * goes through Collection<T>, which picks a collection by the name given or, when none is given,
 * by the record type's name. The static constructor must complete before GetRef runs, because it
 * creates the lock object.
 */
using System.Collections.Generic;
using System.Linq;
using LiteDB;
using alvonor.Workers;
using System.Runtime.CompilerServices;

namespace alvonor
{
    public class CSLiteTool
    {
        public LiteDatabase Db
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _db;
            }
        }
        private static CSLiteTool _instance;
        private static object _instanceLock;

        private LiteDatabase _db;
        private static CSLiteTool AwakeSerializer;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected CSLiteTool()
        {
        }

        /// <summary>
        /// The file name takes effect only on the first successful call: GetRef("a.ldb") followed
        /// by GetRef("b.ldb") returns one instance whose database is a.ldb. If the LiteDatabase
        /// constructor throws, _instance stays null and the next call tries again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CSLiteTool GetRef(string fileName = "default.ldb")
        {
            lock (_instanceLock)
            {
                if (_instance == null) _instance = new CSLiteTool { _db = new LiteDatabase(fileName) };
            }
            return _instance;
        }

        /// <summary>集合名为空时取类型名</summary>
        private ILiteCollection<T> Collection<T>(string name)
        {
            // For example, InsertRecord(new Order()) with no name writes to the collection
            // "Order". A null name behaves like an empty one.
            return _db.GetCollection<T>(string.IsNullOrEmpty(name) ? typeof(T).Name : name);
        }


        /// <summary>
        /// 插入记录
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="record"></param>
        /// <param name="collectionName"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InsertRecord<T>(T record, string collectionName = "")
        {
            Collection<T>(collectionName).Insert(record);
        }

        /// <summary>
        /// ldb列表查询
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="collectionName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<T> GetAllRecordList<T>(string collectionName = "")
        {
            // Loads every document of the collection into memory at once; an empty collection
            // gives an empty list.
            return Collection<T>(collectionName).FindAll().ToList();
        }

        /// <summary>
        /// 总数
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="collectionName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetRecordCount<T>(string collectionName = "")
        {
            return Collection<T>(collectionName).Count();
        }

        /// <summary>
        /// 应用删除
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="collectionName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int RemoveAll<T>(string collectionName = "")
        {
            // Returns the number of documents that LiteDB's DeleteAll reports as deleted.
            return Collection<T>(collectionName).DeleteAll();
        }

        /// <summary>
        /// 一次查询
        /// 取出集合中全部记录的 propertyName 字段值。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HashSet<string> GetAllIdSet<T>(string propertyName, string collectionName = "")
        {
            // Reflection looks the property up by its exact, case-sensitive name for each
            // document. Null values become empty strings through Convert.ToString, and duplicates
            // collapse, so records with Id 1, 1 and 2 give the set {"1", "2"}. An unknown
            // propertyName throws only when the collection holds at least one document; an empty
            // collection returns an empty set.
            return new HashSet<string>(Collection<T>(collectionName).FindAll().Select(o => System.Convert.ToString(typeof(T).GetProperty(propertyName).GetValue(o))));
        }

        /// <summary>
        /// The lock object is created here, after the external set-up calls. The runtime finishes
        /// this constructor before any static member is reached, so GetRef never locks on a null
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static CSLiteTool()
        {
            DicCallbackWorker.ReflectRepository();
            OrderSerializer();
            CountSerializer();
            alvonor.Adapter.ExpressionAdapter.LogoutTokenizer();
            alvonor.Pools.CreatorRepositoryPool.FlushIdentifier();
            _instance = null;
            _instanceLock = new object();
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
