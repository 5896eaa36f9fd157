/*
 * Hook type codes with explicit values that match the Win32 WH_ constants; 8 has no member, so
 * casting 8 yields an unnamed value.
 */
namespace ixnotia.Win32
{
    // https://www.pinvoke.net/default.aspx/Enums/HookType.html
    public enum HookType
    {
        /// <summary>
        /// This is the only negative member, so the enum needs its default signed int base.
        /// </summary>
        WH_MSGFILTER = -1,
        WH_JOURNALRECORD = 0,
        WH_JOURNALPLAYBACK = 1,
        WH_KEYBOARD = 2,
        WH_GETMESSAGE = 3,
        WH_CALLWNDPROC = 4,
        WH_CBT = 5,
        WH_SYSMSGFILTER = 6,
        WH_MOUSE = 7,
        WH_DEBUG = 9,
        WH_SHELL = 10,
        WH_FOREGROUNDIDLE = 11,
        WH_CALLWNDPROCRET = 12,
        WH_KEYBOARD_LL = 13,
        WH_MOUSE_LL = 14
    }
}
