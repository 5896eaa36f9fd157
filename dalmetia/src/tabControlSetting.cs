/*
 * Turns a WinForms TabControl into an owner-drawn one whose headers get gradient fills, teal for
 * the selected tab and grey for the others. ShowTabOption and HidTabOption attach the same drawing
 * handler and differ only in text color: white in the first, fully transparent in the second, so
 * headers keep their fills but show no label. Each handler runs once per header on every DrawItem
 * event and builds its brushes, font and buffer anew.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>
    /// TabControl
    /// </summary>
    public class TabControlSetting
    {
        /// <summary>
        /// 显示tab
        /// </summary>
        /// <param name="spec"></param>
        public static void ShowTabOption(TabControl spec)
        {
            // Starts on the first page and lets pages show their tooltips on hover.
            spec.SelectedIndex = 0;
            spec.ShowToolTips = true;

            // OwnerDrawFixed makes the control raise DrawItem for each header instead of drawing
            // the headers itself, which is what lets the handler below paint them.
            spec.DrawMode = TabDrawMode.OwnerDrawFixed;
            spec.DrawItem += (sender, e) =>
            {
                TabControl o = (TabControl)sender;
                BufferedGraphicsContext currentContext;
                BufferedGraphics myBuffer;
                currentContext = BufferedGraphicsManager.Current;
                // Each header is drawn into an off-screen buffer covering its bounds and
                // then rendered onto the control at once, so the fill and text appear together.
                myBuffer = currentContext.Allocate(o.CreateGraphics(), e.Bounds);

                // Centers the page text both ways within the header bounds.
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;

                // Both gradients run at 90 degrees, top to bottom, across the header's own bounds.
                LinearGradientBrush PageSelect = new LinearGradientBrush(e.Bounds, Color.FromArgb(0, 147, 171), Color.FromArgb(255, 255, 255), 90, true);// 有色选项卡  
                LinearGradientBrush Page = new LinearGradientBrush(e.Bounds, Color.FromArgb(102, 102, 102), Color.FromArgb(51, 51, 51), 90, true); // 没色选项卡  
                myBuffer.Graphics.FillRectangle(Page, e.Bounds); // 设置无色的  

                Font font = new Font("微软雅黑", 11, FontStyle.Bold);

                if (o.SelectedIndex == e.Index) // 如果为选定卡 设置有色的  
                    myBuffer.Graphics.FillRectangle(PageSelect, e.Bounds);
                else
                    myBuffer.Graphics.FillRectangle(Page, e.Bounds);

                // The label is looked up by e.Index, the header being drawn, so each header shows
                // its own page's text.
                myBuffer.Graphics.DrawString(o.TabPages[e.Index].Text, font, new SolidBrush(Color.White), e.Bounds, sf);

                myBuffer.Render(); // 绘制缓冲区的内容到绘图表面
                myBuffer.Dispose();
                currentContext.Dispose();
            };
        }

        /// <summary>
        /// 隐藏tab
        /// </summary>
        /// <param name="info"></param>
        public static void HidTabOption(TabControl info)
        {
                // Unlike ShowTabOption, this leaves the selected index and the tooltip setting as
                // they are.
                info.DrawMode = TabDrawMode.OwnerDrawFixed;
                info.DrawItem += (sender, e) =>
                {
                    TabControl o = (TabControl)sender;
                    BufferedGraphicsContext currentContext;
                    BufferedGraphics myBuffer;
                    currentContext = BufferedGraphicsManager.Current;
                    myBuffer = currentContext.Allocate(o.CreateGraphics(), e.Bounds);

                    StringFormat sf = new StringFormat();
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;

                    LinearGradientBrush PageSelect = new LinearGradientBrush(e.Bounds, Color.FromArgb(0, 147, 171), Color.FromArgb(255, 255, 255), 90, true);// 有色选项卡  
                    LinearGradientBrush Page = new LinearGradientBrush(e.Bounds, Color.FromArgb(102, 102, 102), Color.FromArgb(51, 51, 51), 90, true); // 没色选项卡  
                    myBuffer.Graphics.FillRectangle(Page, e.Bounds); // 设置无色的  

                    Font font = new Font("微软雅黑", 11, FontStyle.Bold);

                    if (o.SelectedIndex == e.Index) // 如果为选定卡 设置有色的  
                        myBuffer.Graphics.FillRectangle(PageSelect, e.Bounds);
                    else
                        myBuffer.Graphics.FillRectangle(Page, e.Bounds);

                    // An alpha of 0 makes the text brush fully transparent, so nothing of the
                    // label is drawn.
                    myBuffer.Graphics.DrawString(o.TabPages[e.Index].Text, font, new SolidBrush(Color.FromArgb(0, 0, 0, 0)), e.Bounds, sf);

                    myBuffer.Render(); // 绘制缓冲区的内容到绘图表面
                    myBuffer.Dispose();
                    currentContext.Dispose();
                };
        }
    }
}
