/*
 * Wraps the user32 SendMessage call for passing a structure by reference to a window, alongside
 * helpers for sending and reading larger payloads.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

/**
 * 自定义扩展消息
 * */
namespace ixnotia.Util {


    public class CustomMsgPush {
        /// <summary>
        /// The ref SLParam argument is marshalled as a pointer in the message's lParam slot.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(System.IntPtr hWnd, int Msg, int wParam, ref SLParam info);

        public static void SendBigMsg(System.IntPtr hWnd, int targetId, BigParam bigParam = null) {
        }

        public static BigParam GetBigMsg(Message m) {
            return null;
        }
    }
}
