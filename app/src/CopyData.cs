using System;
using System.Runtime.InteropServices;

namespace app
{
    // WM_COPYDATA payload as FrmMain.WndProc reads it.
    [StructLayout(LayoutKind.Sequential)]
    public struct COPYDATASTRUCT
    {
        public IntPtr dwData;
        public int cbData;
        public IntPtr lpData;
    }

    // Command ids a plug-in sends in the first field of its WM_COPYDATA text.
    public enum lorvoviaToolWnd : short
    {
        tw_传给插件数据 = 1,
    }
}
