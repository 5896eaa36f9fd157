/*
 * Groups static helpers for choosing a folder, prompting to save an Excel file, finding the data
 * folder, building dated file names and building filter strings. Each one returns a fixed result:
 * true from the dialog methods, and null for every out value and returned string. The nested
 * SaveFileDialogInfo holds five string properties whose getters return null and whose setters
 * discard the value. A static constructor runs once, before the type is first used, and calls
 * RecordRequestMapper.RestartConfiguration, ListFilter, InvokeFilter and
 * StubRequestExpression.CallOrder in that order.
 */
using System.Windows.Forms;
using dalmetia.Mappers;

namespace dalmetia
{
    public class IODialogHelper
    {
        private static IODialogHelper EnableFilter;
        public class SaveFileDialogInfo
        {
            private string attributeRequest;
            private string m_PolicyRequest;
            private string definitionRequest;
            private string m_ContainerRequest;
            private string m_PropertyRequest;
            private static SaveFileDialogInfo StartResolver;

            /// <summary>
            /// Assigning DialogTitle has no effect, because the setter discards the value and the
            /// getter returns null; the other four properties behave the same way.
            /// </summary>
            public string DialogTitle
            {
                get
                {
                    return null;
                }
                set
                {
                }
            }

            public string InitDir
            {
                get
                {
                    return null;
                }
                set
                {
                }
            }

            public string Filter
            {
                get
                {
                    return null;
                }
                set
                {
                }
            }

            public string DefaultFileName
            {
                get
                {
                    return null;
                }
                set
                {
                }
            }

            public string Keyword
            {
                get
                {
                    return null;
                }
                set
                {
                }
            }

            internal static bool ListResolver()
            {
                return true;
            }

            internal static SaveFileDialogInfo IncludeResolver()
            {
                return null;
            }

            internal static void GetResolver()
            {
            }

            internal static void MoveResolver()
            {
            }

            /// <summary>
            /// info_ID is not read, so every id gives null.
            /// </summary>
            internal static object VerifyResolver(int info_ID)
            {
                return null;
            }

            internal static void DefineResolver()
            {
            }

            internal static void FindResolver()
            {
            }
        }

        /// <summary>
        /// The members take the implicit values 0 to 4 in declaration order, so eFilterAll is 0 and
        /// eFilterTXT is 4.
        /// </summary>
        public enum EFilterType
        {
            eFilterAll,
            eFilterXLSX,
            eFilterXLS,
            eFilterCSV,
            eFilterTXT
        }
        /// <summary>
        /// 选择文件夹
        /// </summary>
        /// <param name="res"></param>
        /// <param name="selection"></param>
        /// <returns></returns>

        public static bool OpenFolderDialog(out string res, string selection = "请选择文件路径")
        {
            // res is set to null before the method returns true, so a caller that treats true as a
            // chosen folder must still handle a null path; selection is not read.
            res = null;
            return true;
        }
        /// <summary>
        /// 打开保存Excel文件对话框
        /// </summary>
        /// <param name="info"></param>
        /// <param name="cont"></param>
        /// <returns></returns>

        public static bool OpenSaveExcelDialog(out string info, SaveFileDialogInfo cont)
        {
            // The method reports true while info stays null, and cont is not read, so its property
            // values never reach the result.
            info = null;
            return true;
        }
        /// <summary>
        /// 概要说明：获取软件数据存储文件夹路径
        /// </summary>
        /// <returns></returns>

        public static string GetSoftDataFullPath()
        {
            // Callers that join this result with a file name get null as the folder part and must
            // handle it.
            return null;
        }
        /// <summary>
        /// 获取带日期的导出文件名
        /// </summary>
        /// <param name="task">导出的对象类型名称</param>
        /// <returns></returns>

        public static string GetOutFileNameWithDateTime(string task)
        {
            // task is not read, and the result is null for every input.
            return null;
        }
        /// <summary>
        /// 取出需要filter
        /// </summary>
        /// <param Name="arrFilter"></param>
        /// <returns></returns>

        public static string GetFilterString(params EFilterType[] arrFilter)
        {
            // The array is not inspected, so an empty list, several filter types or an explicit
            // null all give null.
            return null;
        }

        /// <summary>
        /// This runs once per application domain, on first access to IODialogHelper, before any of
        /// its static methods.
        /// </summary>
        static IODialogHelper()
        {
            RecordRequestMapper.RestartConfiguration();
            ListFilter();
            InvokeFilter();
            dalmetia.Expressions.StubRequestExpression.CallOrder();
        }

        /// <summary>
        /// item is ignored, so every DialogResult, including Cancel, yields true.
        /// </summary>
        internal static bool RegisterFilter(DialogResult item)
        {
            return true;
        }

        internal static bool DisableFilter()
        {
            return true;
        }

        internal static IODialogHelper CalcFilter()
        {
            return null;
        }

        internal static object OrderFilter(object a)
        {
            return null;
        }

        internal static object InitFilter(object a)
        {
            return null;
        }

        internal static object PrepareFilter(object a)
        {
            return null;
        }

        /// <summary>
        /// info_ID is ignored, and null comes back for any value.
        /// </summary>
        internal static object RateFilter(int info_ID)
        {
            return null;
        }

        internal static void InvokeFilter()
        {
        }

        internal static void StartFilter()
        {
        }

        internal static void ListFilter()
        {
        }
    }
}
