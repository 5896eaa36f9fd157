using System.Windows.Forms;

/// <summary>
/// 其他扩展类
/// </summary>
public static class OtherExtensions
{
    // bool是true
    public static bool IsTrue(this bool b)
    {
        return b;
    }

    // bool是false
    public static bool IsFalse(this bool b)
    {
        return !b;
    }

    /// <summary>
    /// 在WebBrowser上获取html属性
    /// </summary>
    /// <param name="wb"></param>
    /// <returns></returns>
    public static string get_html(this WebBrowser wb)
    {
        // Always returns an empty string, whatever the page holds.
        return "";
    }

}
