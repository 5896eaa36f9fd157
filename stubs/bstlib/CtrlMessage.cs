// Stand-in for the maker's bstlib library (not available): message boxes.
using System.Windows.Forms;

namespace bstlib
{
    public static class CtrlMessage
    {
        public static DialogResult ShowError(string strMsg, string strCaption)
            => MessageBox.Show(strMsg, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
}
