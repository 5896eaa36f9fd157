using ixnotia.Common;
using System;
using System.IO.Compression;
using System.Net;
using System.Runtime.CompilerServices;

namespace ixnotia.Http
{
    /// <summary>
    /// Http返回参数类
    /// </summary>
    public class HttpResult
    {
        /// <summary>
        /// Http请求返回的Cookie
        /// </summary>
		public string Cookie
        {
            get;
            set;
        }

        /// <summary>
        /// Cookie对象集合
        /// </summary>
		public CookieCollection CookieCollection
        {
            get;
            set;
        }

        /// <summary>
        /// 返回的String类型数据 只有ResultType.String时才返回数据，其它情况为空
        /// </summary>
		public string Html
        {
            get;
            set;
        }

        /// <summary>
        /// 返回的Byte数组 只有ResultType.Byte时才返回数据，其它情况为空
        /// </summary>
		public byte[] ResultByte
        {
            get;
            set;
        }

        /// <summary>
        /// header对象
        /// </summary>
		public WebHeaderCollection Header
        {
            get;
            set;
        }

        /// <summary>
        /// 返回状态说明
        /// </summary>
		public string StatusDescription
        {
            get;
            set;
        }

        /// <summary>
        /// 返回状态码，默认为OK
        /// </summary>
		public HttpStatusCode StatusCode
        {
            get;
            set;
        }

        /// <summary>
        /// 最后访问的URl
        /// </summary>
		public string ResponseUri
        {
            get;
            set;
        }

        /// <summary>
        /// 获取重定向的URl
        /// </summary>
		public string RedirectUrl
        {
            get
            {
                // Any exception while reading the header is swallowed, so this getter never throws
                // and falls back to an empty string.
                try
                {
                    // With no header collection, or an empty one, there is no redirect.
                    if (Header != null && Header.Count > 0)
                    {
                        // The indexer ignores the case of the header name and returns null when
                        // Location is absent.
                        string text = Header["Location"];
                        if (text == null)
                            return "";
                        // A blank or whitespace-only Location counts as no redirect. Any other
                        // value is returned untrimmed.
                        return text.Trim().Equals("") ? "" : text;
                    }
                }
                catch (Exception)
                {
                }
                // Every no-redirect path returns an empty string, never null, so callers should
                // test for empty.
                return String.Empty;
            }
        }

        /// <summary>
        /// Http请求参数
        /// </summary>
		public HttpItem item
        {
            get;
            set;
        }


        #region 存根 : static methods

        /// <summary>
        /// NoInlining keeps each method below as its own call at run time, so it still appears in
        /// stack traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool PopStub()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static HttpResult QueryStub()
        {
            return null;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CallStub(int config_offset)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AwakeStub()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void IncludeStub()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DestroyStub()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void GetStub()
        {
        }

        [Serializable]
        private sealed class RequestFilter
        {
            /// <summary>
            /// Always null, because it is readonly with a null initializer and the class has no
            /// static constructor to reassign it.
            /// </summary>
            public static readonly RequestFilter m_ServiceMerchant
                = null;
            public static Func<String, bool> m_SchemaMerchant;
            internal static HttpResult.RequestFilter InterruptRequest;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public RequestFilter()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool DisableMerchant(string k)
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ResolveRequest()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void CreateRequest()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void MoveRequest()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void CountRequest()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool RemoveRequest()
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static HttpResult.RequestFilter ValidateRequest()
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ManageRequest(int config_offset)
            {
                return null;
            }
        }
        #endregion

        // Fields
        internal static HttpResult CollectStub;
    }
}
