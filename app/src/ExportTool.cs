/*
 * Holds one SCrossPageData bundle (a DataTable, JSON captions, a field-list string, and logging
 * and refresh callbacks) behind CrossPageData, whose setter stores whatever it is given, null
 * included.
 */
using bstlib;
using System;
using System.Data;
using System.Runtime.CompilerServices;
using Newtonsoft.Json.Linq;
using ExcelCmpApp.Strategies;

namespace app
{
    public class ExportTool
    {
        public class SCrossPageData
        {
            public DataTable dtTable { get; set; }

            public JObject jsnCaptions { get; set; }

            public string sShowFieldList { get; set; }

            /// <summary>
            /// Takes a message text and the colour to show it in.
            /// </summary>
            public Action<string, System.Drawing.Color> actLog { get; set; }

            public Action RefreshPageAction { get; set; }
        };

        private SCrossPageData m_Watcher;
        public SCrossPageData CrossPageData
        {
            get { return m_Watcher; }
            set
            {
                m_Watcher = value;
            }
        }
    }
}
