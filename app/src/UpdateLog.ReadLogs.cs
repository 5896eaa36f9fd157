using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace app
{
    public partial class UpdateLog
    {
        // The release notes: a JSON list of {version, publishDate, items}.
        private static List<SVerLog> ReadLogs(string path)
        {
            return JsonConvert.DeserializeObject<List<SVerLog>>(File.ReadAllText(path));
        }
    }
}
