using DevExpress.XtraSplashScreen;
using System.Windows.Forms;

namespace dalmetia
{


    public class LoadingExtensions
    {
        /// <summary>
        /// 打开使用的是 DevExpress的等待界面

        /// 配合 方法 CloseWaitForm 使用

        /// </summary>
        /// <param name="ident">被调用等待窗体的父窗体</param>

        /// <param name="pred">等待提示标题</param>

        /// <param name="c">等待提示描述</param>
        public static SplashScreenManager WaitLoading(Form ident, string pred = "请等待", string c = "加载中...")
        {
            // Each call makes a new manager. The caller must keep the returned one and pass it to
            // CloseWaitForm. The form is shown before its caption and description are set.
            SplashScreenManager manager = new SplashScreenManager(ident, typeof(dalmetia.WaitForm1), true, true);
            manager.ShowWaitForm();
            manager.SetWaitFormDescription(c);
            manager.SetWaitFormCaption(pred);
            return manager;
        }
        /// <summary>
        /// 关闭使用的是 DevExpress的等待界面

        /// 配合 方法 WaitLoading 使用

        /// </summary>
        /// <param name="reference">WaitLoading 返回的等待界面管理器</param>
        public static void CloseWaitForm(SplashScreenManager reference)
        {
            // Null is accepted so callers can close in a finally block even when WaitLoading never
            // ran.
            if (reference == null) return;
            //关闭
            reference.CloseWaitForm();

        }

    }
}
