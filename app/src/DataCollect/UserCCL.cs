using bstwcf;
using DataCollect.Models;
using Newtonsoft.Json;

namespace DataCollect.CCL
{
    // Client side of the licence login: hands the licence to the service and returns its answer.
    public class UserCCL
    {
        public bool ClientPort(MessageCenter center, LicenseModel license)
        {
            return center.Request("ClientPort", JsonConvert.SerializeObject(new { license.key, license.token, license.mac, license.hardDisk }));
        }
    }

    public class LotterCCL
    {
    }
}
