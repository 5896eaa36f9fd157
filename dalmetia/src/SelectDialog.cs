/*
 * Shows a settings dialog built from the top-level properties of a JObject passed in through
 * CrossPageData. CrossPageData must be set before the form loads, because the Load handler reads
 * its caption and JSON. For each property the Load handler adds a label and a text editor, and it
 * records the editable and masked editors in the control's editRecord. OK turns each recorded
 * editor into a "name:text" string and hands the list to RefreshPageAction, closing the dialog
 * when that returns true. A side list shows the configuration's own file name followed by backup
 * files, and Delete removes the selected backup from disk.
 */
using ixnotia;
using dalmetia.Config;
using dalmetia.Constants;
using dalmetia.Mappers;
using dalmetia.Model;
using dalmetia.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace dalmetia
{
	public class SelectDialog : XtraForm
	{
		/// <summary>
		/// Carries the caller's input: the window caption, the JSON whose properties become rows,
		/// and the callback that applies the edited values.
		/// </summary>
		public class SCrossPageData
		{

			public string sCaption { get; set; }

			public JObject JsonData { get; set; }

			/// <summary>
			/// Receives one "name:text" string per recorded editor; returning true makes the dialog
			/// show a confirmation and close.
			/// </summary>
			public Func<List<string>, bool> RefreshPageAction { get; set; }

		}

		private SCrossPageData _CrossPageData = null;
		private System.ComponentModel.IContainer components = null;
		private SimpleButton OKButton;
		private SimpleButton CancelSelectButton;
		private XtraScrollableControl m_ScrollableControl;
		private SelectDialogControl _accountControl;
		private LayoutControl m_LayoutControl;
		private LayoutControlGroup layoutControlGroup1;
		private LayoutControlItem accountLayoutItem;
		private LayoutControlItem okLayoutItem;
		private LayoutControlItem cancelLayoutItem;
		private SimpleSeparator separator1;
		private LabelControl tipLabel;
		private LayoutControlItem labelLayoutItem;
		private EmptySpaceItem emptySpaceItem1;
		private SimpleButton m_DeleteButton;
		private LayoutControlItem deleteLayoutItem;
		private EmptySpaceItem emptySpaceItem2;

		public SCrossPageData CrossPageData
		{
			get
            {
				return _CrossPageData;
            }

			set
            {
				_CrossPageData = value;
            }
		}
		public SelectDialog()
		{
			InitializeComponent();
			CreateHandle();
		}

		private void SelectDialog_Load(object sender, EventArgs e)
		{
			// Integer division happens before multiplying: a 1920x1040 working area gives 1920/8*7
			// = 1680 by 1040/5*3 = 624.
			this.MaximumSize = new System.Drawing.Size(Screen.PrimaryScreen.WorkingArea.Width / 8 * 7, Screen.PrimaryScreen.WorkingArea.Height / 5 * 3);
			this.StartPosition = FormStartPosition.CenterParent;
            this.Text = this.CrossPageData.sCaption;
			// The height has a floor of 250; on a 1040-pixel working area 1040/6 is 173, so 250 is
			// used.
			this.Size = new System.Drawing.Size(430, Math.Max(250, Screen.PrimaryScreen.WorkingArea.Height / 6));
			// The same property array drives both the row definitions and the editor loop, so the
			// row order follows the JSON property order.
			var keyList =  CrossPageData.JsonData.Properties().ToArray();
			_accountControl = new SelectDialogControl(keyList);

			var layoutItem = m_LayoutControl.AddItem(string.Empty, _accountControl.m_PanelControl);
			layoutItem.TextVisible = false;
			layoutItem.Location = new System.Drawing.Point(95, 0);
			var layoutItem1 = m_LayoutControl.AddItem(string.Empty, _accountControl.m_LeftPanelControl);
			layoutItem1.TextVisible = false;
			var layoutItem2 = m_LayoutControl.AddItem(string.Empty, _accountControl.m_RightPanelControl);
			layoutItem2.TextVisible = false;
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new ColumnDefinition[] {
            new ColumnDefinition(),
            new ColumnDefinition(),
			new ColumnDefinition(), });
			    // Adds one auto-sized row per property, so the table has as many rows as there are
			    // labels.
			    for (var i = 0; i < keyList.Length; i++)
			    {
					var row = new RowDefinition();
					row.SizeType = System.Windows.Forms.SizeType.AutoSize;
					this.layoutControlGroup1.OptionsTableLayoutGroup.RowDefinitions.Add(row);
			    }
			
			this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
			this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup1.Name = "layoutControlGroup1";			
			this.layoutControlGroup1.GroupBordersVisible = false;			
			this.layoutControlGroup1.Text = "layoutControlGroup1";			
			// 
			// separator1
			// 
			this.separator1.AllowHotTrack = false;
			this.separator1.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(192, 192, 192);
			this.separator1.AppearanceItemCaption.Options.UseForeColor = true;
			this.separator1.Location = new System.Drawing.Point(95, 49);
			this.separator1.Name = "SeparaterMock1";
			this.separator1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 2);
			this.separator1.Size = new System.Drawing.Size(215, 4);
			// 
			// tipLabel
			// 
			this.tipLabel.Location = new System.Drawing.Point(95, -4);
			this.tipLabel.Name = "LabelMock";
			this.tipLabel.Size = new System.Drawing.Size(220, 26);
			this.tipLabel.StyleController = this.m_LayoutControl;
			// 
			// labelLayoutItem
			// 
			this.labelLayoutItem.Location = new System.Drawing.Point(191, 139);
			this.labelLayoutItem.Name = "emptySpaceItemMock1";
			this.labelLayoutItem.Size = new System.Drawing.Size(119, 61);
			this.labelLayoutItem.TextSize = new System.Drawing.Size(0, 0);

			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.Location = new System.Drawing.Point(310, 0);
			this.emptySpaceItem1.Name = "emptySpaceItemMock2";
			this.emptySpaceItem1.Size = new System.Drawing.Size(94, 237);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// CancelSelectButton
			// 
			this.CancelSelectButton.Location = new System.Drawing.Point(142, 200);
			this.CancelSelectButton.Size = new System.Drawing.Size(110, 22);
			// 
			// cancelLayoutItem
			// 
			this.cancelLayoutItem.Control = this.CancelSelectButton;
			this.cancelLayoutItem.Location = new System.Drawing.Point(142, 200);
			this.cancelLayoutItem.Name = "layoutControlItem1";
			this.cancelLayoutItem.Size = new System.Drawing.Size(114, 27);
			this.cancelLayoutItem.TextSize = new System.Drawing.Size(0, 0);

			// 
			// OKButton
			// 
			this.OKButton.Location = new System.Drawing.Point(95, 200);
			this.OKButton.Size = new System.Drawing.Size(44, 22);
			// 
			// okLayoutItem
			// 
			this.okLayoutItem.Control = this.OKButton;
			this.okLayoutItem.Location = new System.Drawing.Point(95, 200);
			this.okLayoutItem.Name = "layoutControlItem6";
			this.okLayoutItem.Size = new System.Drawing.Size(47, 27);
			this.okLayoutItem.TextSize = new System.Drawing.Size(0, 0);

			for (int i = 0; i < keyList.Length; ++i)
			{
				var key = keyList[i];
				var labelItem = new LayoutControlItem();
				labelItem.Control = new DevExpress.XtraEditors.LabelControl();
				(labelItem.Control as LabelControl).Text = key.Name;
				// Each property takes a 30-pixel band, so the third property (i = 2) sits at y =
				// 60.
				labelItem.Location = new System.Drawing.Point(0, (30)*i);
				this.layoutControlGroup1.Add(labelItem);
				labelItem.Size = new System.Drawing.Size(85, 30);
				labelItem.TextVisible = false;

				var editorItem = new LayoutControlItem();
				editorItem.Control = new DevExpress.XtraEditors.TextEdit();
				// Without a configured width, the editor takes a fifth of the screen, for example
				// 1920/5 = 384 pixels.
				editorItem.Size = new System.Drawing.Size(ConfigReader.Instance.DisplaySize?._SelectTextEditWidth ?? Screen.PrimaryScreen.WorkingArea.Width / 5, 30);
				// The editor starts where its 85-pixel label ends, so it sits at x = 85 on the
				// same row.
				editorItem.Location = new System.Drawing.Point(labelItem.Location.X + labelItem.Size.Width, labelItem.Location.Y);
				_accountControl.m_LeftPanelControl.Add(editorItem);
				editorItem.TextVisible = false;
				// Scalars are shown as their string value, while objects and arrays are shown as
				// their JSON text.
				var editValue = key.Value is JValue ? key.Value.Value<string>() : key.Value.ToString();
				(editorItem.Control as DevExpress.XtraEditors.TextEdit).Text = editValue;
				// A masked value is hidden behind password characters but is still recorded, so
				// whatever the user types replaces it on OK; continue skips the type checks below.
				if(editValue == "******")
				{
					(editorItem.Control as DevExpress.XtraEditors.TextEdit).Properties.UseSystemPasswordChar = true;
                    this._accountControl.editRecord.Add(key.Name, editorItem.Control as DevExpress.XtraEditors.TextEdit);
					continue;
				}
				// Nested objects are shown read-only with a note that edits will not affect the
				// live configuration, and they are not recorded, so they are never sent back.
				if (key.Value.Type == JTokenType.Object)
				{
					var tipItem = new LayoutControlItem();
					tipItem.Control = new DevExpress.XtraEditors.LabelControl();
					(tipItem.Control as LabelControl).Text = "修改将不会影响实时配置";
					tipItem.Size = new System.Drawing.Size(200, 20);
					tipItem.Location = new System.Drawing.Point(editorItem.Location.X + editorItem.Size.Width, editorItem.Location.Y);
					_accountControl.m_RightPanelControl.Add(tipItem);
					tipItem.TextVisible = false;

					(editorItem.Control as DevExpress.XtraEditors.TextEdit).Enabled = false;
				}
				else if (key.Value.Type == JTokenType.Array)
				{
					// Arrays are displayed but not recorded, so their editors take no part in OK.
					continue;
				}
				else
				{
					// Only scalar, unmasked values reach here; these become editable entries in
					// editRecord.
					this._accountControl.editRecord.Add(key.Name, editorItem.Control as DevExpress.XtraEditors.TextEdit);
				}
			}

			LoadBackupFileList();
		}

		private void LoadBackupFileList()
        {
			// Reads the backup directory from a key in the same JSON, so the dialog expects that
			// key to be present alongside the displayed settings.
			var dir = CrossPageData.JsonData["临时排单备份文件位置"].Value<string>();
			var files = Directory.GetFiles(dir, $"TempCustomCfg_*.json");
			var list = new List<string>();
			// The configuration's own file name goes in first, which makes index 0 the default
			// entry that DeleteSelectedBackup refuses to delete.
			list.Add(Path.GetFileName(CrossPageData.JsonData["本身json文件访问路径"].Value<string>()));
			// Only files matching TempCustomCfg_*.json are listed, as bare names without the
			// directory.
			list.AddRange(files.Select(t => Path.GetFileName(t)));
			this._accountControl.m_PanelControl.Enabled = list.Count > 0;
			this._accountControl.m_PanelControl.AddRange(list.ToArray());
		}

        private void ResetRecord(object sender, MouseEventArgs e)
        {
            List<string> list = new List<string>();
            foreach (var obj in this._accountControl.editRecord)
			{
				// Each entry is joined with a colon, e.g. key Port with text 8080 gives
				// "Port:8080".
				list.Add(obj.Key + ":" + obj.Value.Text);
			}
            bool ret = false;
			// With no data or no callback, ret stays false and the dialog stays open.
			if (CrossPageData != null && CrossPageData.RefreshPageAction != null)
            {
                ret = CrossPageData.RefreshPageAction(list);
            }
			if (ret)
			{
				MessageBox.Show("配置已生效");
				Close();
			}
		}

		private void DeleteSelectedBackup(SSM tokenInfo)
		{
			// Index 0 is the default file and -1 means nothing is selected; both cases stop here
			// with a message.
			if (this._accountControl.m_ParserControl.SelectedIndex <= 0)
			{
				MessageBox.Show("默认配置不允许删除");
				return;
			}
			var fileName = this._accountControl.m_ParserControl.SelectedItem.ToString();
			// Rebuilds the full path from the configured backup directory plus the listed file
			// name, joined with "/".
			var filePath = CrossPageData.JsonData["临时排单备份文件位置"].Value<string>() + "/" + fileName;
			File.Delete(filePath);
			// Removing the entry after the file is deleted keeps the list in step with the files
			// on disk.
			this._accountControl.m_ParserControl.Items.Remove(fileName);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the fixed controls and wires the buttons, while the per-property rows are added
		/// later in the Load handler. OK calls ResetRecord, Cancel closes the dialog through
		/// DialogResult.Cancel, and Delete calls DeleteSelectedBackup.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_LayoutControl = new LayoutControl();
			this.layoutControlGroup1 = new LayoutControlGroup();
			this.m_ScrollableControl = new XtraScrollableControl();
			this.OKButton = new SimpleButton();
			this.CancelSelectButton = new SimpleButton();
			this.m_DeleteButton = new SimpleButton();
			this.tipLabel = new LabelControl();
			this.accountLayoutItem = new LayoutControlItem();
			this.okLayoutItem = new LayoutControlItem();
			this.cancelLayoutItem = new LayoutControlItem();
			this.deleteLayoutItem = new LayoutControlItem();
			this.labelLayoutItem = new LayoutControlItem();
			this.separator1 = new SimpleSeparator();
			this.emptySpaceItem1 = new EmptySpaceItem();
			this.emptySpaceItem2 = new EmptySpaceItem();
			this.SuspendLayout();
			// 
			// m_LayoutControl
			// 
			this.m_LayoutControl.Controls.Add(this.m_ScrollableControl);
			this.m_LayoutControl.Controls.Add(this.OKButton);
			this.m_LayoutControl.Controls.Add(this.CancelSelectButton);
			this.m_LayoutControl.Controls.Add(this.m_DeleteButton);
			this.m_LayoutControl.Controls.Add(this.tipLabel);
			this.m_LayoutControl.Dock = DockStyle.Fill;
			this.m_LayoutControl.Root = this.layoutControlGroup1;
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
			this.accountLayoutItem,
			this.okLayoutItem,
			this.cancelLayoutItem,
			this.deleteLayoutItem,
			this.labelLayoutItem,
			this.separator1,
			this.emptySpaceItem1,
			this.emptySpaceItem2});
			// 
			// accountLayoutItem
			// 
			this.accountLayoutItem.Control = this.m_ScrollableControl;
			this.accountLayoutItem.TextVisible = false;
			// 
			// labelLayoutItem
			// 
			this.labelLayoutItem.Control = this.tipLabel;
			// 
			// deleteLayoutItem
			// 
			this.deleteLayoutItem.Control = this.m_DeleteButton;
			this.deleteLayoutItem.TextVisible = false;
			// 
			// OKButton
			// 
			this.OKButton.Text = "确定";
			this.OKButton.MouseClick += ResetRecord;
			// 
			// CancelSelectButton
			// 
			this.CancelSelectButton.Text = "取消";
			this.CancelSelectButton.DialogResult = DialogResult.Cancel;
			this.m_DeleteButton.Text = "删除";
			this.m_DeleteButton.Click += (sender, e) => DeleteSelectedBackup(null);
			// 
			// SelectDialog
			// 
			this.Controls.Add(this.m_LayoutControl);
			this.Load += SelectDialog_Load;
			this.ResumeLayout(false);
		}
	}
}
