/*
 * Declares the user32 SwitchToThisWindow import, which brings the window with the given handle to
 * the foreground, beside a helper for returning to an existing window.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes; 
using System.Windows.Forms;

namespace ixnotia.Util {
    public class ProcessHelper {


        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern bool SwitchToThisWindow(System.IntPtr hWnd, bool fAltTab);

        public static void SwitchToOldWindow() {

        }


    }
}
