/*
 * Part of a data-holding class whose public members return null and drop assigned values, so
 * nothing stored through them is kept. The static constructor runs once, before the type is first
 * used. It calls an external configuration step, then three static methods that return at once,
 * then sets the shared static fields.
 */
using System.Collections.Generic;
using System.Collections.Specialized;

namespace app
{
    public partial class ExcelBigData
    {
        private static ExcelBigData creatorTask;
        private static object m_AccountTask;

        private Dictionary<string,List<object>> structTask;

        private OrderedDictionary visitorTask;

        private OrderedDictionary m_StubTask;
        private List<XTitleModel> _BaseTask;

        private List<X_DataRow> _ParamsTask;

        private List<List<object>> _DefinitionTask;
        private List<List<object>> m_SerializerTask;

        internal static ExcelBigData InterruptError;

        /// <summary>
        /// 构造函数
        /// </summary>
        protected ExcelBigData()
        {
            // The call's result is kept only in this local and then dropped, so building an
            // instance depends on the call's side effects alone.
            var error = ExcelCmpApp.Strategies.UtilsConfigStrategy.PropertyError();
        }
        public static ExcelBigData GetRef()
        {
            // Always returns null, so callers get no shared instance and must handle a null
            // reference.
            return null;
        }

        /// <summary>
        /// 数据缓冲对象
        /// </summary>
        public Dictionary<string,List<object>> mapIndexOfB {
            // The getter yields null and the setter ignores its value, so reading after assigning
            // still gives null.
            get { return null; } 
            set { }
        }

        /// <summary>
        /// 数据缓冲对象
        /// </summary>
        public OrderedDictionary mapIndexOfA_AllField
        {
            get { return null; }
            set { }
        }
        /// <summary>
        /// 数据缓冲对象
        /// </summary>
        public OrderedDictionary mapIndexOfB_AllField
        {
            get { return null; }
            set { }
        }
        /// <summary>
        /// Excel 数据源1
        /// Excel data source 1
        /// </summary>
        public List<XTitleModel> OutDataTitleList
        {
            // Same as the other buffers: assigned lists are not kept and reads return null.
            get { return null; }
            set { }
        }
        /// <summary>
        /// Excel 数据源2
        /// Excel data source 2
        /// </summary>
        public List<X_DataRow> OutDataBodyList
        {
            get { return null; }
            set { }
        }
        /// <summary>
        /// A 缺失
        /// </summary>
        public List<List<object>> OnlyInAList
        {
            // Returns null and drops assignments, like the list below it.
            get { return null; }
            set { }
        }
        /// <summary>
        /// B 缺失
        /// </summary>
        public List<List<object>> OnlyInBList
        {
            get { return null; }
            set { }
        }

        public void ClearSession()
        {
        }



        /// <summary>
        /// Order: the external publish step runs first, then the three static calls, then the
        /// static fields are set.
        /// </summary>
        static ExcelBigData()
        {
            ExcelCmpApp.Strategies.UtilsConfigStrategy.PublishProperty();
            ExcelBigData.ConnectError();
            ExcelBigData.TestError();
            ExcelBigData.MoveError();
            creatorTask = null;
            ExcelBigData.m_AccountTask = new object();
        }
        internal static bool SetError()
        {
            // Returns true no matter what state the class is in.
            return true;
        }
        internal static ExcelBigData RemoveError()
        {
            return null;
        }
        /// <summary>
        /// The argument is accepted but not used.
        /// </summary>
        internal static void ExcludeError(object modifierTask)
        {
        }
        internal static void ConnectError()
        {
            return;
        }
        internal static void TestError()
        {
            return;
        }
        internal static void MoveError()
        {
            return;
        }
    }
}
