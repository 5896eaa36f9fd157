/*
 * Extension methods on System.Drawing.Color that never read the color passed in. Both string
 * methods return null, the emptiness check returns true, and the console mapping returns the
 * default ConsoleColor.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using ixnotia;
using ixnotia.Mappers;

public static class Color_Extensions
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetHtmlCode(this Color value)
    {
        return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetNameString(this Color value)
    {
        return null;
    }
    #region 判断颜色是否为空

    //是否颜色为空
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool IsEmptyEx(this Color color)
    {
        return true;
    }
    #endregion

    #region 颜色转换

    /// <summary>
    /// default(ConsoleColor) is ConsoleColor.Black, whose underlying value is 0, so every color
    /// maps to Black.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static ConsoleColor GetConsoleColor(this Color color)
    {
        return default(ConsoleColor);
    }
    #endregion
}
