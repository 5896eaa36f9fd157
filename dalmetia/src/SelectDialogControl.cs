using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Newtonsoft.Json.Linq;

namespace dalmetia
{
    /// <summary>Parts of SelectDialog: the list of configuration files and the hosts of the editor rows.</summary>
    public class SelectDialogControl
    {
        /// <summary>Holds the file list (m_ParserControl).</summary>
        public FileListPanel m_PanelControl;
        /// <summary>Host of the editor items.</summary>
        public ItemHost m_LeftPanelControl;
        /// <summary>Host of the note items.</summary>
        public ItemHost m_RightPanelControl;
        public ListBoxControl m_ParserControl;
        /// <summary>Editor of each setting sent back on OK, by setting name.</summary>
        public Dictionary<string, TextEdit> editRecord = new Dictionary<string, TextEdit>();

        public SelectDialogControl(JProperty[] keys)
        {
            m_ParserControl = new ListBoxControl { Dock = DockStyle.Fill };
            m_PanelControl = new FileListPanel(m_ParserControl);
            m_LeftPanelControl = new ItemHost();
            m_RightPanelControl = new ItemHost();
        }

        public class FileListPanel : Panel
        {
            readonly ListBoxControl list;

            public FileListPanel(ListBoxControl list)
            {
                this.list = list;
                Height = 80;
                Controls.Add(list);
            }

            public void AddRange(string[] items) => list.Items.AddRange(items);
        }

        /// <summary>Places the items it is given in the layout that hosts it, beside the host's own item.</summary>
        public class ItemHost : Panel
        {
            public void Add(LayoutControlItem item)
            {
                ((LayoutControl)Parent).Root.Add(item);
            }
        }
    }
}
