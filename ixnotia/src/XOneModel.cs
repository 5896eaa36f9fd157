/*
 * Carries the CustomTableAnno arguments t_model_one and id; the constructor sets sName.
 */
using ixnotia.Mappers;

/// <summary>
/// one类型ORM映射
/// </summary>
[CustomTableAnno("t_model_one", "id")]
public class XOneModel
{
    public string sName { get; set; } // 姓名

    private string m_Singleton;

    public XOneModel(string name)
    {
        sName = name;
    }
}
