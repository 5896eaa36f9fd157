using System.Threading.Tasks;

namespace app.CCL
{
    /// <summary>Column layouts of the server's configuration service; this build has no such service, so none is found.</summary>
    public class Configer
    {
        public Task<string> GetProjectFromKeyAsync(string key, string pageId) => Task.FromResult("");
    }
}
