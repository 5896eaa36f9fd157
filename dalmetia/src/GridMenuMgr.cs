/*
 * Declares shared types only, with no logic: a direction enum, an input-checking enum whose values
 * are distinct single bits, and three interfaces that forms or grids implement for saving and
 * restoring layouts, pre and post step processing, and shortcut, stop and refresh handling.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

namespace dalmetia
{
    #region 表格控制扩展
    /// <summary>
    /// Values start at 1, so default(GraphDirection), which is 0, matches no named member.
    /// </summary>
    public enum GraphDirection
    {
        Upward = 1,     // 向上
        Downward = 2,   // 向下
        Leftward = 3,   // 向左
        Rightward = 4,  // 向右
    }

    #region 各类Control通用校验
    /// <summary>
    /// Each value is a separate bit from 0x01 to 0x40, so NotControl is 1 and a default value of 0
    /// names no member.
    /// </summary>
    public enum TextInputType
    {
        [System.ComponentModel.Description("不控制输入")]
        NotControl = 0x01,
        [System.ComponentModel.Description("任意数字")]
        Number = 0x02,
        [System.ComponentModel.Description("非负数")]
        UnsignNumber = 0x04,
        [System.ComponentModel.Description("正数")]
        PositiveNumber = 0x08,
        [System.ComponentModel.Description("整数")]
        Integer = 0x10,
        [System.ComponentModel.Description("非负整数")]
        PositiveInteger = 0x20,
        [System.ComponentModel.Description("正则验证")]
        Regex = 0x40,
    }
    #endregion 各类Control通用校验
    #endregion 表格控制扩展

    #region 报表工况
    public interface IGridConfBase
    {
        // 网格配置信息
        JArray JArrGridConf { get; set; }

        // 恢复布局
        JArray ResumeConf();

        // 加载用户布局
        void LoadCustomConf();

        // 保存用户布局
        System.Threading.Tasks.Task<bool> SaveCustomConfAsync();

        /// <summary>
        /// 用户修改了报表列宽后，更新对应报表配置
        /// </summary>
        /// <param name="res">资源清单</param>
        /// <param name="idx_visitor">序号</param>
        /// <returns></returns>
        bool UpdateColumnWidthByUser(string res, int idx_visitor);
        
        // 返回界面上实际显示的字段资源表
        List<string> GetShownFieldList();
    }
    #endregion 报表工况

    #region BOT业务界面响应接口
    /// <summary>
    /// Both methods are asynchronous and report their outcome as a bool; the interface itself sets
    /// no order between them.
    /// </summary>
    public interface IStepSubFormProc
    {
        System.Threading.Tasks.Task<bool> DoPreProcAsync();
        System.Threading.Tasks.Task<bool> DoPostProcAsync();
    }
    #endregion BOT业务界面响应接口

    #region 子窗体快捷键
    public interface ISubFormProc
    {
        void DoShortKeyProc(KeyEventArgs config);

        /// <summary>
        /// 所有工作都停止
        /// </summary>
        void DoStopAll();

        /// <summary>
        /// 激活状态，刷新
        /// </summary>
        void DoActiveRefresh();
    }
    #endregion 子窗体快捷键
}
