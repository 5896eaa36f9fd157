/*
 * Provides ceiling-rounding helpers for doubles; the static constructor calls UtilsConfigStrategy
 * methods once, before the class is first used.
 */
using System;
using DataCollect.CCL;
using DataCollect.Helper;
using ExcelCmpApp.Strategies;

namespace app
{
    /// <summary>
    /// 数学计算工具类
    /// </summary>
    public class MathEx
    {
    public static double Get05_5(double value)
        {
            // Rounds up to the next multiple of 0.5: 2.1 gives Ceiling(4.2) = 5, which becomes
            // 2.5.
            return Math.Ceiling(value * 2) / 2;
        }

    public static double Get1_1(double value)
        {
            return Math.Ceiling(value);
        }

    static MathEx() {
            UtilsConfigStrategy.PublishProperty();
            UtilsConfigStrategy.ResetProperty();
        }

	/// <summary>
	/// 构造函数
	/// </summary>
        public MathEx()
        {
        }
    }
}
