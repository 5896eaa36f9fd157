/// <summary>
/// 测算规则
/// </summary>
namespace app
{
    /// <summary>
    /// Values are persisted or compared as integers, so keep the numbers stable; e_Default is 0 so
    /// an unset rule leaves amounts unchanged.
    /// </summary>
    public enum EFetchDataRule
    {
        e_Default = 0,            //默认任意金额（不变）
        e_10_10 = 1,              //  任意金额上浮至10位（取10）
        e_05_05 = 2,             //   任意金额上浮至5位（取5）
        e_4S5R = 3,              //  4舍5入
        e_RoundUp = 4,         //向上取整
        e_RoundDown = 5,   //向下取整
    }
}
/// <summary>
/// 计费作比较， 读取工具 的几种方式
/// </summary>
namespace app
{
    //excel联合使用模式
    public enum EExcelUnionMode
    {
        e_ExcelUnionModel_Direct = 1,
        e_ExcelUnionModel_High = 2,
        共通表 = e_ExcelUnionModel_Direct,
        分组交叉表 = e_ExcelUnionModel_High,
    }
    //定标对比的主要依据
    public enum EOperator
    {
        e_Operator_1_等于 = 1,
        e_Operator_2_不等于 = 2,
        e_Operator_3_大于 = 3,
        e_Operator_4_大于等于 = 4,
        e_Operator_5_小于 = 5,
        e_Operator_6_小于等于 = 6,
        e_Operator_7_包含字符 = 7,
        返回 = 8
    }
    //计算类型
    public enum EOperType
    {
       /// <summary>
       /// Zero means no calculation, so a default-initialised value performs none.
       /// </summary>
       e_NoOper = 0,
       e_OperType_GetCha = 1,
       e_OperType_GetMax = 2,
        e_OperType_GetMin = 3

    }
    //EKDTitleColumnType
    public enum EKDTitleColumnType
    {
       e_DeliverTitleColumnType_0_Place = 0,
       e_DeliverTitleColumnType_1_WeightNum = 1,
       e_DeliverTitleColumnType_2_续重每公斤 = 2,
       e_DeliverTitleColumnType_3_附加费按单 = 3,
       /// <summary>首重价格: the price column paired with each weight tier</summary>
       EKDTitleColumnTypeWeight = 4,
       /// <summary>
       /// 153 sits far from the real kinds so an unrecognised column can never collide with a new
       /// kind added at 4 or above.
       /// </summary>
       e_DeliverTitleColumnType_Unkown = 153
    }
    //诸如 8.0 当作8.0 实重 forceRealWeight还是 按 8.5 计费
    public enum EWeightRule
    {
        e_Weight_ByReal = 0, //实重计费
        e_Weight_By1_1 = 1,
        e_Weight_By05_05 = 2 
    }

    //首重不足按首重算，余下按照续重 OR 直接按 续重算
    public enum EOverFirstWeightRule
    {

        e_OverWeight_1_先算首重余下算续重 = 1,
        e_OverWeight_2_跳过首重直接算续重 = 2
    }
    
    //对比维度
    public enum ESameDefine
    {
        e_DiffDefine_1_字面值相同 = 1, 
        e_DiffDefine_2_字段值相同且数据类型相同 = 2
    }
}
namespace app
{
    //表格查看器类型
    public enum ETargetRangeType
    {
        e_AllRange =1,  //直接在内存里 操作整个表内容
        e_HoverRange =2,  //划过区域范围
        e_SpecifyRange =3  //指定位置的表格范围 ，此时在表格中选择
    }
    //强制父 子表ETableWho
    public enum ETableWho
    {
        IsTableA = 1,
        IsTableB = 2
    }
}
