/*
 * Rebuilds the bands of a BandedGridView so that its visible columns are regrouped under new bands
 * named after the band each column belonged to before. CreateBands first records each column's old
 * band caption, then clears the column filter, the bands and the grouping. It puts the field names
 * listed by the caller first, in list order, and the remaining columns after them by
 * AbsoluteIndex. It then walks this sequence, gathering runs of consecutive columns that share a
 * caption, and each run goes to CreateBands_OneCaption, which creates one band for it. The static
 * constructor runs four configuration calls, in a fixed order, before the class is first used.
 */
using ixnotia;
using dalmetia.Expressions;
using dalmetia.Mappers;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using System.Collections.Generic;
using System.Linq;
 

namespace dalmetia
{
    /// <summary>
    /// 動態為 BandedGridView 建立 Bands
    /// cs.212.20060.2017.08.14
    /// </summary>
    public static class BandedGridViewExtensions_CreateBands
    {
        /// <summary>
        /// The runtime runs this once, before the first call to either extension method, and
        /// RestartConfiguration comes before MapConfiguration.
        /// </summary>
        static BandedGridViewExtensions_CreateBands()
        {
            RecordRequestMapper.RestartConfiguration();
            WriteManager();
            RecordRequestMapper.MapConfiguration();
            StubRequestExpression.CallOrder();
        }

        /// <summary>
        /// Every visible column must be a BandedGridColumn, because CreateBands_OneCaption casts to
        /// that type. Grouping only merges neighbouring columns, so one caption can produce several
        /// bands. For example, with an empty order list, columns A(X), B(X), C(Y), D(X) in index
        /// order give the bands X[A,B], Y[C] and X[D]. If no column is visible, the method returns
        /// once the bands are cleared and creates no new band.
        /// </summary>
        public static void CreateBands(this BandedGridView g_BandView, List<string> emp_OrdColumns)
        {
            //快取所有 GridColumn
            List<GridColumn> ls_Columns = g_BandView.Columns.Where(o => o.Visible).ToList();

            //快取原始 Caption (清除 Bands 前)
            Dictionary<GridColumn, string> em_ColumnCaptions = ls_Columns.ToDictionary(o => o, o => o.OwnerBand == null ? string.Empty : o.OwnerBand.Caption);

            //清除流程
            g_BandView.ClearColumnsFilter();
            g_BandView.Bands.Clear();
            // The filter, bands and grouping are all cleared before any band is rebuilt, so that
            // no old band survives alongside the new ones.
            g_BandView.ClearGrouping();

            //依設定檔排列
            var ls_OtherColumns_Order = ls_Columns.Where(o => emp_OrdColumns.Contains(o.FieldName))
                .OrderBy(o => emp_OrdColumns.IndexOf(o.FieldName)).ToList();


            //其他欄位
            var ls_OtherColumns_NoOrder = ls_Columns.Where(o => !emp_OrdColumns.Contains(o.FieldName))
                .OrderBy(o => o.AbsoluteIndex).ToList();

            //合併排序欄位與其餘欄位
            var ls_AllColumns = ls_OtherColumns_Order.Union(ls_OtherColumns_NoOrder).ToList();

            //無可用欄位
            if (ls_AllColumns.Count == 0)
                return;

            //快取排序結果 {Caption , GridColumn List }
            Dictionary<string, List<GridColumn>> em_CaptionGrids = new Dictionary<string, List<GridColumn>>();


            //本次處理的 Caption
            string s_AttributeClient = em_ColumnCaptions[ls_AllColumns.First()];

            //Bind 要顯示的欄位
            foreach (GridColumn o_Column in ls_AllColumns)
            {
                //略過不可用欄位
                if (!o_Column.Visible)
                    continue;

                //如果相同於原始Caption
                if (s_AttributeClient == em_ColumnCaptions[o_Column])
                {
                    //快取 此 Caption 所屬於 ShownOrder 的 List , 最後再行產生
                    if (em_CaptionGrids.ContainsKey(s_AttributeClient))
                    {
                        // The dictionary is cleared on every caption change, so it holds at most
                        // one key here, and this branch extends the current run.
                        em_CaptionGrids[s_AttributeClient].Add(o_Column);
                    }
                    else
                    {
                        // This path runs only for the first column, while the dictionary is still
                        // empty.
                        em_CaptionGrids.Add(s_AttributeClient, new List<GridColumn>() { o_Column });
                    }
                }
                else
                {
                    //開始處理新的 Caption
                    g_BandView.CreateBands_OneCaption(em_CaptionGrids); //步驟 1.產生band 

                    // The finished run has just been turned into a band, so it is removed here, or
                    // the next call would create that band again.
                    em_CaptionGrids.Clear();    //步驟 2.清除暫存

                    // The column whose caption differs starts the new run by itself.
                    em_CaptionGrids.Add(em_ColumnCaptions[o_Column], new List<GridColumn>() { o_Column });
                    

                    // The tracked caption moves to the new run, and later columns are compared
                    // against it.
                    s_AttributeClient = em_ColumnCaptions[o_Column];//步驟 3.換新的 Caption         
                }
            }
             
            //最後一個 Band . 因結束沒有相異 Caption 的 GridColumn 使得最後一個 band 無法產生 . 故在此處理
            g_BandView.CreateBands_OneCaption(em_CaptionGrids);
        }


        /// <summary>
        /// This creates one band for each key, in the dictionary's enumeration order, and adds that
        /// key's columns to the band in list order. Because the caller keeps a single key at a
        /// time, each call normally adds exactly one band.
        /// </summary>
        private static void CreateBands_OneCaption(this BandedGridView g_BandView, Dictionary<string, List<GridColumn>> emp_OrdCaptonGrids)
        {
            foreach (string s_Caption in emp_OrdCaptonGrids.Keys)
            { //新增 Band
                // When IsNotEmpty is false for the old caption (for example, a column that had no
                // owner band and so was cached as string.Empty), the band is titled "未知".
                GridBand bdd_CaptionBand = new GridBand()
                {
                    Caption = s_Caption.IsNotEmpty() ? s_Caption : "未知",
                    Visible = true,
                };

                // The band is added to the view first, and its columns are attached after that.
                g_BandView.Bands.Add(bdd_CaptionBand);

                //所屬欄位皆加入此 Band
                foreach (GridColumn o_Column in emp_OrdCaptonGrids[s_Caption])
                {
                    // The cast throws InvalidCastException if the view holds a plain GridColumn
                    // that is not a BandedGridColumn.
                    bdd_CaptionBand.Columns.Add((BandedGridColumn)o_Column);
                }
            }
        }


        /// <summary>
        /// This is called from the static constructor, between RestartConfiguration and
        /// MapConfiguration.
        /// </summary>
        internal static void WriteManager() { } 

        internal static bool LoginManager() { return true; } 
    }
}
