using System;
using System.Threading.Tasks;
using System.Configuration;
using ixnotia.Http;
using Newtonsoft.Json;

namespace ixnotia
{
    public static class BSTServices
    {
    }

    public static class JBootCS
    {
    }

    /// <summary>Calls the customer web API at the "CustomerAgentUrl" app setting (default: this machine).</summary>
    public class CustomerAgent
    {
        public static CustomerAgent Instance { get; } = new CustomerAgent();

        public string BaseUrl { get; set; } = ConfigurationManager.AppSettings["CustomerAgentUrl"] ?? "http://127.0.0.1:88/";

        public Task<T> GetWebApi<T>(string api, object args) => Task.Run(() =>
            JsonConvert.DeserializeObject<T>(RequestEx.Post(BaseUrl.TrimEnd('/') + "/" + api, JsonConvert.SerializeObject(args), 3, 10, "application/json").Html));
    }
}

namespace ixnotia.Gw { }
namespace ixnotia.Define { }

namespace ixnotia.Win32
{
    public static class NativeMethods
    {
        public enum ShowCommands
        {
            SW_HIDE = 0, SW_SHOWNORMAL = 1, SW_SHOWMINIMIZED = 2, SW_SHOWMAXIMIZED = 3, SW_SHOWNOACTIVATE = 4, SW_SHOW = 5,
            SW_MINIMIZE = 6, SW_SHOWMINNOACTIVE = 7, SW_SHOWNA = 8, SW_RESTORE = 9, SW_SHOWDEFAULT = 10, SW_FORCEMINIMIZE = 11
        }
    }
}
