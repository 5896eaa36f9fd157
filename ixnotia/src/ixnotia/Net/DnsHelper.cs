/*
 * Resolves a host name through DNS and returns the first address as text.
 */
using System.Linq;
using System.Net;

namespace ixnotia.Net
{
    /// <summary>
    /// 网络工具类
    /// </summary>
    public class DnsHelper
    {
        #region 获取域名的Dns

        public static string GetDomainIp(string domain)
        {
            IPAddress[] res = Dns.GetHostAddresses(domain);
            // First throws when the lookup returns no address.
            return res.Select(p => p.ToString()).First();
        }
        #endregion
    }
}
