/*
 * Wraps an OpenFileDialog to pick Excel workbooks (.xlsx or .xls), and returns a success flag with
 * either one path or a list of paths.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace dalmetia
{
    public static class OpenFileDialog_Extensions
    {
        public static (bool result, string filepath) OpenOneExcel(this OpenFileDialog param)
        {
            param.Filter = "EXCEL文档|*.xlsx;*.xls";
            DialogResult result = param.ShowDialog();

            // Only Cancel is treated as a refusal; any other dialog result goes on to read
            // FileNames.
            if (result == DialogResult.Cancel)
            {
                return (false, "");

            }
            var lines = param.FileNames;
            if (lines.Nenhum())
            {
                MessageBox.Show("请选择文件");
                return (false, "");
            }

            // Multiselect is not set here, so if the dialog already allows several files, only the
            // first chosen one is returned.
            return (true, lines.First());
        }

        public static (bool result, List<string> paths) OpenMultiExcel(this OpenFileDialog key)
        {
            key.Filter        = "Excel文档|*.xlsx;*.xls";
            key.Multiselect   = true;

            DialogResult result = key.ShowDialog();

            if(result== DialogResult.Cancel)
            {
                // Failures return a null list rather than an empty one, so callers must check
                // result before using paths.
                return (false, null);

            }
            var lines = key.FileNames;
            if (lines.Nenhum()) 
            {
                MessageBox.Show("请选择EXCEL文件");
                return (false, null);
            }

            return (true, lines.ToList());

        }
    }
}
