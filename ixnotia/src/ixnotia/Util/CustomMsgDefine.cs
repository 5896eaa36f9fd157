/*
 * Defines the integer message numbers that the app and its scripts use in custom Windows message
 * traffic, as compile-time constants so every user reads the same values.
 */
using System.Windows.Forms;

/**
 * 自定义扩展消息
 * */
namespace ixnotia.Util {


    public class CustomMsgDefine {
        //与主框架一致 常量信息
        public const int APP_MSGROOM_MIN = 1624;

        //脚本与主框架都用 此为日志 
        public const int WM_LOG_MSG = 1130;

        /// <summary>
        /// Each number here must stay distinct so a receiver can tell the messages apart.
        /// </summary>
        public const int WM_NEED_LOGIN_SYSTEM = 1225;

        public const int WM_OPEN_SERVICE_QQ = 1226;

        public const int WM_PLAY_POPUP_SOUND = 1227;

        //开始采集消息 框架-采集组件
        public const int WM_COLLECT_START_REQ = 1230;


        //登录到作者官网请求
        public const int WM_LOGIN_SUBMIT = 1231;

        //导出Excel
        public const int WM_EXPORT_EXCEL_REQ = 1232;
    }
}
