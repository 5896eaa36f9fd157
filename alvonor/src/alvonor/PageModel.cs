/*
 * Carries one page of results: a total row count and the rows themselves, as filled by BQuery's
 * two paging methods. It can be serialized through DataContract or [Serializable]. TotalCount and
 * RecordList are plain get/set properties over the fields m_Server and callback, and RecordList
 * starts as null.
 */
using alvonor.Adapter;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace alvonor
{
    /// <summary>
    /// 分页显示实体类
    /// </summary>
    /// <typeparam name="T">实体类型</typeparam>
    [DataContractAttribute]
    [Serializable]
    public class PageModel<T>
    {
        /// <summary>
        /// Backing field for TotalCount. [Serializable] binary serialization stores this field,
        /// while DataContract serialization goes through the TotalCount member.
        /// </summary>
        private int m_Server;

        /// <summary>
        /// 总记录数
        /// </summary>
        [DataMemberAttribute]
        public int TotalCount { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => m_Server; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set => m_Server = value; }

        /// <summary>
        /// 获取列表输出值[RecordList表示记录集,用于网页循环迭代绑定]
        /// </summary>
        [DataMemberAttribute]
        public List<T> RecordList { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => callback; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set => callback = value; }

        /// <summary>
        /// 获取泛型实体集合[以集合元素方式输出]
        /// </summary>
        private List<T> callback;
        /// <summary>
        /// 将分页信息打印到环境调试窗口
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Conditional("DEBUG")]
        [Conditional("TRACE")]
        public void Print()
        {
            // Because of the two Conditional attributes, calls to Print stay only in callers
            // compiled with DEBUG or TRACE defined. A null RecordList is reported as a count of 0.
            Debug.WriteLine("TotalCount=" + TotalCount + ", RecordList.Count=" + (RecordList?.Count ?? 0));
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PageModel()
        {
            // DataContractSerializer creates instances without running this constructor. SetupMock
            // and CalculateMock only return constants, so nothing here changes state.
            SetupMock();
            CalculateMock();
        }

        #region none exported mock
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool SetupMock() => true;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CalculateMock() => null;

        internal static object FlushMock;
        #endregion
    }
}
