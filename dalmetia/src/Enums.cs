using System;
using System.ComponentModel;
namespace dalmetia
{
    /// <summary>
    /// Button类型
    /// </summary>
    public enum BrivonorBtnStyleEnum
    {
        /// <summary>
        /// 空样式
        /// </summary>
        [Description("空样式")]
        Empty = 0,
        /// <summary>
        /// 主要样式
        /// </summary>
        [Description("主要样式")]
        Primary = 1,
        /// <summary>
        /// Blue and DeepBlue carry only the Description attribute, whose text is readable through
        /// System.ComponentModel apart from the member name.
        /// </summary>
        [Description("蓝色样式")]
        Blue = 2,
        [Description("深蓝样式")]
        DeepBlue = 3,
        /// <summary>
        /// 默认样式
        /// </summary>
        [Description("默认样式")]
        Default = 4,
        /// <summary>
        /// 成功样式
        /// </summary>
        [Description("成功样式")]
        Success = 5,
        /// <summary>
        /// 信息样式
        /// </summary>
        [Description("信息样式")]
        Info = 6,
        /// <summary>
        /// 警告样式
        /// </summary>
        [Description("警告样式")]
        Warning = 7,
        /// <summary>
        /// 危险样式
        /// </summary>
        [Description("危险样式")]
        Danger = 8,
        /// <summary>
        /// 链接样式
        /// </summary>
        [Description("链接样式")]
        Link = 9,
        /// <summary>
        /// Values run 0 to 11 without gaps; renumbering would change which style any saved integer
        /// maps to, so new styles go at the end.
        /// </summary>
        [Description("灰色样式")]
        Gray = 10,
        [Description("纯白样式")]
        Pure = 11,
    }
    /// <summary>
    /// Close is 0, so an unassigned default(EDialogButtonResult) reads as the close button, never
    /// as confirm.
    /// </summary>
    public enum EDialogButtonResult
    {
        /// <summary>
        /// 确认按钮被点击
        /// </summary>
        eConfirmButtonSelect = 1,
        /// <summary>
        /// 关闭按钮被点击
        /// </summary>
        eCloseButtonSelect = 0,
    }

    /// <summary>
    /// Numbering starts at 1, so default value 0 matches none of these modes.
    /// </summary>
    public enum EDialogRunMode
    {
        /// <summary>
        /// 新增模式
        /// </summary>
        eAddMode = 1,
        /// <summary>
        /// 复制新增模式
        /// </summary>
        eCopyAddModel = 2,
        /// <summary>
        /// 修改模式
        /// </summary>
        eMofifyMode = 3,
        /// <summary>
        /// 只读模式
        /// </summary>
        eReadOnlyMode = 4
    }

    /// <summary>
    /// The sized entries run 9 to 12 in ascending order; the recommended entry is -1, outside that
    /// range, so any numeric use of the value has to handle it separately.
    /// </summary>
    public enum EFontSizeType
    {
        /// <summary>
        /// 标准字体
        /// </summary>
        e标准字体 = 9,
        /// <summary>
        /// 大号字体
        /// </summary>
        e大号字体 = 10,
        /// <summary>
        /// 加大号字体
        /// </summary>
        e加大号字体 = 11,
        /// <summary>
        /// 特大号字体
        /// </summary>
        e特大号字体 = 12,
        /// <summary>
        /// 推荐字体
        /// </summary>
        e推荐字号 = -1
    }

    /// <summary>
    /// 表示页脚区域的显示位置
    /// </summary>
    public enum EFooterAlignType
    {
        /// <summary>
        /// 靠近底部左侧
        /// </summary>
        eFooterAlignNear,

        /// <summary>
        /// 显示在底部中间
        /// </summary>
        eFooterAlignCener,

        /// <summary>
        /// 靠近底部右侧
        /// </summary>
        eFooterAlignFar,

        /// <summary>
        /// 与表格右侧某一列左对齐
        /// </summary>
        eFooterAignSameColumn,

    }

    /// <summary>
    /// GridView的角色
    /// </summary>
    public enum EGridViewRunAs
    {
        /// <summary>
        /// 只读身份
        /// </summary>
        RunAsReader,
        /// <summary>
        /// 可编辑身份
        /// </summary>
        RunAsEditor
    }

    /// <summary>
    /// 表示滑动的百分比枚举
    /// </summary>
    public enum EMoveTypeEx
    {
        /// <summary>
        /// 半行
        /// </summary>
        Half = -1,

        /// <summary>
        /// 整行
        /// </summary>
        Inside = 0,

        /// <summary>
        /// 整页
        /// </summary>
        Outside = 1,
    }
    /// <summary>
    /// 集成类型
    /// </summary>
    public enum EPlugType
    {
        /// <summary>
        /// 货币类型
        /// </summary>
        eMoneyPlug = 1,
        /// <summary>
        /// 整数类型
        /// </summary>
        eIntPlug = 2,
        /// <summary>
        /// 小数类型
        /// </summary>
        eDecimalPlug = 3,
        /// <summary>
        /// 字符串类型
        /// </summary>
        eStringPlug = 4,
    }
}
