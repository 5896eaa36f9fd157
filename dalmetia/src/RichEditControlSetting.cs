/*
 * Offers a static Setting hook for a DevExpress RichEditControl; as shown, it leaves the control
 * unchanged and returns true to the caller.
 */
using System.Windows.Forms;
using dalmetia.Config;
using dalmetia.Mappers;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;

namespace dalmetia
{
    public class RichEditControlSetting
    {

        /// <summary>
        /// 设置
        /// </summary>
        /// <param name="asset"></param>
        /// <returns></returns>
        public static bool Setting(RichEditControl asset)
        {

            return true;
        }

    }
}
