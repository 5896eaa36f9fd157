/*
 * Exposes a sound-player type whose members all do nothing or return fixed values. Its static
 * constructor calls UtilsConfigStrategy.PublishProperty once and then DestroyClass, which has an
 * empty body.
 */
using System.Runtime.CompilerServices;
using System.Media;
using System.Timers;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet.Commands;
using DevExpress.Spreadsheet;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.UserSkins;
using DevExpress.XtraBars;
using DevExpress.Utils.Serializing;

using app.Rules;
using ExcelCmpApp.Strategies;

namespace app
{
    public class SoundPlayerEx
    {
        internal static SoundPlayerEx SelectClass;
        /// <summary>
        /// Has an empty body, so calling it neither plays nor schedules any sound.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DingDong()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SoundPlayerEx()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static SoundPlayerEx()
        {
            UtilsConfigStrategy.PublishProperty();
            DestroyClass();
        }
        /// <summary>
        /// Always returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool InvokeClass() { return true; }
        /// <summary>
        /// Always returns null, so callers must not dereference its result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static SoundPlayerEx AddClass() { return null; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CollectClass() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AssetClass() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DestroyClass() { }
    }
}
