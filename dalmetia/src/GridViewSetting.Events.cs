/*
 * Extension methods that attach drawing and keyboard handlers to a DevExpress GridView. They add
 * row numbers in the indicator column with an optional centered hint, draw a picture and message
 * when the grid has no rows, draw custom footer cell text, and copy the focused cell with Ctrl+C.
 * Each method only subscribes a lambda, so calling one twice on the same view adds a second
 * handler that runs with the first. The handlers capture the view and the option arguments at the
 * time of the call, so call them once while the form is set up.
 */
using System.Drawing;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;

namespace dalmetia
{
    public static class GridViewSetting_Events
    {

        #region Events
        /// <summary>
        /// 列表自动编号
        /// 需要使用时添加至需要调用的业务模块的formInit方法里即可，目前用于报表查询等
        /// </summary>
        /// <param name="gridView"></param>
        /// <param name="indicatorWidth">自动编号列宽</param>
        /// <param name="tipText">grid提示列表显示状态</param>
        public static void BindEvent_CustomDrawRowIndicator(this GridView gridView, int indicatorWidth = 50, string tipText = null)
        {
            // The width is set before subscribing so the numbers have room; the default is 50
            // pixels.
            gridView.IndicatorWidth = indicatorWidth;
            gridView.CustomDrawRowIndicator += (s, e) =>
            {
                // Only indicator cells of data rows are numbered; negative handles fall through
                // untouched to the grid's default drawing.
                if (e.Info.IsRowIndicator && e.RowHandle >= 0)
                {
                    // Row handles are zero-based, so handle 0 shows "1".
                    e.Info.DisplayText = (e.RowHandle + 1).ToString();
                    if (!string.IsNullOrWhiteSpace(tipText))
                    {
                        // The numbered cell is painted first and the hint is drawn on top of it;
                        // Handled then keeps the grid from repainting the cell over the hint.
                        e.Painter.DrawObject(e.Info);
                        var FontSize = MyControlHelper.MeasureText(tipText, gridView.Appearance.Row.Font);
                        // The hint is centered in the cell: x = Bounds.X + Bounds.Width/2 -
                        // textWidth/2, so a cell at X 0 and 50 wide with text 30 wide starts at x
                        // 10.
                        e.Graphics.DrawString(tipText, gridView.Appearance.Row.Font, e.Cache.GetSolidBrush(System.Drawing.Color.DarkGray), new System.Drawing.Point(e.Bounds.Width / 2 - (int)FontSize.Width / 2 + e.Bounds.X, e.Bounds.Height / 2 - (int)FontSize.Height / 2 + e.Bounds.Y));
                        e.Handled = true;
                    }
                    else
                        //重画下列表试图区域
                        e.Painter.DrawObject(e.Info);
                }
            };
        }
        /// <summary>
        /// 控制gridview空数据的显示（单一gridview空数据内容显示为支持，若需要修改显示内容,使用自定义的BindEvent_CustomDrawEmptyForeground方法）
        /// </summary>
        /// <param name="gridView">gridview对象</param>
        /// <param name="emptyText">空数据内容</param>
        public static void BindEvent_CustomDrawEmptyForeground(this GridView gridView, string emptyText = "没有数据!")
        {
            gridView.CustomDrawEmptyForeground += (sender, e) =>
            {
                // Only an empty grid gets the picture and message; with rows the handler does
                // nothing.
                if (gridView.RowCount != 0) return;
                Rectangle imagerect = new Rectangle();
                // The 128×128 image sits 300 px from the left edge, and its top is Top + (Height -
                // 100)/2, so a 400 px tall area puts it at Top + 150.
                imagerect.X = e.Bounds.Left + 300;
                imagerect.Y = e.Bounds.Top + (e.Bounds.Height - 100) / 2;
                imagerect.Width = 128;
                imagerect.Height = 128;
                e.Cache.DrawImage(Properties.Resources.Face_sad, imagerect);
                // The text starts 450 px from the left, which is 22 px past the image's right edge
                // at 428, and 40 px below the image's top. It stretches to the right edge of the
                // area.
                int indent = e.Bounds.Left + 450;
                var textRect = new Rectangle(indent, imagerect.Location.Y + 40, e.Bounds.Right - indent, e.Bounds.Height);
                e.Cache.DrawString(emptyText, new Font("黑体", 28), new SolidBrush(System.Drawing.Color.Black), textRect);

            };
        }
        /// <summary>
        /// 附加gridview控件footercell的自定义显示列,需要使用时添加在formInit中
        /// </summary>
        /// <param name="gridView"></param>
        /// <param name="alignType">附加列columncaption自定义宽度类型 默认附加列的宽度和附加列的宽度一致</param>
        /// <param name="showCaption">附加列columncaption是否显示明细类外标题内容 默认:显示</param>
        public static void BindEvent_CustomDrawFooterCell(this GridView gridView, EFooterAlignType alignType = EFooterAlignType.eFooterAignSameColumn, bool showCaption = true)
        {
            gridView.CustomDrawFooterCell += (sender, e) =>
              {
                  var view = sender as GridView;
                  // Custom footer text is drawn only while a row is focused; otherwise the grid
                  // draws its default footer.
                  if (view != null && view.FocusedRowHandle >= 0)
                  {
                      // A column with this caption keeps its default footer drawing.
                      if (e.Column.Caption != "订 单 号")
                      {
                          // The eFooterAignSameColumn case limits the text box to the cell's own
                          // width. The other case runs it from the cell's left to the view's right
                          // edge, so a view 800 wide and a cell at X 200 gives 600.
                          int col_Right_end = alignType == EFooterAlignType.eFooterAignSameColumn ? e.Bounds.Width : view.ViewRect.Width - e.Bounds.X;
                          // With showCaption the text reads "Caption：SummaryText"; without it,
                          // only the summary value is shown.
                          string footerText = showCaption ? e.Column.Caption + "：" + e.Column.SummaryText : e.Column.SummaryText;
                          e.Graphics.DrawString(footerText, e.Cache.GetFont(new Font(FontFamily.GenericSansSerif, 12), FontStyle.Bold), e.Cache.GetSolidBrush(System.Drawing.Color.DarkGray), new Rectangle(e.Bounds.X, e.Bounds.Y, col_Right_end, e.Bounds.Height));
                          // Handled suppresses the default footer cell drawing, so only this text
                          // appears.
                          e.Handled = true;
                      }

                  }
              };
        }
        /// <summary>
        /// ctrl+c复制对应列的具体数据
        /// </summary>
        /// <param name="gridView"></param>
        public static void BindEvent_CopyCellContent(this GridView gridView)
        {
            gridView.KeyDown += delegate (object sender, KeyEventArgs e)
            {
                // KeyData must equal exactly Control|C, so Ctrl+Shift+C or Ctrl+Alt+C does not
                // copy.
                if (e.Control && e.KeyData == (Keys.Control | Keys.C))
                {
                    object rowValue = gridView.GetFocusedRowCellValue(gridView.FocusedColumn);
                    // A null or empty value leaves the key unhandled and the clipboard unchanged.
                    if (rowValue != null && !string.IsNullOrEmpty(rowValue.ToString()))
                    {
                        e.Handled = true;
                        Clipboard.SetText(rowValue.ToString());
                    }
                }
            };
        }
        #endregion
    }
}
