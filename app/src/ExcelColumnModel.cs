/*
 * Describes one column pairing used to compare two Excel sheets, A and B, as a data-contract
 * record mapped to the ExcelColumn table. Each side gets an index, a shown column, a header title
 * and a number format, and the record adds integer compare and key flags plus a remark. The static
 * constructor calls two UtilsConfigStrategy methods once, before the type is first used. The
 * static helpers return fixed results and do not read s_current.
 */
using ixnotia.Util;
using ExcelCmpApp.Strategies;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace app
{
    [DataContract, Serializable, Table("ExcelColumn"), PrimaryKey("")]
    public partial class ExcelColumnModel
    {
        // Fields
        private static ExcelColumnModel s_current;

        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExcelColumnModel()
        {
        }

        /// <summary>
        /// The runtime runs this once, before the first instance or static member is used, and it
        /// calls PublishProperty before ResetProperty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ExcelColumnModel()
        {
            UtilsConfigStrategy.PublishProperty();
            UtilsConfigStrategy.ResetProperty();
        }
        /// <summary>
        /// Always reports the type as available; nothing is checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsAvailable()
        {
            return true;
        }
        /// <summary>
        /// Returns null whatever s_current holds, so callers must handle a null result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ExcelColumnModel GetCurrent()
        {
            return null;
        }
        /// <summary>
        /// The body is empty, so calling it changes no state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetState()
        {
        }
        /// <summary>
        /// The body is empty, like ResetState, so the order of the two calls does not matter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearState()
        {
        }

        // Properties
        [DataMember, ComeField("nIndexA"), HasNewName(false), ComeFrom("ExcelColumn"), CharsCountLimit(0), Remark("A表中的栏位")]
        public virtual int nIndexA { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// Index of the matching column in sheet B, the counterpart of nIndexA; each field's Remark
        /// attribute carries a Chinese description of its role.
        /// </summary>
        [DataMember, ComeField("nIndexB"), ComeFrom("ExcelColumn"), HasNewName(false), CharsCountLimit(0), Remark("B表中的栏位")]
        public virtual int nIndexB { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// Integer flag for whether this column pair takes part in the comparison; the code sets no
        /// range of allowed values.
        /// </summary>
        [DataMember, ComeField("nIsCompare"), HasNewName(false), ComeFrom("ExcelColumn"), CharsCountLimit(0), Remark("是否对比")]
        public virtual int nIsCompare { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// Integer flag marking this pair as a key column, per its remark; like nIsCompare it is an
        /// int, not a bool.
        /// </summary>
        [DataMember, ComeField("nIsKey"), HasNewName(false), ComeFrom("ExcelColumn"), CharsCountLimit(0), Remark("设置为主列")]
        public virtual int nIsKey { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// Shown column text for sheet A; its CharsCountLimit of 1000 is the same as for the B
        /// column and both title fields.
        /// </summary>
        [DataMember, ComeField("sColumnShowA"), HasNewName(false), ComeFrom("ExcelColumn"), CharsCountLimit(1000), Remark("A表中的列")]
        public virtual string sColumnShowA { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        [DataMember, ComeField("sColumnShowB"), HasNewName(false), ComeFrom("ExcelColumn"), CharsCountLimit(1000), Remark("B表中的列")]
        public virtual string sColumnShowB { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// Header titles of the column in sheets A and B, held apart from the shown column text
        /// above.
        /// </summary>
        [DataMember, ComeField("sColumnTitleA"), HasNewName(false), ComeFrom("ExcelColumn"), CharsCountLimit(1000), Remark("A表中的表头")]
        public virtual string sColumnTitleA { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        [DataMember, ComeField("sColumnTitleB"), HasNewName(false), ComeFrom("ExcelColumn"), CharsCountLimit(1000), Remark("B表中的表头")]
        public virtual string sColumnTitleB { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// The number formats for the A and B sides share a 200-character limit and the same
        /// remark, which reads "number type".
        /// </summary>
        [DataMember, ComeField("sNumberFormatA"), HasNewName(false), ComeFrom("ExcelColumn"), CharsCountLimit(200), Remark("数字类型")]
        public virtual string sNumberFormatA { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        [DataMember, ComeField("sNumberFormatB"), HasNewName(false), ComeFrom("ExcelColumn"), CharsCountLimit(200), Remark("数字类型")]
        public virtual string sNumberFormatB { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// Free-text remark limited to 100 characters, the smallest string limit in the record.
        /// </summary>
        [DataMember, ComeField("sRemark"), HasNewName(false), ComeFrom("ExcelColumn"), CharsCountLimit(100), Remark("备注信息")]
        public virtual string sRemark { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
    }
}
