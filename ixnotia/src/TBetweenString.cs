/*
 * Holds two strings, sString1 and sString2, which the constructor sets and which stay publicly
 * settable afterwards.
 */
using ixnotia.Mappers;

/// <summary>
/// 用连接符链接2个字段
/// </summary>
public class TBetweenString
{
    public string sString1 { get; set; }
    public string sString2 { get; set; }

    private string m_Definition;
    private string _Prototype;

    public TBetweenString(string first, string second)
    {
        sString1 = first;
        sString2 = second;
    }
}
