using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace DataCollect.CCL
{
    // Stand-ins for the maker's login and configuration service, which this build does not have:
    // nobody is logged in and no saved column layout is found.
    public class XLoginCL
    {
        static readonly XLoginCL _instance = new XLoginCL();
        public static XLoginCL GetInstance() => _instance;
        public string ClientVersion => app.LogVersion.VERLABEL;
        public JObject CurrentLoginAppJObject => null;
    }

    public class XLogin33CL
    {
        static readonly XLogin33CL _instance = new XLogin33CL();
        public static XLogin33CL GetInstance() => _instance;
        public Task<string> GetFieldPropertyConf(string pageId, int kind) => Task.FromResult("");
    }

    public class XClientWS
    {
        static readonly XClientWS _instance = new XClientWS();
        public static XClientWS GetInstance() => _instance;
        public XClientNet m_clientnet = new XClientNet();
    }

    public class XClientNet
    {
        public XConfigWS m_xconfig = new XConfigWS();
    }

    public class XConfigWS
    {
        public Task<JArray> GetGridConf(string key, int kind) => Task.FromResult<JArray>(null);
        public Task SaveFieldPropertyConfAsync(string pageId, int kind, JArray content) => Task.FromResult(false);
    }

    public static class XBillManagerUtil
    {
        public static string GetAppPath() => app.AppDirectoryDefinition.APP_WIN_PATH;
    }

    public static class FileUtil
    {
        public static string ReadFile(string path) => ixnotia.Util.FileSystemEx.ReadFile(path);
    }

    public static class GridConfExtensions
    {
        // Keeps one entry per "name": the last one, so entries merged on top win.
        public static JArray DistinctAuthority(this JArray arr) =>
            new JArray(arr.Where((t, i) => t["name"] == null || !arr.Skip(i + 1).Any(o => o["name"] != null && o["name"] + "" == t["name"] + "")));
    }
}
