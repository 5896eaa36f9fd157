/*
 * Builds an HttpItem for each kind of GET or POST request and sends it through DoCommReq, which
 * writes the url into the item and passes it to a new HttpHelper's GetHtml. The DoFast variants
 * take a content type and a plain proxy flag. Get and Post instead keep ProxyIp false and turn a
 * proxy mode number into ProxyIpModel through MapParser, asking for a string result. Every request
 * takes its IPEndPoint from InvokeParser(null, null). Calls share no state, since each one creates
 * its own item and helper.
 */
using System;
using System.Net;
using System.Runtime.CompilerServices;

namespace ixnotia.Http
{
    public partial class RequestEx
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HttpResult DoFastGetRequest(string url, string contentType, string referer = "", int timeout = 10,
            bool useProxy = false)
        {
            HttpItem item = new HttpItem()
            {
                URL = url,
                Method = "GET",
                ContentType = contentType,
                Referer = referer,
                Timeout = timeout,
                IPEndPoint = RequestEx.InvokeParser(null, null),
                ProxyIp = useProxy
            };
            // DoCommReq writes url into item.URL, so passing it again leaves the URL unchanged.
            return RequestEx.DoCommReq(url, item);
        }

        /// <summary>
        /// Sends a string body in Postdata with keep-alive and an empty UserAgent_src. Unlike the
        /// GET variant, it takes no referer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HttpResult DoFastPostRequest(string url, string postData, string contentType, int timeout = 10,
            bool useProxy = false)
        {
            HttpItem item = new HttpItem()
            {
                URL = url,
                Method = "POST",
                ContentType = contentType,
                Postdata = postData,
                Timeout = timeout,
                IPEndPoint = InvokeParser(null, null),
                ProxyIp = useProxy,
                UserAgent_src = "",
                Keep_alive = true
            };
            return RequestEx.DoCommReq(url, item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HttpResult DoFastPostUtf8BuffRequest(string url, string contentType, byte[] postBytes, int timeout = 10,
            bool useProxy = false)
        {
            // Same item as DoFastPostRequest, except that the body goes into PostdataByte and not
            // Postdata.
            HttpItem item = new HttpItem()
            {
                URL = url,
                Method = "POST",
                ContentType = contentType,
                PostdataByte = postBytes,
                Timeout = timeout,
                IPEndPoint = InvokeParser(null, null),
                ProxyIp = useProxy,
                UserAgent_src = "",
                Keep_alive = true
            };
            return RequestEx.DoCommReq(url, item);
        }

        /// <summary>
        /// A proxy mode number goes through MapParser, and the timeout is passed as given. The
        /// result comes back as a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HttpResult Get(string url, int proxyMode = 3, int timeout = 10)
        {
            HttpItem item = new HttpItem()
            {
                URL = url,
                Method = "GET",
                IPEndPoint = InvokeParser(null, null),
                ProxyIp = false,
                ProxyIpModel = MapParser(proxyMode),
                Timeout = timeout,
                ResultType = ResultType.String
            };
            return RequestEx.DoCommReq(url, item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HttpResult Post(string url, string postData, int proxyMode = 3, int timeout = 10,
            string contentType = "application/x-www-form-urlencoded")
        {
            // The tmc_matrixF and tmc_matrix flags override proxyMode. The caller's value only applies
            // when neither flag is useable. With both set, 3 is used, with only tmc_matrix 2, and
            // with only tmc_matrixF 1.
            if ((tmc_matrixF.useable) && (tmc_matrix.useable))
            {
                proxyMode = 3;
            }
            else if (tmc_matrix.useable)
            {
                proxyMode = 2;
            }
            else if (tmc_matrixF.useable)
            {
                proxyMode = 1;
            }

            // Unlike Get, this also sets ContentType, which defaults to form-urlencoded. Timeout
            // is passed through as given.
            HttpItem item = new HttpItem()
            {
                URL = url,
                Method = "POST",
                Postdata = postData,
                IPEndPoint = InvokeParser(null, null),
                ProxyIp = false,
                ProxyIpModel = MapParser(proxyMode),
                ContentType = contentType,
                Timeout = timeout,
                ResultType = ResultType.String
            };

            return RequestEx.DoCommReq(url, item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HttpResult DoCommReq(string url, HttpItem item)
        {
            // A fresh HttpHelper for each call, so nothing carries over from one request to the
            // next.
            HttpHelper helper = new HttpHelper();
            // This overwrites any URL already on the item, so the url argument always wins and the
            // caller's item is changed.
            item.URL = url;
            return helper.GetHtml(item);
        }
    }
}
