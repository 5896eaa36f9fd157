/*
 * Immutable pair of an index and a text. The constructor sets both values, and neither property
 * has a setter.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace dalmetia
{
    /// <summary>
    /// 切换模块间传参
    /// </summary>
    public class SelectedIndexEventArgs
    {
        private int _Index;

        public int Index
        {
            get => _Index;
        }

        private string _Text;

        public string Text
        {
            get => _Text;
        }

        /// <summary>
        /// NoInlining keeps the JIT from inlining this constructor. reg defaults to an empty
        /// string, so Text is null only when a caller passes null explicitly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SelectedIndexEventArgs(int previous_res, string reg = "")
        {
            _Index = previous_res;
            _Text = reg;
        }
    }
        
}
