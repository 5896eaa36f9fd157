/*
 * Sets up a tray icon for a form: it shows a startup balloon, offers an exit menu, and restores
 * the form on double-click.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace dalmetia
{
    /// <summary>
    /// Notifyicon 设置
    /// </summary>
    public class NotifyIconSetting
    {
        /// <summary>
        /// 设置 
        /// </summary>
        /// <param name="setup"></param>
        /// <param name="pred"></param>
        /// <param name="rule"></param>
        public static void Setting(NotifyIcon setup, Form pred, string rule)
        {
            // This handler is attached before the try block, so double-click restore still works
            // if the rest of the setup fails.
            setup.MouseDoubleClick += (object sender, MouseEventArgs e) =>
            {
                pred.Visible = true;
                pred.WindowState = FormWindowState.Normal;
            };

            try
            {
                pred.Visible = true;
                setup.Visible = true;
                setup.BalloonTipText = pred.Text + "已经启动!";
                setup.BalloonTipTitle = pred.Text;

                System.EventHandler Close = (object sender, System.EventArgs e) =>
                {
                    System.Windows.Forms.Application.Exit();
                };

                setup.ContextMenu = new System.Windows.Forms.ContextMenu(new MenuItem[] { new MenuItem("退出", new EventHandler(Close)) });
                // AppPath is joined by plain concatenation, so it must end with a separator;
                // without the icon file the form's own icon is used.
                if (File.Exists(DirFileHelper.AppPath + @"Resources\bss\bst.ico") == false)
                    setup.Icon = pred.Icon;
                else
                    setup.Icon = new Icon(DirFileHelper.AppPath + @"Resources\bss\bst.ico");

                setup.ShowBalloonTip(500);
            }
            catch(Exception ex)
            {
                // Failures are only logged, tagged with rule, and do not reach the caller.
                Log.Infofile($"NotifyIcon setting exception ({rule})... " + ex.Message, "NotifyIconSetting");
            }

        }
    }
}
