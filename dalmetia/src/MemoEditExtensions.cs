/*
 * Extensions for DevExpress MemoEdit that read and write the text as a list of lines and wire up
 * file drag-and-drop. Each binding creates a handler object holding the caller's canDrop test and
 * onDrop action. The handler's DragEnter method chooses the drag effect, and its DragDrop method
 * passes on the dropped path or paths. The single-file handler builds a short-lived context object
 * for each event, holding the event args and a back-reference to the handler. LineFilters holds a
 * shared instance and two string helpers.
 */
using dalmetia.Mappers;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace dalmetia
{
    public static class MemoEditExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static MemoEditExtensions()
        {
            RecordRequestMapper.RestartConfiguration();
            CollectSystem();
            ValidateSystem();
            Expressions.StubRequestExpression.CallOrder();
        }

        /// <summary>
        /// 获取一行一行的文本
        /// </summary>
        /// <param name="memoEdit"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetContentList(this MemoEdit memoEdit)
        {
            List<string> list_ = new List<string>();
            // Null or empty lines are dropped, but whitespace-only lines are kept. Example: lines
            // a, "" and "  " give a and "  ".
            foreach (var item in memoEdit.Lines)
            {
                var rowText_ = item;
                if (string.IsNullOrEmpty(rowText_))
                    continue;
                list_.Add(rowText_);
            }
            return list_;
        }

        /// <summary>
        /// 设置一行一行的文本
        /// </summary>
        /// <param name="memoEdit"></param>
        /// <param name="lines"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetContentList(this MemoEdit memoEdit, List<string> lines)
        {
            // Replaces the whole content with one line per element. A null list throws, because
            // ToArray is called on it.
            memoEdit.Lines = lines.ToArray();
        }

        /// <summary>
        /// 绑定拖入单个文件的事件
        /// </summary>
        /// <param name="memoEdit"></param>
        /// <param name="canDrop">判断文件是否可以拖入</param>
        /// <param name="onDrop">拖入文件后的处理</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindEvent_DragFile(this MemoEdit memoEdit, Func<string, bool> canDrop, Action<string> onDrop)
        {
            // Handlers are only added, never removed, so binding twice on one editor runs onDrop
            // twice per drop. Drag events fire only when the editor's AllowDrop is true, which
            // this method does not set.
            DragFileHandler handler_ = new DragFileHandler();
            // decoratorRequest gets the test used on DragEnter and m_InitializerRequest gets the
            // action used on DragDrop. A null canDrop accepts every file.
            handler_.decoratorRequest = canDrop;
            handler_.m_InitializerRequest = onDrop;
            memoEdit.DragEnter += handler_.RunMethod;
            memoEdit.DragDrop += handler_.MoveMethod;
        }

        /// <summary>
        /// 绑定拖入多个文件的事件
        /// </summary>
        /// <param name="memoEdit"></param>
        /// <param name="canDrop">判断文件是否可以拖入</param>
        /// <param name="onDrop">拖入文件后的处理</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindEvent_DragFileList(this MemoEdit memoEdit, Func<List<string>, bool> canDrop, Action<List<string>> onDrop)
        {
            // Here canDrop sees the whole list of dropped paths, not just the first. A null
            // canDrop accepts any non-empty list.
            DragFileListHandler handler_ = new DragFileListHandler();
            handler_.m_ParamsRequest = canDrop;
            handler_.exceptionRequest = onDrop;
            memoEdit.DragEnter += handler_.DefineMethod;
            memoEdit.DragDrop += handler_.RevertMethod;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CollectSystem()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ValidateSystem()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool InstantiateSystem()
            => true;

        [Serializable]
        private sealed class LineFilters
        {
            /// <summary>
            /// One shared instance, created when LineFilters is first used.
            /// </summary>
            public static readonly LineFilters m_SetterRequest = new LineFilters();
            public static Func<string, bool> m_WatcherRequest;
            public static Func<string, string> tokenizerRequest;
            internal static LineFilters LogoutCustomer;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public LineFilters()
            {

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool PopMethod(string em)
            {
                // True for any string containing a non-whitespace character; null, empty and blank
                // strings give false.
                return !string.IsNullOrWhiteSpace(em);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal string ForgotMethod(string em)
            {
                // Removes every curly brace, every 〝 and 〞 mark and each CR LF pair, but a lone CR
                // or LF stays. Example: {a}\r\nb becomes ab. A null argument throws.
                return em.Replace("{", "").Replace("〝", "").Replace("\r\n", "").Replace("〞", "").Replace("}", "");
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void FlushCustomer()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void AssetCustomer()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void VisitCustomer()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool SelectCustomer()
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static LineFilters RestartCustomer()
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void AwakeCustomer()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object CallCustomer(int info_ID)
            {
                return null;
            }
        }

        private sealed class DragFileHandler
        {
            /// <summary>
            /// Set once by BindEvent_DragFile and read on every drag event through the context
            /// objects.
            /// </summary>
            public Func<string, bool> decoratorRequest;
            public Action<string> m_InitializerRequest;
            private static DragFileHandler ViewCustomer;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public DragFileHandler()
            {

            }

            /// <summary>
            /// Runs once before the first DragFileHandler is created, calling the three
            /// RecordRequestMapper methods and then SetupCustomer.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static DragFileHandler()
            {
                RecordRequestMapper.RestartConfiguration();
                RecordRequestMapper.CompareConfiguration();
                RecordRequestMapper.MapConfiguration();
                SetupCustomer();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void RunMethod(object sender, DragEventArgs e)
            {
                // A fresh context is made for each event, carrying the event args and this
                // handler, so nothing from one drag is carried over to the next.
                DragFileEnterContext context_ = new DragFileEnterContext();
                context_.m_AttrRequest = e;
                context_._TokenRequest = this;
                context_.CountMethod();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void MoveMethod(object sender, DragEventArgs e)
            {
                DragFileDropContext context_ = new DragFileDropContext();
                context_.m_AnnotationRequest = e;
                context_.m_ConsumerRequest = this;
                context_.RemoveMethod();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void RemoveCustomer()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void CancelCustomer()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool StopCustomer()
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static DragFileHandler ConnectCustomer()
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetupCustomer()
            {
            }
        }

        private sealed class DragFileDropContext
        {
            public DragEventArgs m_AnnotationRequest;
            public DragFileHandler m_ConsumerRequest;
            internal static DragFileDropContext InstantiateCustomer;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public DragFileDropContext()
            {

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void RemoveMethod()
            {
                // Any drag that is not a file drop yields null from the as cast and is ignored,
                // and so is an empty array.
                string[] files_ = m_AnnotationRequest.Data.GetData(DataFormats.FileDrop) as string[];
                if (files_ == null || files_.Length == 0)
                    return;
                // Only the first path is passed on even when several files are dropped. canDrop is
                // not checked again here; the drop arrives only when the effect set on DragEnter
                // allowed it.
                m_ConsumerRequest.m_InitializerRequest?.Invoke(files_[0]);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ValidateCustomer()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ConcatCustomer()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool DeleteCustomer()
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static DragFileDropContext CollectCustomer()
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void PatchCustomer()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void CreateCustomer()
            {
            }
        }

        private sealed class DragFileEnterContext
        {
            public DragEventArgs m_AttrRequest;
            public DragFileHandler _TokenRequest;
            internal static DragFileEnterContext PostCustomer;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public DragFileEnterContext()
            {

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static DragFileEnterContext()
            {
                // Runs once before the first DragFileEnterContext is created, calling these
                // methods in this order.
                RecordRequestMapper.RestartConfiguration();
                PrintCustomer();
                ForgotCustomer();
                PushCustomer();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void CountMethod()
            {
                // Link is chosen only when the data holds at least one file path and canDrop is
                // null or accepts the first path. When several files are dragged, only the first
                // is tested. Otherwise None refuses the drag.
                string[] files_ = m_AttrRequest.Data.GetData(DataFormats.FileDrop) as string[];
                if (files_ != null && files_.Length > 0
                    && (_TokenRequest.decoratorRequest == null || _TokenRequest.decoratorRequest(files_[0])))
                    m_AttrRequest.Effect = DragDropEffects.Link;
                else
                    m_AttrRequest.Effect = DragDropEffects.None;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ForgotCustomer()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void CustomizeCustomer()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool ExcludeCustomer()
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static DragFileEnterContext ManageCustomer()
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void PrintCustomer()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void PushCustomer()
            {
            }
        }

        private sealed class DragFileListHandler
        {
            public Func<List<string>, bool> m_ParamsRequest;
            public Action<List<string>> exceptionRequest;
            internal static DragFileListHandler ReadCustomer;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public DragFileListHandler()
            {

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void DefineMethod(object sender, DragEventArgs e)
            {
                // ToList builds a new list on each event, so the list canDrop receives is a
                // different object from the one onDrop later gets.
                List<string> files_ = (e.Data.GetData(DataFormats.FileDrop) as string[])?.ToList();
                if (files_ != null && files_.Count > 0
                    && (m_ParamsRequest == null || m_ParamsRequest(files_)))
                    e.Effect = DragDropEffects.Link;
                else
                    e.Effect = DragDropEffects.None;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void RevertMethod(object sender, DragEventArgs e)
            {
                List<string> files_ = (e.Data.GetData(DataFormats.FileDrop) as string[])?.ToList();
                if (files_ == null || files_.Count == 0)
                    return;
                // onDrop receives every dropped path, in the order the drag data supplies them.
                exceptionRequest?.Invoke(files_);

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ReflectProccesor()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void DestroyProccesor()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool RevertCustomer()
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static DragFileListHandler SortProccesor()
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ResetProccesor()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void CheckProccesor()
            {
            }
        }
    }
}
