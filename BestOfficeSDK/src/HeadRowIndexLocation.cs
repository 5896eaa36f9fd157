/*
 * Finds which row of a worksheet holds the table's column headings. FindHeadIndex reads the
 * sheet's range bounds and builds one RowFeatureModel per row near the top through
 * GetFeatureModel. It adds points for each trait that holds across the whole row and logs every
 * row's score. It then tries four rules in turn: the top-scoring row if it is the top row, the
 * best non-top row, the row with the largest average font, and finally the first row. A later rule
 * runs only while the result is still -1, which is also what is returned when no rule matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ixnotia.Util;

using DevExpress.Spreadsheet;

namespace BestOfficeSDK
{
    /// <summary>
    /// 定位表格头所在的行
    /// </summary>
    public class HeadRowIndexLocation
    {
        public static int FindHeadIndex(Worksheet curSheet)
        {
            // 左上角一列数据
            XRangeBounds bounds = curSheet.GetRangeBounds();

            // 判断前10行数据
            int QueryCount = 10;
            int WantChckRowCount = Math.Min(bounds.nRowCount, QueryCount);

            List<RowFeatureModel> lstFeature = new List<RowFeatureModel>();
            // The upper bound is inclusive, so one row more than WantChckRowCount is read: with
            // nStartRowIndex 0 and 25 rows in the range, rows 0 to 10 give 11 features.
            for (int nRowIndex = bounds.nStartRowIndex; nRowIndex <= WantChckRowCount + bounds.nStartRowIndex; nRowIndex++)
            {
                lstFeature.Add(GetFeatureModel(curSheet, nRowIndex, bounds));
            }

            foreach (RowFeatureModel MyFeature in lstFeature)
            {
                List<string> lstDebug = new List<string>();
                // Each trait adds 10 on top of the 10 per common title word already added in
                // GetFeatureModel, so a row with all six traits and two title words scores 80.
                if (MyFeature.bIsTopLine.IsTrue()) { lstDebug.Add("bIsTopLine"); MyFeature.nScore += 10; }
                if (MyFeature.bAllHasContent.IsTrue()) { lstDebug.Add("bAllHasContent"); MyFeature.nScore += 10; }
                if (MyFeature.bAllHasBold.IsTrue()) { lstDebug.Add("bAllHasBold"); MyFeature.nScore += 10; }
                if (MyFeature.bAllHasBackColor.IsTrue()) { lstDebug.Add("bAllHasBackColor"); MyFeature.nScore += 10; }
                if (MyFeature.bAllHasForeColor.IsTrue()) { lstDebug.Add("bAllHasForeColor"); MyFeature.nScore += 10; }
                if (MyFeature.bAllTextType.IsTrue()) { lstDebug.Add("bAllTextType"); MyFeature.nScore += 10; }
                MyFeature.sDebug = lstDebug.Dumps();
            }

            DebugInfo.WriteGreen("======================================================");
            for (int nIndex = 0; nIndex < lstFeature.Count; nIndex++)
            {
                var MyFeature = lstFeature[nIndex];
                // The log adds 1 to nRowIndex to show it as a natural row number.
                DebugInfo.WriteYellow($"行号（自然号）:{MyFeature.nRowIndex + 1}, 得分: {MyFeature.nScore}, 标记: {MyFeature.sDebug}, 字体大小:{MyFeature.dAvgFontSize}");
            }

            // -1 means no heading row has been chosen yet, and it is also the value returned if
            // every rule fails.
            int nTabHeadRowIndex = -1;

            // 优先考虑顶行标题
            RowFeatureModel bestFeature = lstFeature.OrderByDescending(o => o.nScore).First();
            // The top-scoring row is taken only if it is the top row, has no empty cell and holds
            // no non-text value. OrderByDescending keeps list order on ties, so the earliest row
            // wins.
            if (bestFeature.bIsTopLine.IsTrue() && bestFeature.nNoContentCellCount == 0 && bestFeature.nNotTextCellTypeCount == 0)
            {
                nTabHeadRowIndex = bestFeature.nRowIndex;
            }

            // Step 1. 根据 总分 排序后，找出第一个非顶栏，且满足条件 [行内必须都有文本] 的行。
            if (nTabHeadRowIndex == -1)
            {
                // ThenBy on row index sends ties in score to the upper row.
                var bestNonTopFeature = lstFeature.Where(o => o.bIsTopLine.IsFalse()).OrderByDescending(o => o.nScore).ThenBy(o => o.nRowIndex).First();
                if (bestNonTopFeature.nNoContentCellCount == 0 && bestNonTopFeature.nNotTextCellTypeCount == 0)
                {
                    nTabHeadRowIndex = bestNonTopFeature.nRowIndex;
                }
            }

            // Step 2. 根据 字体大小 排序后，找出第一个非顶栏，且满足条件 [行内必须都有文本] 的行。
            if (nTabHeadRowIndex == -1)
            {
                // Only rows with more than one filled cell supply font sizes. The step runs only
                // when at least two distinct averages exist, so a sheet in one uniform font skips
                // it.
                var lstFontSize = lstFeature.Where(o => o.nHasContentCellCount > 1).Select(o => o.dAvgFontSize).Distinct().ToList();
                if (lstFontSize.Count > 1)
                {
                    var dMaxFontSize = lstFontSize.Max();

                    // 1. 最大字体大小
                    // 2. 优先 行内必须都有文本，且 非行内都是文本
                    // 3. 并且字体大小最大的那个行.
                    var largestFontFeature = lstFeature.Where(o => o.dAvgFontSize == dMaxFontSize).OrderBy(o => o.nNoContentCellCount).First();
                    // Among the rows at the maximum size, the one with the fewest empty cells was
                    // picked. It must still be at least 60% filled, for example 6 of 10 cells, and
                    // hold no non-text value.
                    if (largestFontFeature.dFillRate >= 0.6 && largestFontFeature.nNotTextCellTypeCount == 0)
                    {
                        nTabHeadRowIndex = largestFontFeature.nRowIndex;
                    }
                }
            }

            // Step 3. 最后检查，排除第一行即是列标题！
            if (nTabHeadRowIndex == -1)
            {
                // The first examined row is the fallback. lstHasContentCount keeps list order, so
                // its index 0 is this row.
                RowFeatureModel first = lstFeature[0];
                var lstHasContentCount = lstFeature.Select(o => o.nHasContentCellCount).ToList();
                var nMax = lstHasContentCount.Max();
                // The first row is accepted only if no other examined row has more filled cells
                // and it holds no non-text value.
                if (lstHasContentCount[0] == nMax && first.nNotTextCellTypeCount == 0)
                {
                    // 第一行就是目标行
                    nTabHeadRowIndex = first.nRowIndex;
                }
            }

            DebugInfo.WriteGreen($"结论: nTabHeadRowIndex={nTabHeadRowIndex}");
            return nTabHeadRowIndex;

        }
        /// <summary>
        /// Measures one row across the columns given by bounds. A cell counts as filled when IsTrue
        /// holds for its value's text. The measurements are content counts, fill rate, whether
        /// every cell is bold, coloured or text, the non-text count, common title words and average
        /// font size.
        /// </summary>
        public static RowFeatureModel GetFeatureModel(Worksheet curSheet, int nRowIndex, XRangeBounds bounds)
        {
            RowFeatureModel featureModel = new RowFeatureModel();
            featureModel.nRowIndex = nRowIndex;

            // 当前行所有列数据
            List<Cell> rowCells = curSheet.GetCellObjList_OneRow(nRowIndex, bounds);

            if (nRowIndex == bounds.nStartRowIndex)
            {
                featureModel.bIsTopLine = true;
            }

            // 行内是否都有值
            int nHasContentCellCount = rowCells.Select(o => o.Value.ToString()).Where(o => o.IsTrue()).Count();
            featureModel.nHasContentCellCount = nHasContentCellCount;
            featureModel.nNoContentCellCount = rowCells.Count - nHasContentCellCount;
            featureModel.bAllHasContent = nHasContentCellCount == rowCells.Count;

            // 计算填充率
            featureModel.dFillRate = nHasContentCellCount * 1.0 / rowCells.Count;

            // 行内是否都有字体加粗
            featureModel.bAllHasBold = rowCells.Where(o => o.Value.ToString().IsTrue() && o.Font.Bold.IsTrue()).Count() == rowCells.Count;

            // 行内是否都有文字颜色
            featureModel.bAllHasForeColor = rowCells.Where(o => o.HasForeColor()).Count() == rowCells.Count;

            // 行内是否都有颜色
            featureModel.bAllHasBackColor = rowCells.Where(o => o.HasBackColor().IsTrue()).Count() == rowCells.Count;

            // 检查行内数据，是否有非文本格式的.
            featureModel.nNotTextCellTypeCount = rowCells.Where(o => o.Value.ToString().IsTrue() && o.Value.IsText.IsFalse()).Count();

            // 行内是否都是文本
            featureModel.bAllTextType = rowCells.Where(o => o.Value.IsText.IsTrue()).Count() == rowCells.Count;

            // 是否为常用标题
            List<string> lstCommonTitle = ListEx.GetList(new string[] { "序号", "规格", "单位", "数量", "单价", "备注", "代码", "ID", "编号", "金额", "摘要", "金额" });
            bool bIsCommonTitle;
            // Each listed word adds 10 once if it appears as a substring in any cell, however many
            // cells contain it.
            foreach (string strWord in lstCommonTitle)
            {
                bIsCommonTitle = rowCells.Select(o => o.Value.ToString()).ToList().Select(o => o.ExistSubStr(strWord)).Where(o => o).Count() > 0;
                if (bIsCommonTitle.IsTrue())
                {
                    featureModel.nScore += 10;
                    featureModel.nCommonUseTitleCount += 1;
                }
            }

            // 计算平均字体大小
            int nTextCount = rowCells.Where(o => o.Value.ToString().IsTrue()).Count();
            // The average is taken over filled cells only: sizes 12, 12 and 14 give about 12.67.
            featureModel.dAvgFontSize = rowCells.Where(o => o.Value.ToString().IsTrue()).Select(o => o.Font.Size).Sum() / nTextCount;

            return featureModel;
        }
    }
}
