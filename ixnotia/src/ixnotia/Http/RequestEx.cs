using System;
using System.Net;
using System.Runtime.CompilerServices;

namespace ixnotia.Http
{
    public partial class RequestEx
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HttpResult DoFastGetRequest(string setup, string cont, string res = "", int sum_last2 = 10,
            bool overridecfg3 = false)
        {
            HttpItem item = new HttpItem()
            {
                URL = setup,
                Method = "GET",
                ContentType = cont,
                Referer = res,
                Timeout = sum_last2,
                IPEndPoint = RequestEx.InvokeParser(null, null),
                ProxyIp = overridecfg3
            };
            // DoCommReq writes setup into item.URL, so passing it again leaves the URL unchanged.
            return RequestEx.DoCommReq(setup, item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HttpResult DoFastPostRequest(string first, string result, string template, int cfg2 = 10,
            bool isconnection3 = false)
        {
            HttpItem item = new HttpItem()
            {
                URL = first,
                Method = "POST",
                ContentType = template,
                Postdata = result,
                Timeout = cfg2,
                IPEndPoint = InvokeParser(null, null),
                ProxyIp = isconnection3,
                UserAgent_src = "",
                Keep_alive = true
            };
            return RequestEx.DoCommReq(first, item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HttpResult DoFastPostUtf8BuffRequest(string task, string visitor, byte[] third, int pol2X = 10,
            bool getcounter3 = false)
        {
            HttpItem item = new HttpItem()
            {
                URL = task,
                Method = "POST",
                ContentType = visitor,
                PostdataByte = third,
                Timeout = pol2X,
                IPEndPoint = InvokeParser(null, null),
                ProxyIp = getcounter3,
                UserAgent_src = "",
                Keep_alive = true
            };
            return RequestEx.DoCommReq(task, item);
        }

        /// <summary>
        /// A proxy mode number goes through MapParser, and the timeout is passed as given. The
        /// result comes back as a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HttpResult Get(string value, int map = 3, int mean_dic = 10)
        {
            HttpItem fn = new HttpItem()
            {
                URL = value,
                Method = "GET",
                IPEndPoint = InvokeParser(null, null),
                ProxyIp = false,
                ProxyIpModel = MapParser(map),
                Timeout = mean_dic,
                ResultType = ResultType.String
            };
            HttpResult tmr = RequestEx.DoCommReq(value, fn);
            return tmr;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HttpResult Post(string spec, string cont, int poolZ = 3, int indexinit2 = 10,
            string task3 = "application/x-www-form-urlencoded")
        {
            // The tmc_matrixF and tmc_matrix flags override poolZ. The caller's value only applies
            // when neither flag is useable. With both set, 3 is used, with only tmc_matrix 2, and
            // with only tmc_matrixF 1.
            if ((tmc_matrixF.useable) && (tmc_matrix.useable))
            {
                poolZ = 3;
            }
            else if (tmc_matrix.useable)
            {
                poolZ = 2;
            }
            else if (tmc_matrixF.useable)
            {
                poolZ = 1;
            }

            HttpItem diff = new HttpItem()
            {
                URL = spec,
                Method = "POST",
                Postdata = cont,
                IPEndPoint = InvokeParser(null, null),
                ProxyIp = false,
                ProxyIpModel = MapParser(poolZ),
                ContentType = task3,
                Timeout = indexinit2,
                ResultType = ResultType.String
            };

            HttpResult map = RequestEx.DoCommReq(spec, diff);
            return map;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HttpResult DoCommReq(string ident, HttpItem selection)
        {
            HttpHelper res = new HttpHelper();
            HttpItem first = null;
            first = selection;
            first.URL = ident;
            HttpResult second = null;
            second = res.GetHtml(first);

            return second;
        }
    }
}
