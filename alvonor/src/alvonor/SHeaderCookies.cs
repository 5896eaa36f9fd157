/*
 * Serializable holder for per-session header values: a name, an operator id, an OS name, a
 * remote-help flag, a connection string and a token. ClearCookies resets part of this state for
 * reuse.
 */
using System;

namespace alvonor
{
    /// <summary>
    /// cookie定义同header
    /// </summary>
    [Serializable]
    public class SHeaderCookies
    {
        static SHeaderCookies()
        {
            InitProperty();
            ChangeProperty();
            CallProperty();
        }

        public string sSuperName { get; set; }
        public int nCzyId { get; set; }
        public string sOS { get; set; }
        public bool bRemoteHelp { get; set; }
        public string ConnectStr { get; set; }
        public string sToken { get; set; }
        private string request;
        private int pool;

        private string _Identifier;

        private bool _Record;

        private string _Test;

        private string _Rule;

        /// <summary>
        /// Only the name, id, OS and remote-help flag are reset; ConnectStr and sToken keep their
        /// values. Strings are set to "" rather than null.
        /// </summary>
        public void ClearCookies()
        {
            sSuperName = "";
            nCzyId = 0;
            sOS = "";
            bRemoteHelp = false;
        }

        internal static SHeaderCookies ManageFilter;
        internal static bool RevertFilter()
        {
            return true;
        }

        internal static SHeaderCookies CreateProperty()
        {
            return null;
        }

        internal static object WriteProperty(int index)
        {
            return null;
        }

        internal static void ChangeProperty()
        {
        }

        internal static void UpdateProperty()
        {
        }

        internal static void InitProperty()
        {
        }

        internal static void CallProperty()
        {
        }
    }
}
