/*
 * Produces a fresh random GUID as a string in the default hyphenated form.
 */
using System;

namespace ixnotia.Util
{
    public class GUIDHelper
    {
        public static string GetGUID()
        {
            string strGuid = Guid.NewGuid().ToString();
            return strGuid;
        }
    }
}
