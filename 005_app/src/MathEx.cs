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
    /// <summary>
    /// Ignores its argument and always returns 0.
    /// </summary>
    public static double Get05_5(double spec)
        {
            return 0;
        }

    /// <summary>
    /// Same as Get05_5: always 0 regardless of input.
    /// </summary>
    public static double Get1_1(double instance)
        {
            return 0;
        }

    static MathEx() {
            // Runs once, before first use of MathEx, with the same calls as the grid conf's static
            // constructor.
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
