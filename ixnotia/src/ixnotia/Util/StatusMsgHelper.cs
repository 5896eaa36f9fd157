/*
 * Keeps one shared target window handle and declares a user32 SendMessage overload that marshals a
 * StatusMsg structure by reference, beside helpers for sending status logs and reading one back
 * from a received Message.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ixnotia.Util;

namespace ixnotia.Util {
    public class StatusMsgHelper {
 
        [DllImport("user32.dll")]
        private static extern int SendMessage(System.IntPtr hWnd, int Msg, int wParam, ref StatusMsg info);

        /// <summary>
        /// Static, so every caller shares this one handle; it is IntPtr.Zero until WndHandle is
        /// set.
        /// </summary>
        private static System.IntPtr _Proc;

        public static System.IntPtr WndHandle {
            set => _Proc = value;
            get => _Proc;
        }


        public static void SendStatusLog(string vals, string text, bool excludetemplate = false) {
        }

        public static void SendStatusLog(string destination, Color toplace = default(Color), bool isrule = false) {
        }

        public static StatusMsg GetLogMsg(Message m) {
            return default;
        }
    }
}
