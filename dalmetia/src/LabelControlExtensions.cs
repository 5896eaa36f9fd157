/*
 * Status helpers for DevExpress LabelControl. Three of them write a message in green, red or blue
 * and pop a rounded hint next to the label, titled for success, failure or information. One resets
 * text and colour, and one keeps the text vertically centred by recomputing the top margin.
 * Showing the hint sits inside an empty catch, so a failure there does not undo the text and
 * colour already set.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    public static class LabelControlExtensions
    {
        /// <summary>
        /// 显示成功的内容
        /// </summary>
        /// <param name="label"></param>
        /// <param name="text"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteSuccInfo(this LabelControl label, string text)
        {
            label.Text = text;
            label.ForeColor = System.Drawing.Color.DarkGreen;
            try
            {
                // A new ToolTipController is created on every call and not kept, so each message
                // shows its hint through a controller of its own.
                ToolTipController controller_ = new ToolTipController();

                ToolTipControllerShowEventArgs args = new ToolTipControllerShowEventArgs();
                args.ToolTipType = ToolTipType.Default;
                args.Title = "成功";
                args.ToolTip = text;
                args.Rounded = true;
                args.RoundRadius = 6;
                controller_.ShowHint(args, label);
            }
            catch { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AwakeSystem(int info_ID)
            => null;


        /// <summary>
        /// 显示失败的内容
        /// </summary>
        /// <param name="label"></param>
        /// <param name="text"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteFailedInfo(this LabelControl label, string text)
        {
            label.Text = text;
            label.ForeColor = System.Drawing.Color.DarkRed;
            try
            {
                ToolTipController controller_ = new ToolTipController();

                ToolTipControllerShowEventArgs args = new ToolTipControllerShowEventArgs();
                args.ToolTipType = ToolTipType.Default;
                args.Title = "失败";
                args.ToolTip = text;
                args.Rounded = true;
                args.RoundRadius = 6;

                controller_.ShowHint(args, label);
            }
            catch { }
        }

        /// <summary>
        /// 显示提示信息
        /// </summary>
        /// <param name="label"></param>
        /// <param name="text"></param>
        /// <param name="hint"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteTipInfo(this LabelControl label, string text, string hint)
        {
            // The label shows text while the hint shows hint, so the two texts can differ.
            label.Text = text;
            label.ForeColor = System.Drawing.Color.Blue;

            try
            {
                ToolTipController controller_ = new ToolTipController();

                ToolTipControllerShowEventArgs args = new ToolTipControllerShowEventArgs();
                args.ToolTipType = ToolTipType.Default;
                args.Title = "信息";
                args.ToolTip = hint;
                args.Rounded = true;
                args.RoundRadius = 6;
                controller_.ShowHint(args, label);
            }
            catch { }

        }

        /// <summary>
        /// 清除内容
        /// </summary>
        /// <param name="label"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearInfo(this LabelControl label)
        {
            // Only the text and colour are reset; a hint that is already showing is not touched
            // here.
            label.Text = "";
            label.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// 文本垂直居中
        /// </summary>
        /// <param name="label"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetCenterVerticalStyle(this LabelControl label)
        {
            // Measures the text wrapped at the label's width and sets the top margin to half of
            // the unused height. Example: a label 40 high with text measuring 16 gets a top margin
            // of 12.
            void AdjustMargin(object sender, EventArgs e)
            {
                var remarkLabel_ = sender as LabelControl;
                var allHeight = remarkLabel_.Height;
                System.Drawing.SizeF containerSize;
                using (var graphics_ = remarkLabel_.CreateGraphics())
                    containerSize = graphics_.MeasureString(remarkLabel_.Text, remarkLabel_.Font, remarkLabel_.Width);
                // When the text fills or overflows the label, the previous margin is left in place
                // rather than reset to 0.
                if (containerSize.Height >= allHeight)
                    return;

                var measureMargin = (allHeight - containerSize.Height) / 2;
                remarkLabel_.Margin = new System.Windows.Forms.Padding(0, (int)(measureMargin > 0 ? measureMargin : 0), 0, 0);
            }

            // Runs once now for the current text, then again on every TextChanged. A change of
            // size alone does not recompute the margin.
            AdjustMargin(label, new EventArgs());
            label.TextChanged -= AdjustMargin;
            label.TextChanged += AdjustMargin;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AssetSystem()
            => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ViewSystem()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallSystem()
        {
        }
    }
}
