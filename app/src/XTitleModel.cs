/*
 * Describes one row of the XTitle table in attribute-driven form, with nId as the primary key.
 * Each property names its XTitle column, a character limit and a label. The properties only store
 * values, and the accessors perform no length or range check. Before first use, the static
 * constructor calls UtilsConfigStrategy.PublishProperty and then ResetProperty, and the static
 * helpers return fixed results.
 */
using ixnotia.Util;
using ExcelCmpApp.Strategies;
using System;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
namespace app
{
    /// <summary>
    /// [DataMember] limits data contract output to the public properties, while [Serializable] lets
    /// field-based serializers also write the private instance fields.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [ixnotia.Util.PrimaryKey("nId")]
    [ixnotia.Util.Table("XTitle")]
    [Serializable()]
    public class XTitleModel
    {
        private int m_StatusStrategy;

        private int m_PropertyStrategy;

        private string _ConfigStrategy;

        private int _DecoratorStrategy;

        private int m_WriterStrategy;

        private string _AttrStrategy;

        /// <summary>记录Id</summary>
        [ixnotia.Util.Remark("记录Id")]
        [ixnotia.Util.ComeField("nId")]
        [DataMember]
        [ixnotia.Util.CharsCountLimit(0)]
        [ixnotia.Util.ComeFrom("XTitle")]
        [ixnotia.Util.HasNewName(false)]
        public virtual int nId
        {
            // The constructor only calls the object constructor, so a new instance has every int
            // property at 0 and every string property at null.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>标题索引</summary>
        [ixnotia.Util.Remark("标题索引")]
        [ixnotia.Util.CharsCountLimit(0)]
        [DataMember]
        [ixnotia.Util.HasNewName(false)]
        [ixnotia.Util.ComeField("nTitleIndex")]
        [ixnotia.Util.ComeFrom("XTitle")]
        public virtual int nTitleIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>显示标题</summary>
        [ixnotia.Util.Remark("显示标题")]
        [ixnotia.Util.ComeField("sShowTitle")]
        [DataMember]
        [ixnotia.Util.CharsCountLimit(50)]
        [ixnotia.Util.ComeFrom("XTitle")]
        [ixnotia.Util.HasNewName(false)]
        public virtual string sShowTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>是否为Key</summary>
        [ixnotia.Util.Remark("是否为Key")]
        [ixnotia.Util.ComeField("nIsKey")]
        [DataMember]
        [ixnotia.Util.CharsCountLimit(0)]
        [ixnotia.Util.ComeFrom("XTitle")]
        [ixnotia.Util.HasNewName(false)]
        public virtual int nIsKey
        {
            // This is an int column rather than a bool, and the class places no limit on which
            // numbers may be stored.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>第几组待比较字段</summary>
        [ixnotia.Util.Remark("第几组待比较字段")]
        [ixnotia.Util.ComeField("nCmpGroupId")]
        [DataMember]
        [ixnotia.Util.CharsCountLimit(0)]
        [ixnotia.Util.ComeFrom("XTitle")]
        [ixnotia.Util.HasNewName(false)]
        public virtual int nCmpGroupId
        {
            // It uses the same column name as nCmpGroupId on XMathRuleModel.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>来源类型</summary>
        [ixnotia.Util.Remark("来源类型")]
        [ixnotia.Util.ComeField("sType")]
        [DataMember]
        [ixnotia.Util.CharsCountLimit(10)]
        [ixnotia.Util.ComeFrom("XTitle")]
        [ixnotia.Util.HasNewName(false)]
        public virtual string sType
        {
            // sType allows 10 characters and sNumberFormat allows 200, which is the widest limit
            // in either model.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>数字类型</summary>
        [ixnotia.Util.Remark("数字类型")]
        [ixnotia.Util.ComeField("sNumberFormat")]
        [DataMember]
        [ixnotia.Util.CharsCountLimit(200)]
        [ixnotia.Util.ComeFrom("XTitle")]
        [ixnotia.Util.HasNewName(false)]
        public virtual string sNumberFormat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        private string m_EventStrategy;

        /// <summary>
        /// Being internal and static, this field is shared by every instance, reachable from the
        /// whole assembly, and starts as null.
        /// </summary>
        internal static XTitleModel IncludeInterpreter;

        /// <summary>
        /// Runs once before first use, calling PublishProperty and then ResetProperty, whereas
        /// XMathRuleModel calls ListInterpreter as its second step.
        /// </summary>
        static XTitleModel()
        {
            UtilsConfigStrategy.PublishProperty();

            UtilsConfigStrategy.ResetProperty();
        }

        /// <summary>Initializes a new instance of the <see cref="XTitleModel" /> class.</summary>
        public XTitleModel()
            : base()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StopInterpreter()
        {
            // Returns the constant true.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static XTitleModel FillInterpreter()
        {
            // Returns null rather than an XTitleModel.
            return null;
        }

        /// <summary>
        /// Has an empty body, so calling it has no effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FindInterpreter()
        {
        }
    }
}
