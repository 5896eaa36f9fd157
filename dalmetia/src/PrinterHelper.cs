/*
 * Printing helper. GetPrintList returns the default of List, which is null, so callers receive no
 * list object.
 */
using System.Collections.Generic;

namespace dalmetia
{
    /// <summary>
    /// 打印（Printing）的辅助类
    /// </summary>
    public class PrinterHelper
    {
        /// <summary>
        /// 获取系统中打印机的列表
        /// </summary>
        /// <returns></returns>
        public static System.Collections.Generic.List<string> GetPrintList()
        {
            return default(System.Collections.Generic.List<string>);
        }
    }
}
