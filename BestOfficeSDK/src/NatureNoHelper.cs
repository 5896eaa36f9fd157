/*
 * Converts zero-based row and column indexes into spreadsheet names such as A1 and back.
 * GetColumnNatureNo and GetColumnIndex undo each other for uppercase letter names.
 */
using System;

namespace BestOfficeSDK
{
    public class NatureNoHelper
    {
        /// <summary>
        /// 获取指定行列的位置名称。如 A1, B2... 
        /// </summary>
        /// <param name="nRowIndex"></param>
        /// <param name="nColumnIndex"></param>
        /// <returns></returns>
        public static string GetCellPosName(int nRowIndex, int nColumnIndex)
        {
            // Both indexes are zero-based, so row 3 and column 1 give "B4".
            return $"{GetColumnNatureNo(nColumnIndex)}{(nRowIndex + 1)}"; // 列的自然名称
        }

        /// <summary>
        /// 列索引查自然名称
        /// </summary>
        /// <param name="nColumnIndex"></param>
        /// <returns></returns>
        public static string GetColumnNatureNo(int nColumnIndex)
        {
            string columnName = string.Empty;
            // Works in bijective base 26. Index 27 becomes 28, which gives letter 1 ('B'), then
            // (28-1)/26 = 1 gives letter 0 ('A'), so the result is "AB".
            nColumnIndex++;
            while (nColumnIndex > 0)
            {
                // 获取字母
                int letterIndex = (nColumnIndex - 1) % 26;
                columnName = Convert.ToChar(letterIndex + 65) + columnName;
                //  获取剩下的数字
                nColumnIndex = (nColumnIndex - letterIndex) / 26;
            }

            return columnName;
        }

        /// <summary>
        /// 从自然序号计算出列号
        /// </summary>
        /// <param name="strColumnNatureNo"></param>
        /// <returns></returns>
        public static int GetColumnIndex(string strColumnNatureNo)
        {
            int nSum = 0;
            char[] letters = strColumnNatureNo.ToCharArray();
            foreach (char c in letters)
            {
                // Expects uppercase A to Z. "AB" gives 1, then 1*26+1+1 = 28, and the decrement
                // below returns zero-based 27.
                int num = c - 'A';
                nSum = nSum * 26 + num + 1;
            }

            nSum--;

            return nSum;
        }

    }
}
