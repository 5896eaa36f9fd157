/*
 * Mutable struct of two strings and a flag, which default to null, null and false.
 */
using System;

namespace ixnotia.Util
{
    public struct StatusMsg
    {
        public String LogMsg;
        public String LogColor;
        public bool toRunLog;
    }
}
