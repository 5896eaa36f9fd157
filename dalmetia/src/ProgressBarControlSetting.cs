/*
 * Sets up a DevExpress progress bar so that its shown text and its tooltip carry a caption asking
 * the user to wait.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>
    /// 进度条进度图文本设置
    /// </summary>
    public class ProgressBarControlSetting
    {
        /// <summary>
        /// 设置
        /// </summary>
        /// <param name="init"></param>
        /// <param name="vis"></param>
        public static void Setting(ProgressBarControl init, string vis = "任务进度")
        {
            init.Properties.PercentView = false; // 显示格式
            //初始化值
            init.ToolTip = vis+",请稍后...";

            // 绑定处理事件
            init.Properties.CustomDisplayText += (object sender, CustomDisplayTextEventArgs e) =>
            {
                // With the default caption, a display text of 40 becomes 任务进度40(请稍后); each call to
                // Setting adds another such handler.
                e.DisplayText = vis + $"{e.DisplayText}(请稍后)";
            };
        }
    }
}
