/*
 * Returns a constant request id of zero; no state or counter is kept.
 */
using System.Runtime.CompilerServices;

namespace ixnotia.Util
{
    public class ReqIdHelper
    {
        public static int GetReqId(){
            return 0;
        }

    }
}
