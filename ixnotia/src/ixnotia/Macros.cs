/*
 * Shared constants: a placeholder string, the Win32 WM_USER base (0x0400, or 1024), three message
 * numbers above that base, and a string key equal to its own name.
 */
using System.Runtime.CompilerServices;
using ixnotia.Mappers;

namespace ixnotia
{
    public class Macros
    {
        public const string PLACE_HOLD = "$$$$$";

        public const int WM_USER = 0x0400;

        public const int MSGROOM_MIN = 0x0464;

        public const int WM_RUN_LOG = 0x0469;

        public const int WM_LOG_MSG = 0x046A;

        public const string user_data = "user_data";
    }
}
