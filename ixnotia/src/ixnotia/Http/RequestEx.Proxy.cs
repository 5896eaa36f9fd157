using System.Net;

namespace ixnotia.Http
{
    public partial class RequestEx
    {
        /// <summary>Proxy pool flag read by Post.</summary>
        internal class ProxyPool { internal bool useable; }

        internal static ProxyPool tmc_matrix = new ProxyPool(), tmc_matrixF = new ProxyPool();

        /// <summary>Local end point to bind; null lets the system choose.</summary>
        internal static IPEndPoint InvokeParser(object first, object second) => null;

        /// <summary>Proxy mode number as passed by Get/Post.</summary>
        internal static int MapParser(int mode) => mode;
    }
}
