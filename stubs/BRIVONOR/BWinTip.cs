// Stand-in for BRIVONOR.BWinTip (the maker's library is not available): a short tip window that closes itself.
using System.Drawing;
using System.Windows.Forms;

namespace BRIVONOR
{
    public static class BWinTip
    {
        /// <summary>Shows text in a small borderless window near the mouse for two seconds.</summary>
        public static void Show(string text)
        {
            var tip = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                ShowInTaskbar = false,
                TopMost = true,
                StartPosition = FormStartPosition.Manual,
                BackColor = Color.LightYellow,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Location = Control.MousePosition,
            };
            tip.Controls.Add(new Label { Text = text, AutoSize = true, Padding = new Padding(8) });
            var timer = new Timer { Interval = 2000 };
            timer.Tick += (s, e) => { timer.Dispose(); tip.Close(); };
            timer.Start();
            tip.Show();
        }
    }
}
