/*
 * Holds one combo box entry: display text, a value of any type, and an associated color.
 */
using System.Drawing;
using System.Windows.Forms;

namespace dalmetia
{
    public class MyComboColorItem
    {
        public string Text { get; set; }
        public object Value { get; set; }

        public Color ColorObj { get; set; }

        public MyComboColorItem() { }
        /// <summary>
        /// Omitting color leaves ColorObj as default(Color), which equals Color.Empty.
        /// </summary>
        public MyComboColorItem(string text, object value, Color color = default(Color))
        {
            this.Text = text;
            this.Value = value;
            this.ColorObj = color;

        }

        /// <summary>
        /// Returning Text lets list controls that show items via ToString display the caption.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }

}
