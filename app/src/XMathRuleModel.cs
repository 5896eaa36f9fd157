/*
 * Describes one row of the XMathRule table as a plain object. The class attributes name the table
 * and mark nId as the primary key, and each public property names its source table and column, a
 * character limit and a label. The accessors only store and return values, so nothing here
 * enforces the column limits. A static constructor runs once before the type is first used and
 * calls UtilsConfigStrategy.PublishProperty before ListInterpreter. The small static helpers take
 * no input and return fixed results.
 */
using ixnotia.Util;
using ExcelCmpApp.Strategies;
using System;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
namespace app
{
    /// <summary>
    /// Data contract serialization writes only the members marked [DataMember], which here are the
    /// public properties. [Serializable] instead lets field-based serializers such as
    /// BinaryFormatter write every instance field, including the private ones and the property
    /// backing fields, but no static field.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [ixnotia.Util.PrimaryKey("nId")]
    [ixnotia.Util.Table("XMathRule")]
    [Serializable()]
    public class XMathRuleModel
    {

        private int m_ImporterSingleton;

        private string m_ProcSingleton;
        
        private string regStrategy;

        private int taskStrategy;

        private string _ExpressionStrategy;

        /// <summary>记录Id</summary>
        [ixnotia.Util.Remark("记录Id")]
        [ixnotia.Util.ComeFrom("XMathRule")]
        [DataMember]
        [ixnotia.Util.CharsCountLimit(0)]
        [ixnotia.Util.ComeField("nId")]
        [ixnotia.Util.HasNewName(false)]
        public virtual int nId
        {
            // NoInlining keeps each accessor a real method call that the JIT does not fold into
            // its callers, and because the property is virtual, a subclass can override it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }



        /// <summary>A表列</summary>
        [ixnotia.Util.Remark("A表列")]
        [DataMember]
        [ixnotia.Util.CharsCountLimit(50)]
        [ixnotia.Util.HasNewName(false)]
        [ixnotia.Util.ComeFrom("XMathRule")]
        [ixnotia.Util.ComeField("sCaptionA")]
        public virtual string sCaptionA
        {
            // Both caption columns allow 50 characters, while the integer columns carry a limit of
            // 0, and a new object leaves both captions null.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>B表列</summary>
        [ixnotia.Util.Remark("B表列")]
        [DataMember]
        [ixnotia.Util.CharsCountLimit(50)]
        [ixnotia.Util.HasNewName(false)]
        [ixnotia.Util.ComeField("sCaptionB")]
        [ixnotia.Util.ComeFrom("XMathRule")]
        public virtual string sCaptionB
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>第几组待比较字段</summary>
        [ixnotia.Util.Remark("第几组待比较字段")]
        [ixnotia.Util.ComeFrom("XMathRule")]
        [DataMember]
        [ixnotia.Util.CharsCountLimit(0)]
        [ixnotia.Util.HasNewName(false)]
        [ixnotia.Util.ComeField("nCmpGroupId")]
        public virtual int nCmpGroupId
        {
            // XTitleModel declares a property with the same name and column, so rows of both
            // tables carry this group number.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        private string singletonStrategy;
        private int _ModelStrategy;
        private int _StrategyStrategy;
        private int _ConfigurationStrategy;
        private string exceptionStrategy;

        /// <summary>
        /// Being static, this reference is shared by every XMathRuleModel object and starts as
        /// null.
        /// </summary>
        private static XMathRuleModel CancelInterpreter;

        /// <summary>取数规则</summary>
        [ixnotia.Util.Remark("取数规则")]
        [ixnotia.Util.ComeField("sFetchDataRule")]
        [DataMember]
        [ixnotia.Util.CharsCountLimit(100)]
        [ixnotia.Util.ComeFrom("XMathRule")]
        [ixnotia.Util.HasNewName(false)]
        public virtual string sFetchDataRule
        {
            // The text columns sFetchDataRule and sOperType allow 100 characters each, and the
            // class does not link them to nFetchDataRule or nOperType, so each text and number
            // pair is set independently.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>取数规则值</summary>
        [ixnotia.Util.Remark("取数规则值")]
        [ixnotia.Util.ComeField("nFetchDataRule")]
        [DataMember]
        [ixnotia.Util.CharsCountLimit(0)]
        [ixnotia.Util.ComeFrom("XMathRule")]
        [ixnotia.Util.HasNewName(false)]
        public virtual int nFetchDataRule
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>计算类型</summary>
        [ixnotia.Util.Remark("计算类型")]
        [ixnotia.Util.ComeField("sOperType")]
        [DataMember]
        [ixnotia.Util.CharsCountLimit(100)]
        [ixnotia.Util.ComeFrom("XMathRule")]
        [ixnotia.Util.HasNewName(false)]
        public virtual string sOperType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>计算类型值</summary>
        [ixnotia.Util.Remark("计算类型值")]
        [ixnotia.Util.ComeField("nOperType")]
        [DataMember]
        [ixnotia.Util.CharsCountLimit(0)]
        [ixnotia.Util.ComeFrom("XMathRule")]
        [ixnotia.Util.HasNewName(false)]
        public virtual int nOperType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>是否计算此列</summary>
        [ixnotia.Util.Remark("是否计算此列")]
        [ixnotia.Util.ComeField("nChecked")]
        [DataMember]
        [ixnotia.Util.CharsCountLimit(0)]
        [ixnotia.Util.ComeFrom("XMathRule")]
        [ixnotia.Util.HasNewName(false)]
        public virtual int nChecked
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>备注</summary>
        [ixnotia.Util.Remark("备注")]
        [ixnotia.Util.ComeField("sRemark")]
        [DataMember]
        [ixnotia.Util.CharsCountLimit(100)]
        [ixnotia.Util.ComeFrom("XMathRule")]
        [ixnotia.Util.HasNewName(false)]
        public virtual string sRemark
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used, and calls
        /// PublishProperty before ListInterpreter; if either throws, the type fails with
        /// TypeInitializationException and every later use fails the same way.
        /// </summary>
        static XMathRuleModel()
        {
            UtilsConfigStrategy.PublishProperty();

            ListInterpreter();
        }

        /// <summary>Initializes a new instance of the <see cref="XMathRuleModel" /> class.</summary>
        public XMathRuleModel()
            : base()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool RateInterpreter()
        {
            // Returns the constant true without reading any state.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static XMathRuleModel CountInterpreter()
        {
            // Returns null rather than an instance, so dereferencing the result throws.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ChangeInterpreter()
        {
        }

        /// <summary>
        /// Has an empty body, so the call made from the static constructor has no effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ListInterpreter()
        {
        }
    }
}
