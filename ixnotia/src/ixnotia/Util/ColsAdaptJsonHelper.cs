using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ixnotia.Util
{
    public class ColsAdaptJsonHelper
    {


        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
        public static JObject GetAdapterJson(List<string> cols, string json)
        {
            var ret_jo = new JObject();
            var respObj = JsonHelper.StrToJObject(json);
            foreach (var item in cols)
            {
                // Null or empty json text gives an empty payload, so the result is an empty
                // object.
                if (!respObj.ContainsKey(item)) continue;
                else ret_jo.Add(item, respObj[item]);
            }

            return ret_jo;
        }
    }
}
