// Stand-in for DevExpress (DevExpress.XtraEditors and its Controls/Repository/Mask/DXErrorProvider namespaces): written from the calls the project makes, on System.Windows.Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public interface IStyleController { }
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public class XtraForm : Form
    {
        AppearanceObject appearance;
        public AppearanceObject Appearance => appearance ?? (appearance = AppearanceObject.For(this));
    }

    public class XtraUserControl : UserControl { }

    public class XtraScrollableControl : ScrollableControl
    {
        public XtraScrollableControl() { AutoScroll = true; }
    }

    public class SimpleButton : Button
    {
        AppearanceObject appearance; string toolTip; System.Windows.Forms.ToolTip tip;
        public AppearanceObject Appearance => appearance ?? (appearance = AppearanceObject.For(this));
        public IStyleController StyleController { get; set; }
        /// <summary>Mono leaves out a caption whose line is taller than the button's text area (CJK fallback fonts on 22-px buttons); it is drawn here then.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (string.IsNullOrEmpty(Text) || Image != null || TextRenderer.MeasureText(Text, Font).Height <= ClientSize.Height - 8) return;
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoClipping | TextFormatFlags.SingleLine);
        }
        public string ToolTip
        {
            get => toolTip;
            set { toolTip = value; (tip ?? (tip = new System.Windows.Forms.ToolTip())).SetToolTip(this, value); }
        }
    }

    /// <summary>Button with a drop-down: a click on it opens DropDownControl (a PopupMenu) below it.</summary>
    public class DropDownButton : SimpleButton
    {
        public DevExpress.XtraBars.PopupMenu DropDownControl { get; set; }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            DropDownControl?.ShowPopup(PointToScreen(new Point(0, Height)));
        }
    }

    public class LabelControl : Label
    {
        AppearanceObject appearance; bool html;
        public LabelControl() { AutoSize = true; }
        public AppearanceObject Appearance => appearance ?? (appearance = AppearanceObject.For(this));
        public IStyleController StyleController { get; set; }
        public System.Drawing.Drawing2D.DashStyle LineStyle { get; set; }
        public LabelAutoSizeMode AutoSizeMode
        {
            get => AutoSize ? LabelAutoSizeMode.Default : LabelAutoSizeMode.None;
            set => AutoSize = value != LabelAutoSizeMode.None;
        }
        /// <summary>With HTML allowed, tags are stripped from the shown text.</summary>
        public bool AllowHtmlString { get => html; set { html = value; Invalidate(); } }
        /// <summary>
        /// DevExpress renders the HTML formatting, but this stub only drops the tags and draws
        /// plain word-wrapped text.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (!html) { base.OnPaint(e); return; }
            var plain = System.Text.RegularExpressions.Regex.Replace(Text ?? "", "<[^>]*>", "");
            TextRenderer.DrawText(e.Graphics, plain, Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak);
        }
    }

    public class HyperlinkLabelControl : LabelControl
    {
        public HyperlinkLabelControl() { ForeColor = Color.Blue; Cursor = Cursors.Hand; }
    }

    /// <summary>Text editor on a TextBox; EditValue mirrors the text unless an object was set.</summary>
    public class TextEdit : TextBox
    {
        AppearanceObject appearance; object editValue; bool settingValue;
        RepositoryItemTextEdit properties;
        public TextEdit() { }
        protected virtual RepositoryItemTextEdit CreateProperties() => new RepositoryItemTextEdit();
        public RepositoryItemTextEdit Properties
        {
            get
            {
                if (properties == null) { properties = CreateProperties(); properties.Owner = this; }
                return properties;
            }
        }
        public AppearanceObject Appearance => appearance ?? (appearance = AppearanceObject.For(this));
        public IStyleController StyleController { get; set; }
        public TextBox MaskBox => this;
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public virtual object EditValue
        {
            get => editValue ?? (Text.Length == 0 ? null : Text);
            set
            {
                if (Equals(value, EditValue)) return;
                var ce = new ChangingEventArgs(EditValue, value);
                EditValueChanging?.Invoke(this, ce);
                if (ce.Cancel) return;
                settingValue = true;
                try { editValue = value; Text = FormatEditValue(value); }
                finally { settingValue = false; }
                OnEditValueChanged();
            }
        }
        protected virtual string FormatEditValue(object v) => v?.ToString() ?? "";
        protected virtual void OnEditValueChanged() => EditValueChanged?.Invoke(this, EventArgs.Empty);
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (settingValue) return;
            editValue = null;
            OnEditValueChanged();
        }
        internal void ApplyProperties()
        {
            var p = properties;
            ReadOnly = p.ReadOnly || p is RepositoryItemButtonEdit be && be.TextEditStyle != TextEditStyles.Standard;
            UseSystemPasswordChar = p.UseSystemPasswordChar;
            if (p.BorderStyle == BorderStyles.NoBorder) BorderStyle = System.Windows.Forms.BorderStyle.None;
            Invalidate();
        }
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // WM_PAINT: the null-value prompt is drawn over an empty, unfocused box
            if (m.Msg == 0xF && Text.Length == 0 && !Focused && !string.IsNullOrEmpty(properties?.NullValuePrompt))
                using (var g = CreateGraphics())
                    TextRenderer.DrawText(g, properties.NullValuePrompt, Font, new Point(1, 1), SystemColors.GrayText);
        }
    }

    /// <summary>Text editor with buttons at its right edge raising ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        readonly FlowLayoutPanel strip = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, FlowDirection = FlowDirection.RightToLeft, WrapContents = false, Margin = System.Windows.Forms.Padding.Empty, Padding = System.Windows.Forms.Padding.Empty };
        public ButtonEdit()
        {
            Controls.Add(strip);
            Properties.Buttons.Changed += (s, e) => BuildButtons();
            if (Properties.Buttons.Count == 0 && DefaultButton) Properties.Buttons.Add(new EditorButton(DefaultKind));
        }
        protected virtual bool DefaultButton => true;
        protected virtual ButtonPredefines DefaultKind => ButtonPredefines.Ellipsis;
        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        public event ButtonPressedEventHandler ButtonClick;
        void BuildButtons()
        {
            strip.Controls.Clear();
            foreach (EditorButton eb in Properties.Buttons)
            {
                if (!eb.Visible) continue;
                // EditorButton.Enabled, Image and ToolTip are not used here. A disabled editor
                // button still shows and raises ButtonClick, unlike in DevExpress.
                var b = new Button { Text = eb.Caption ?? (eb.Kind == ButtonPredefines.Combo || eb.Kind == ButtonPredefines.DropDown ? "▾" : "…"), Width = 20, Margin = System.Windows.Forms.Padding.Empty, FlatStyle = FlatStyle.Flat, TabStop = false, Cursor = Cursors.Default };
                b.FlatAppearance.BorderSize = 0;
                var btn = eb;
                b.Click += (s, e) => { if (!Enabled) return; ButtonClick?.Invoke(this, new ButtonPressedEventArgs(btn)); OnButtonClick(btn); };
                strip.Controls.Add(b);
            }
        }
        protected virtual void OnButtonClick(EditorButton b) { }
        internal void PerformClick(EditorButton b) { ButtonClick?.Invoke(this, new ButtonPressedEventArgs(b)); OnButtonClick(b); }
        protected override void OnLayout(LayoutEventArgs e) { base.OnLayout(e); strip.Height = ClientSize.Height; }
        internal protected void ShowDropDown(Control content)
        {
            var drop = new ToolStripDropDown { Padding = System.Windows.Forms.Padding.Empty };
            drop.Items.Add(new ToolStripControlHost(content) { Margin = System.Windows.Forms.Padding.Empty, AutoSize = false, Size = content.Size });
            drop.Closed += (s, e) => OnPopupClosed();
            drop.Show(this, new Point(0, Height));
            popup = drop;
        }
        protected ToolStripDropDown popup;
        protected virtual void OnPopupClosed() { }
        public void ClosePopup() => popup?.Close();
    }

    public class HyperLinkEdit : ButtonEdit
    {
        protected override bool DefaultButton => false;
        public HyperLinkEdit() { ForeColor = Color.Blue; }
    }

    /// <summary>Drop-down list over Properties.Items; the selected item becomes EditValue.</summary>
    public class ComboBoxEdit : ButtonEdit
    {
        protected override ButtonPredefines DefaultKind => ButtonPredefines.Combo;
        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemComboBox();
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
        public event EventHandler SelectedIndexChanged;
        public int SelectedIndex
        {
            get { var v = EditValue; for (int i = 0; i < Properties.Items.Count; i++) if (Equals(Properties.Items[i], v) || Properties.Items[i]?.ToString() == Text && v is string) return i; return -1; }
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null;
        }
        public object SelectedItem { get => SelectedIndex < 0 ? null : Properties.Items[SelectedIndex]; set => EditValue = value; }
        public void RefreshEditValue() => Text = FormatEditValue(EditValue);
        public void ShowPopup() => OnButtonClick(null);
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (Properties.TextEditStyle == TextEditStyles.DisableTextEditor) OnButtonClick(null);
        }
        protected override void OnButtonClick(EditorButton b)
        {
            if (Properties.ReadOnly) return;
            var list = new ListBox { BorderStyle = System.Windows.Forms.BorderStyle.None, IntegralHeight = false, Font = Font };
            foreach (var it in Properties.Items) list.Items.Add(it ?? "");
            list.Size = new Size(Math.Max(Width, 60), Math.Min(Math.Max(1, list.Items.Count), 12) * list.ItemHeight + 4);
            list.SelectedIndex = SelectedIndex;
            list.Click += (s, e) => { if (list.SelectedIndex >= 0) EditValue = Properties.Items[list.SelectedIndex]; ClosePopup(); };
            ShowDropDown(list);
        }
    }

    /// <summary>Date editor: the button opens a MonthCalendar; DateTime is the chosen day.</summary>
    public class DateEdit : ButtonEdit
    {
        protected override ButtonPredefines DefaultKind => ButtonPredefines.Combo;
        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemDateEdit();
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;
        public event ClosedEventHandler Closed;
        public DateTime DateTime
        {
            get => EditValue is DateTime d ? d : DateTime.TryParse(Text, out d) ? d : DateTime.MinValue;
            set => EditValue = value;
        }
        /// <summary>
        /// Without a format string this stub always writes yyyy-MM-dd, whereas DevExpress uses the
        /// short date pattern of the current culture.
        /// </summary>
        protected override string FormatEditValue(object v) => v is DateTime d ? d.ToString(string.IsNullOrEmpty(Properties.DisplayFormat.FormatString) ? "yyyy-MM-dd" : Properties.DisplayFormat.FormatString) : base.FormatEditValue(v);
        protected override void OnButtonClick(EditorButton b)
        {
            if (Properties.ReadOnly) return;
            var cal = new MonthCalendar { MaxSelectionCount = 1 };
            if (DateTime > cal.MinDate && DateTime < cal.MaxDate) cal.SetDate(DateTime);
            cal.DateSelected += (s, e) => { DateTime = e.Start; ClosePopup(); };
            ShowDropDown(cal);
        }
        protected override void OnPopupClosed() => Closed?.Invoke(this, new ClosedEventArgs(PopupCloseMode.Normal));
    }

    /// <summary>Numeric editor: up/down buttons step Value by Properties.Increment.</summary>
    public class SpinEdit : ButtonEdit
    {
        public SpinEdit() { Properties.Buttons.Clear(); Properties.Buttons.Add(new EditorButton(ButtonPredefines.SpinDown) { Caption = "▾" }); Properties.Buttons.Add(new EditorButton(ButtonPredefines.SpinUp) { Caption = "▴" }); TextAlign = HorizontalAlignment.Right; }
        protected override bool DefaultButton => false;
        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemSpinEdit();
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;
        public decimal Value
        {
            get => EditValue is decimal d ? d : decimal.TryParse(Text, out d) ? d : 0m;
            set => EditValue = value;
        }
        protected override void OnButtonClick(EditorButton b)
        {
            var v = Value + (b?.Kind == ButtonPredefines.SpinDown ? -Properties.Increment : Properties.Increment);
            if (Properties.MaxValue != Properties.MinValue) v = Math.Max(Properties.MinValue, Math.Min(Properties.MaxValue, v));
            Value = v;
        }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (Properties.Mask.MaskType == Mask.MaskType.Numeric && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-') e.Handled = true;
            base.OnKeyPress(e);
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() { Multiline = true; ScrollBars = ScrollBars.Vertical; AcceptsReturn = true; }
        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemMemoEdit();
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
    }

    /// <summary>Colour editor: the box shows the colour, the button opens a ColorDialog.</summary>
    public class ColorPickEdit : ButtonEdit
    {
        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemColorPickEdit();
        public new RepositoryItemColorPickEdit Properties => (RepositoryItemColorPickEdit)base.Properties;
        public Color Color
        {
            get => EditValue is Color c ? c : Color.Empty;
            set { EditValue = value; BackColor = value.IsEmpty ? SystemColors.Window : value; }
        }
        protected override void OnButtonClick(EditorButton b)
        {
            using (var d = new ColorDialog { Color = Color, FullOpen = Properties.ShowMoreColorsButton })
                if (d.ShowDialog(FindForm()) == DialogResult.OK) Color = d.Color;
        }
    }

    public class CheckEdit : CheckBox
    {
        RepositoryItemCheckEdit properties;
        public RepositoryItemCheckEdit Properties { get { if (properties == null) { properties = new RepositoryItemCheckEdit(); properties.CaptionChanged += (s, e) => Text = properties.Caption; } return properties; } }
        public IStyleController StyleController { get; set; }
        public event EventHandler EditValueChanged;
        /// <summary>
        /// The getter gives Checked as a bool, unlike DevExpress, which gives ValueChecked or
        /// ValueUnchecked. The setter does compare a non-bool value with ValueChecked.
        /// </summary>
        public object EditValue { get => Checked; set => Checked = value is bool b ? b : Equals(value, Properties.ValueChecked); }
        protected override void OnCheckedChanged(EventArgs e) { base.OnCheckedChanged(e); EditValueChanged?.Invoke(this, e); }
    }

    public class PictureEdit : PictureBox
    {
        public PictureEdit() { SizeMode = PictureBoxSizeMode.Zoom; }
        public RepositoryItemPictureEdit Properties { get; } = new RepositoryItemPictureEdit();
        public object EditValue { get => Image; set => Image = value as Image; }
    }

    /// <summary>Radio buttons, one per Properties.Items entry, stacked in a panel.</summary>
    public class RadioGroup : Panel
    {
        int selected = -1;
        public RadioGroup() { Properties.Items.Changed += (s, e) => Build(); }
        public RepositoryItemRadioGroup Properties { get; } = new RepositoryItemRadioGroup();
        public IStyleController StyleController { get; set; }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler EditValueChanged;
        public int SelectedIndex
        {
            get => selected;
            set
            {
                if (selected == value) return;
                selected = value;
                for (int i = 0; i < Controls.Count; i++) ((RadioButton)Controls[i]).Checked = i == value;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public object EditValue
        {
            get => selected >= 0 && selected < Properties.Items.Count ? Properties.Items[selected].Value : null;
            set => SelectedIndex = Properties.Items.IndexOf(Properties.Items.FirstOrDefault(i => Equals(i.Value, value)));
        }
        void Build()
        {
            Controls.Clear();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                int idx = i;
                var rb = new RadioButton { Text = Properties.Items[i].Description, Checked = i == selected };
                rb.CheckedChanged += (s, e) => { if (rb.Checked) SelectedIndex = idx; };
                Controls.Add(rb);
            }
            PerformLayout();
        }
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int n = Controls.Count;
            for (int i = 0; i < n; i++) Controls[i].Bounds = new Rectangle(2 + i * (ClientSize.Width - 4) / n, 0, (ClientSize.Width - 4) / n, ClientSize.Height);
        }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        AppearanceObject appearance;
        public AppearanceObject Appearance => appearance ?? (appearance = AppearanceObject.For(this));
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        AppearanceObject appearance;
        public AppearanceObject Appearance => appearance ?? (appearance = AppearanceObject.For(this));
        public new BorderStyles BorderStyle { get => base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default; set => base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
    }

    public class SplitGroupPanel : Panel { }

    public class SplitContainerControl : SplitContainer
    {
        public bool Horizontal { get => Orientation == Orientation.Vertical; set => Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
    }

    public class ListBoxControl : ListBox { }

    /// <summary>Progress bar painted here so that it shows the text of Properties (PercentView, CustomDisplayText).</summary>
    public class ProgressBarControl : ProgressBar
    {
        string toolTip; System.Windows.Forms.ToolTip tip;
        public ProgressBarControl() { SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true); }
        public RepositoryItemProgressBar Properties { get; } = new RepositoryItemProgressBar();
        public string ToolTip { get => toolTip; set { toolTip = value; (tip ?? (tip = new System.Windows.Forms.ToolTip())).SetToolTip(this, value); } }
        public object EditValue { get => Value; set { Value = Convert.ToInt32(value); Invalidate(); } }
        protected override void OnPaint(PaintEventArgs e)
        {
            var r = ClientRectangle;
            e.Graphics.FillRectangle(SystemBrushes.Window, r);
            if (Maximum > Minimum) e.Graphics.FillRectangle(SystemBrushes.Highlight, 0, 0, r.Width * (Value - Minimum) / (Maximum - Minimum), r.Height);
            ControlPaint.DrawBorder(e.Graphics, r, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            var pct = Maximum > Minimum ? (Value - Minimum) * 100 / (Maximum - Minimum) : 0;
            TextRenderer.DrawText(e.Graphics, Properties.DisplayText(this, Properties.PercentView ? pct : Value), Font, r, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    public static class XtraMessageBox
    {
        /// <summary>
        /// These show a standard Windows Forms message box, not the skinned dialog that DevExpress
        /// shows.
        /// </summary>
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(text, caption, buttons);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
    }

    /// <summary>FolderBrowserDialog is sealed, so this wraps one.</summary>
    public class XtraFolderBrowserDialog : Component
    {
        public string SelectedPath { get; set; } = "";
        public string Description { get; set; } = "";
        public DialogResult ShowDialog() => ShowDialog(null);
        public DialogResult ShowDialog(IWin32Window owner)
        {
            using (var d = new FolderBrowserDialog { SelectedPath = SelectedPath, Description = Description })
            {
                var r = owner == null ? d.ShowDialog() : d.ShowDialog(owner);
                if (r == DialogResult.OK) SelectedPath = d.SelectedPath;
                return r;
            }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum ButtonPredefines { Ellipsis, Delete, DropDown, Combo, SpinUp, SpinDown, SpinRight, SpinLeft, OK, Glyph, Close, Right, Left, Up, Down, Plus, Minus, Undo, Redo, Search, Clear, Separator }
    public enum ExceptionMode { DisplayError, ThrowException, NoAction, Ignore }
    public enum PopupCloseMode { Normal, Cancel, Immediate, CloseUpKey, ButtonClick }
    public enum StringId { None, TextEditMenuCopy, TextEditMenuCut, TextEditMenuPaste, TextEditMenuSelectAll, TextEditMenuUndo, TextEditMenuDelete, OK, Cancel }

    /// <summary>Texts of the editors; a project subclass assigned to Active replaces them.</summary>
    public class Localizer
    {
        static Localizer active;
        public static Localizer Active { get => active ?? (active = new Localizer()); set => active = value; }
        public virtual string Language => "English";
        public virtual string GetLocalizedString(StringId id)
        {
            switch (id)
            {
                case StringId.TextEditMenuCopy: return "Copy";
                case StringId.TextEditMenuCut: return "Cut";
                case StringId.TextEditMenuPaste: return "Paste";
                case StringId.TextEditMenuSelectAll: return "Select All";
                case StringId.TextEditMenuUndo: return "Undo";
                case StringId.TextEditMenuDelete: return "Delete";
                case StringId.OK: return "OK";
                case StringId.Cancel: return "Cancel";
            }
            return "";
        }
    }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public Image Image { get; set; }
        public string ToolTip { get; set; }
    }

    public class EditorButtonCollection : CollectionBase
    {
        public event EventHandler Changed;
        public EditorButton this[int i] => (EditorButton)List[i];
        public int Add(EditorButton b) => List.Add(b);
        public void AddRange(EditorButton[] bs) { foreach (var b in bs) List.Add(b); }
        protected override void OnInsertComplete(int index, object value) => Changed?.Invoke(this, EventArgs.Empty);
        protected override void OnRemoveComplete(int index, object value) => Changed?.Invoke(this, EventArgs.Empty);
        protected override void OnClearComplete() => Changed?.Invoke(this, EventArgs.Empty);
    }

    public class ComboBoxItemCollection : CollectionBase
    {
        public object this[int i] { get => List[i]; set => List[i] = value; }
        public int Add(object o) => List.Add(o);
        public void AddRange(ICollection items) { foreach (var o in items) List.Add(o); }
        public void AddRange(object[] items) { foreach (var o in items) List.Add(o); }
        public void Insert(int i, object o) => List.Insert(i, o);
        public void Remove(object o) { if (List.Contains(o)) List.Remove(o); }
        public bool Contains(object o) => List.Contains(o);
        public int IndexOf(object o) => List.IndexOf(o);
        public void BeginUpdate() { }
        public void EndUpdate() { }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
    }

    public class RadioGroupItemCollection : List<RadioGroupItem>
    {
        public event EventHandler Changed;
        public new void Add(RadioGroupItem i) { base.Add(i); Changed?.Invoke(this, EventArgs.Empty); }
        public new void AddRange(IEnumerable<RadioGroupItem> items) { base.AddRange(items); Changed?.Invoke(this, EventArgs.Empty); }
        public new void Clear() { base.Clear(); Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton b) { Button = b; }
        public EditorButton Button { get; }
    }

    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(PopupCloseMode m) { CloseMode = m; }
        public PopupCloseMode CloseMode { get; }
    }
    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }
    public class QueryCheckStateByValueEventArgs : EventArgs
    {
        public QueryCheckStateByValueEventArgs(object value) { Value = value; }
        public object Value { get; }
        public CheckState CheckState { get; set; }
        public bool Handled { get; set; }
    }
    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string text) { Value = value; DisplayText = text; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);
    public delegate void QueryCheckStateByValueEventHandler(object sender, QueryCheckStateByValueEventArgs e);
    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical, User1 }
    /// <summary>Error marks beside controls on a SWF ErrorProvider.</summary>
    public class DXErrorProvider : Component
    {
        readonly ErrorProvider ep = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
        readonly List<Control> marked = new List<Control>();
        public DXErrorProvider() { }
        public DXErrorProvider(IContainer c) { c?.Add(this); }
        public ContainerControl ContainerControl { get => ep.ContainerControl; set => ep.ContainerControl = value; }
        public void SetError(Control c, string text) => SetError(c, text, ErrorType.Default);
        /// <summary>
        /// The error type is ignored here, so every mark gets the same icon. DevExpress picks the
        /// icon (information, warning, critical) from it.
        /// </summary>
        public void SetError(Control c, string text, ErrorType type) { ep.SetError(c, text); if (!marked.Contains(c)) marked.Add(c); }
        public string GetError(Control c) => ep.GetError(c);
        public void ClearErrors() { foreach (var c in marked) ep.SetError(c, ""); marked.Clear(); }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor, shared by a grid column or owned by one editor.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        AppearanceObject appearance;
        bool readOnly;
        internal TextEdit Owner;
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public AppearanceObject Appearance { get { if (appearance == null) { appearance = new AppearanceObject(); appearance.Changed += (s, e) => { if (Owner != null) appearance.ApplyTo(Owner); }; } return appearance; } }
        public bool ReadOnly { get => readOnly; set { readOnly = value; Changed(); } }
        public bool IsReadOnly => readOnly;
        public BorderStyles BorderStyle { get => border; set { border = value; Changed(); } }
        BorderStyles border;
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        internal void RaiseEditValueChanged(object sender) => EditValueChanged?.Invoke(sender, EventArgs.Empty);
        protected void Changed() => Owner?.ApplyProperties();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public DevExpress.Utils.FormatType FormatType { get; set; }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        string prompt; bool pwd;
        public string NullValuePrompt { get => prompt; set { prompt = value; Changed(); } }
        public bool UseSystemPasswordChar { get => pwd; set { pwd = value; Changed(); } }
        public Mask.MaskProperties Mask { get; } = new Mask.MaskProperties();
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get => style; set { style = value; Changed(); } }
        TextEditStyles style;
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit { }
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public decimal Increment { get; set; } = 1m;
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
    }
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }
    public class RepositoryItemColorPickEdit : RepositoryItemButtonEdit { public bool ShowMoreColorsButton { get; set; } = true; }

    public class RepositoryItemPopupContainerEdit : RepositoryItemButtonEdit
    {
        public PopupContainerControl PopupControl { get; set; }
        public event EventHandler Popup;
        public event CancelEventHandler QueryCloseUp;
        public event ClosedEventHandler Closed;
        internal void RaisePopup(object s) => Popup?.Invoke(s, EventArgs.Empty);
        internal bool RaiseQueryCloseUp(object s) { var e = new CancelEventArgs(); QueryCloseUp?.Invoke(s, e); return !e.Cancel; }
        internal void RaiseClosed(object s) => Closed?.Invoke(s, new ClosedEventArgs(PopupCloseMode.Normal));
    }
    public class PopupContainerControl : Panel { }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption;
        public string Caption { get => caption; set { caption = value; CaptionChanged?.Invoke(this, EventArgs.Empty); } }
        internal event EventHandler CaptionChanged;
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public event QueryCheckStateByValueEventHandler QueryCheckStateByValue;
        /// <summary>The check state shown for a cell value: asks QueryCheckStateByValue first, then compares with ValueChecked.</summary>
        public CheckState GetCheckState(object sender, object value)
        {
            var e = new QueryCheckStateByValueEventArgs(value);
            QueryCheckStateByValue?.Invoke(sender, e);
            if (e.Handled) return e.CheckState;
            return Equals(value, ValueChecked) || value is bool b && b ? CheckState.Checked : CheckState.Unchecked;
        }
    }
    public class RepositoryItemPictureEdit : RepositoryItem { public bool ShowMenu { get; set; } = true; }
    public class RepositoryItemRadioGroup : RepositoryItem { public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection(); }
    public class RepositoryItemProgressBar : RepositoryItem
    {
        public bool PercentView { get; set; } = true;
        public event CustomDisplayTextEventHandler CustomDisplayText;
        internal string DisplayText(object s, int value) { var e = new CustomDisplayTextEventArgs(value, PercentView ? value + "%" : value.ToString()); CustomDisplayText?.Invoke(s, e); return e.DisplayText; }
    }
    public class RepositoryItemHypertextLabel : RepositoryItem { }
    public class RepositoryItemSearchControl : RepositoryItemButtonEdit { }
    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemButtonEdit
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
    }
}
namespace DevExpress.Utils { public enum FormatType { None, Numeric, DateTime, Custom } }
namespace DevExpress.XtraEditors.ButtonPanel { public class BaseButtonCollection { } }
namespace DevExpress.XtraEditors.Container { public class EditorContainer { } }
namespace DevExpress.XtraEditors.Drawing { public class BaseEditPainter { } }
namespace DevExpress.XtraEditors.ViewInfo { public class BaseEditViewInfo { } }
