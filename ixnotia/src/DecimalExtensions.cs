/*
 * Decimal helpers: ToBestDecimal drops trailing zeros by formatting to at most eight decimals and
 * parsing the text back, and ToBestRound rounds to a given number of digits. Both return a zero
 * input unchanged.
 */
using System;

/// <summary>
/// decimal扩展方法
/// </summary>
public static class DecimalExtensions
{
    // 获取decimal的最优的值
    public static decimal ToBestDecimal(this decimal value, decimal def_val = 0, string format = "0.########")
    {
        if (value == 0)
        {
            return value;
        }

        return decimal.Parse(value.ToString(format));
    }
    public static decimal ToBestRound(this decimal value, int digits)
    {
        if (value == 0)
        {
            return value;
        }

        return Math.Round(value, digits);
    }

    public static string ToTotalRound(this decimal value, int digits = 2)
    {
        string format = $"0.{new string('#', digits)}"; // 动态生成: 0.##
        // Math.Round rounds half to even, so 2.345 at two digits gives 2.34; a whole result prints
        // with the "0" format, so 3.00 gives "3".
        decimal rounded = Math.Round(value, digits);

        // 手动格式化
        return rounded % 1 == 0 ?
            (rounded == 0 ? 0m : rounded).ToString("0") :
            rounded.ToString(format);
    }
}
