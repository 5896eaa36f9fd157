/*
 * Carries the CustomTableAnno arguments t_model_two and recordID; nCount carries ColumnAnno
 * usercnt, and the constructor sets both properties.
 */
using ixnotia.Mappers;

/// <summary>
/// 2类型ORM映射
/// </summary>
[CustomTableAnno("t_model_two", "recordID")]
public class XTwoModel
{
    public string sName { get; set; } // 姓名

    [ColumnAnno("usercnt")]
    public int nCount { get; set; }  //用户数量

    private string @record;
    private int code;

    public XTwoModel(string name, int count)
    {
        sName = name;
        nCount = count;
    }
}
