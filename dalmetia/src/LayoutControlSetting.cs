/*
 * Static helpers for a DevExpress LayoutControl. One sets whether users may customize the layout
 * and whitens each hosted control. The other disables each hosted control and sets the same
 * customization flags. Only LayoutControlItem entries that hold a control are touched.
 */
using System.Linq;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Customization;
using System.Drawing.Design;
using DevExpress.XtraEditors.ViewInfo;
using System.Drawing;

namespace dalmetia
{
    public class LayoutControlSetting
    {

        #region PublicMethodes

        /// <summary>
        /// 自定义LayoutControl布局
        /// </summary>
        /// <param name="info">LayoutControl</param>
        public static void Setting(LayoutControl info, bool havetoken = false)
        {
            // The default of false turns off both customization and its context menu.
            info.AllowCustomization = havetoken;
            info.AllowCustomizationMenu = havetoken;
            foreach (LayoutControlItem ctl in info.Items.OfType<LayoutControlItem>())
            {
                if (ctl.Control != null)
                    ctl.Control.BackColor = Color.White;

            }
        }

        /// <summary>
        /// 只读状况
        /// </summary>
        /// <param name="param">Layoutcontrol</param>
        public static void SettingReadOnly(LayoutControl param, bool validateconnection = true)
        {

            foreach (LayoutControlItem ctl in param.Items.OfType<LayoutControlItem>())
                if (ctl.Control != null)
                    ctl.Control.Enabled = false;
            // The flags default to true here, so a read-only layout can still be rearranged unless
            // false is passed.
            param.AllowCustomization = validateconnection;
            param.AllowCustomizationMenu = validateconnection;

        }

        #endregion
    }
}
