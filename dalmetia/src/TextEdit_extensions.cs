/*
 * Adds event bindings to DevExpress TextEdit controls: it runs a callback with the text on Enter,
 * accepts a dropped file path through an optional filter, and switches the input method to English
 * whenever the editor gains focus.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace dalmetia
{
    /// <summary>
    /// 拓展
    /// </summary>
    public static class TextEdit_Extensions
    {

        /// <summary>
        /// 绑定事件 回车时使用 
        /// </summary>
        /// <param name="value"></param>
        /// <param name="cfg"></param>
        public static void BindEvent_EnterDoSomething(this TextEdit value, Action<string> cfg)
        {
            value.KeyDown += (sender, e) =>
            {

                // Ctrl+Enter is ignored; plain Enter, Shift+Enter and Alt+Enter all pass the
                // current Text to cfg, which may be null.
                if (e.Control == false)
                    if (e.KeyCode == Keys.Enter)
                    {
                        if (cfg != null)
                            cfg(value.Text);
                    }

            };
        }

        /// <summary>
        /// 绑定拖入文件
        /// </summary>
        /// <param name="v"></param>
        /// <param name="col"></param>
        /// <param name="state"></param>
        public static void BindEvent_DragFile(this TextEdit v, Func<string, bool> col, Action<string> state)
        {
            // AllowDrop is not set here, unlike the button bindings, so these handlers only run if
            // the control already accepts drops.
            v.DragEnter += (sender, e) =>
            {

                var data = e.Data.GetData(DataFormats.FileDrop);
                if (data == null) return;

                var lines = ((Array)data).Cast<string>().ToArray();
                if (lines.Nenhum()) return;

                e.Effect = DragDropEffects.Copy;

            };

            v.DragDrop += (sender, e) =>
            {

                var data = e.Data.GetData(DataFormats.FileDrop);
                if (data == null) return;

                var lines = ((Array)data).Cast<string>().ToArray();
                if (lines.Nenhum()) return;


                // Only the first dropped path is used, and when IsNullOrEmpty() holds for it,
                // neither col nor state is called.
                var last = lines.FirstOrDefault();
                if (last.IsNullOrEmpty()) return;


                if (col != null)
                    if (!col(last))
                        return;

                state?.Invoke(last);

            };

        }

        /// <summary>
        /// 切换到英文输入状态
        /// </summary>
        public static void BindEvent_SwitchToEnglishInput(this TextEdit res)
        {
            // SwitchToEnglishInput runs on every focus gain, not just the first, because the
            // handler stays attached.
            res.GotFocus += (sender, e) =>
            {
                InputSwitch
                   .InputSwitchProcess
                   .SwitchToEnglishInput();

            };

        }
    }
}
