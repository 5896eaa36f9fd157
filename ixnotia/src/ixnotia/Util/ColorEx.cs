/*
 * Named colour strings paired with static Color fields, plus lookups by integer and by name.
 * ColorEx has no field initializers and no static constructor, so every Color field holds
 * default(Color), which equals Color.Empty, until other code assigns it. Both lookup methods
 * return that same empty value for any input.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Web;

namespace ixnotia.Util
{
    public class ColorEx
    {
        /// <summary>
        /// These are compile-time constants, so callers in other assemblies get the value copied in
        /// and must be rebuilt if it changes.
        /// </summary>
        public const string RedStr = "RED";
        public const string BlueStr = "BLUE";
        public const string GreenStr = "GREEN";
        public const string BlackStr = "BLACK";
        public const string WhiteStr = "WHITE";
        public const string YellowStr = "YELLOW";
        public const string BrownStr = "BROWN";
        public const string CyanStr = "CYAN";
        /// <summary>
        /// These are public, writable static fields, so one assignment anywhere changes the colour
        /// for every reader.
        /// </summary>
        public static Color Red;
        public static Color Blue;
        public static Color Green;
        public static Color Black;
        public static Color White;
        public static Color Yellow;
        public static Color Brown;
        public static Color Cyan;

        /// <summary>
        /// The semantic colours are also never initialized and start as Color.Empty.
        /// </summary>
        public static Color Primary;
        public static Color Success;
        public static Color Info;
        public static Color Warning;
        public static Color Danger;
        public const string GrayStr = "GRAY";
        public static Color Gray;

        public static Color GetColorFromInt(int idx_asset)
        {
            return default;
        }
        /// <summary>
        /// GetColorFromName("RED") returns Color.Empty, not the Red field.
        /// </summary>
        public static Color GetColorFromName(string info)
        {
            return default;
        }

        internal static bool ResetClient()
        {
            return true;
        }
        internal static ColorEx ComputeClient()
        {
            return default;
        }
        /// <summary>
        /// config_offset is ignored and the result is null.
        /// </summary>
        internal static object CancelClient(int config_offset)
        {
            return default;
        }
        internal static void InstantiateClient()
        {
        }
        internal static void FlushClient()
        {
        }
        internal static void DisableClient()
        {
        }
        internal static void RegisterClient()
        {
        }
        internal static ColorEx DeleteClient;
        internal static Color ReadClient(object b)
        {
            return default;
        }
    }
}
