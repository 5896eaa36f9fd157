/*
 * Turns a DevExpress SimpleButton into a file drop target. DragEnter decides whether the cursor
 * shows a link effect, and DragDrop re-reads the dropped paths, runs an optional filter, then
 * hands them to a callback. One method passes only the first path, the other the whole list. Each
 * call attaches new handlers, so binding the same button twice runs the callbacks twice.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;


namespace dalmetia
{
    public static class SimpleButton_Extensions_Drag
    {

        /// <summary>
        /// 拖入文件事件
        /// </summary>
        /// <param name="reference"></param>
        /// <param name="col"></param>
        /// <param name="c"></param>
        public static void BindEvent_DragFile(this SimpleButton reference, Func<string, bool> col, Action<string> c)
        {


            // AllowDrop must be true or Windows Forms never raises DragEnter and DragDrop for the
            // button.
            reference.AllowDrop = true;
            reference.DragEnter += (sender, e) =>
            {
                var data = e.Data.GetData(DataFormats.FileDrop);
                if (data == null) return;

                var lines = ((Array)data).Cast<string>().ToArray();
                if (lines.Nenhum()) return;
                // Without a file list the Effect stays at its default, so the drop is refused and
                // DragDrop does not fire.
                e.Effect = DragDropEffects.Link;
            };
            reference.DragDrop += (sender, e) =>
            {
                var data = e.Data.GetData(DataFormats.FileDrop);
                if (data == null) return;

                var lines = ((Array)data).Cast<string>().ToArray();
                if (lines.Nenhum()) return;

                // A null filter accepts everything, while a filter returning false drops the file
                // without notice; for example, a filter that accepts only .xlsx ignores a dropped
                // .csv.
                if (col != null)
                    if (!col(lines.First())) return;

                c?.Invoke(lines.First());
               
            };


        }


        public static void BindEvent_DragFileList(
            this SimpleButton last,
            Func<List<string>, bool> selection,
            Action<List<string>> control)
        {
            last.AllowDrop = true;

            last.DragEnter += (sender, e) =>
            {
                var data = e.Data.GetData(DataFormats.FileDrop);
                if (data == null)
                {
                    return;
                }

                var lines = ((Array)data).Cast<string>().ToList();
                if (lines.Count == 0) return;
                e.Effect = DragDropEffects.Link;
            };

            last.DragDrop += (sender, e) =>
            {
                var data = e.Data.GetData(DataFormats.FileDrop);
                if (data == null)
                {
                    return;
                }

                var lines = ((Array)data).Cast<string>().ToList();
                if (lines.Count == 0) return;

                if (selection != null)
                    if (!selection(lines)) return;

                control?.Invoke(lines);

            };
        }


    }
}
