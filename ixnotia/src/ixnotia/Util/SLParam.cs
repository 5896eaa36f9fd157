/*
 * Mutable value type pairing an int MsgId with a string JsnStr; by default JsnStr is null.
 */
using System;

namespace ixnotia.Util
{
    public struct SLParam
    {
        public int MsgId;
        public String JsnStr;
    }
}
