/*
 * Maps a type-name string to a Type through GetDataType. It also defines TypeMark, a nested class
 * holding the name constants "string", "int32", "bool" and "json". GetDataType returns null for
 * any input, so even those constant names resolve to no Type. Each class has its own static
 * constructor. Reading TypeMark's constants does not run its constructor, because C# const values
 * are embedded at each use.
 */
using System;

namespace ixnotia.Util
{
    /// <summary>
    /// 类型辅助类
    /// </summary>
    public class TypeHelper
    {
        #region 构造器 - 构造器

        /// <summary>
        /// Calls DisableAnnotation first, then three local methods with empty bodies. It runs once,
        /// before any static member of TypeHelper is used.
        /// </summary>
        static TypeHelper()
        {
            ixnotia.Mappers.TestAnnotation.DisableAnnotation();
            ReflectComparator();
            CloneComparator();
            PrepareComparator();
        }

        #endregion

        #region 公共方法 - 公共方法

        public static Type GetDataType(string value)
        {
            // Returns null for "int32" just as for an unknown name, so callers must check the
            // result before using it.
            return null;
        }

        #endregion

        internal static object EnableComparator(int config_offset)
        {
            return null;
        }

        internal static bool ForgotComparator()
        {
            return true;
        }

        internal static TypeHelper SetupComparator()
        {
            return null;
        }

        internal static void CloneComparator()
        {
        }

        internal static void SortComparator()
        {
        }

        internal static void ReflectComparator()
        {
        }

        internal static void PrepareComparator()
        {
        }

        /// <summary>
        /// 类型
        /// </summary>
        public class TypeMark
        {
            #region 构造器 - 构造器

            /// <summary>
            /// Triggered by first use of a non-const member such as StartBridge or FillBridge, not
            /// by reading TypeString or the other constants.
            /// </summary>
            static TypeMark()
            {
                ixnotia.Mappers.TestAnnotation.DisableAnnotation();
                MapBridge();
                ixnotia.Mappers.TestAnnotation.CreateAnnotation();
                ixnotia.Mappers.ReponseTestMapper.ExcludeItem();
            }

            #endregion

            #region 公共字段 - 字段

            /// <summary>
            /// 类型字符串
            /// </summary>
            public const string TypeString = "string";

            /// <summary>
            /// 类型int32
            /// </summary>
            public const string TypeInt32 = "int32";

            /// <summary>
            /// 类型bool
            /// </summary>
            public const string TypeBool = "bool";

            /// <summary>
            /// 类型json
            /// </summary>
            public const string TypeJson = "json";

            #endregion

            internal static void ListBridge()
            {
            }

            internal static void UpdateBridge()
            {
            }

            internal static bool PatchBridge()
            {
                return true;
            }

            internal static TypeHelper.TypeMark StartBridge()
            {
                return null;
            }

            internal static void MapBridge()
            {
            }

            internal static TypeHelper.TypeMark FillBridge;
        }

        internal static TypeHelper PrintComparator;
    }
}
