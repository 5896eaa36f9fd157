// Stand-in for DevExpress (DevExpress.XtraBars and XtraBars.Ribbon): written from the calls the project makes, on System.Windows.Forms tool strips.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItemAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }

    public class BarItemLink
    {
        internal BarItemLink(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
    }
    public class BarItemLinkCollection : List<BarItemLink>
    {
        public BarItemLink Add(BarItem item) => Add(item, false);
        public BarItemLink Add(BarItem item, bool beginGroup) { var l = new BarItemLink(item, beginGroup); base.Add(l); return l; }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
    }

    /// <summary>A command shown as tool-strip items wherever it is linked; a click raises ItemClick (on the item and its manager).</summary>
    public class BarItem : Component
    {
        string caption = ""; bool enabled = true; BarItemVisibility visibility;
        internal readonly List<ToolStripItem> Views = new List<ToolStripItem>();
        public BarItem() { ItemAppearance.Normal.Changed += (s, e) => Refresh(); }
        public string Name { get; set; }
        public int Id { get; set; }
        public string Caption { get => caption; set { caption = value ?? ""; Refresh(); } }
        public bool Enabled { get => enabled; set { enabled = value; Refresh(); } }
        public BarItemVisibility Visibility { get => visibility; set { visibility = value; Refresh(); } }
        public object Tag { get; set; }
        public BarManager Manager { get; set; }
        public BarItemAppearances ItemAppearance { get; } = new BarItemAppearances();
        public event ItemClickEventHandler ItemClick;
        public void PerformClick() => OnClick(null);
        internal virtual void OnClick(BarItemLink link)
        {
            var e = new ItemClickEventArgs(this, link);
            ItemClick?.Invoke(this, e);
            Manager?.RaiseItemClick(this, e);
        }
        internal virtual ToolStripItem CreateView(bool inMenu)
        {
            ToolStripItem t = inMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
            t.Click += (s, e) => OnClick(null);
            Track(t);
            return t;
        }
        protected void Track(ToolStripItem t) { Views.Add(t); t.Disposed += (s, e) => Views.Remove(t); Apply(t); }
        protected virtual void Apply(ToolStripItem t)
        {
            t.Text = caption; t.Enabled = enabled; t.Visible = visibility == BarItemVisibility.Always || visibility == BarItemVisibility.OnlyInRuntime;
            if (ItemAppearance.Normal.Options.UseForeColor) t.ForeColor = ItemAppearance.Normal.ForeColor;
        }
        protected void Refresh() { foreach (var t in Views.ToList()) Apply(t); }
    }

    public class BarButtonItem : BarItem { }

    /// <summary>Toggles Checked on each click.</summary>
    public class BarCheckItem : BarItem
    {
        bool check;
        public bool Checked
        {
            get => check;
            set
            {
                if (check == value) return;
                check = value; Refresh();
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null));
            }
        }
        public event ItemClickEventHandler CheckedChanged;
        internal override void OnClick(BarItemLink link) { Checked = !Checked; base.OnClick(link); }
        protected override void Apply(ToolStripItem t)
        {
            base.Apply(t);
            if (t is ToolStripMenuItem m) m.Checked = check; else if (t is ToolStripButton b) b.Checked = check;
        }
    }
    public class BarToggleSwitchItem : BarCheckItem { }

    public class BarStaticItem : BarItem
    {
        internal override ToolStripItem CreateView(bool inMenu) { var t = new ToolStripLabel(); Track(t); return t; }
    }

    /// <summary>An editor in a bar: a text box or, for a combo repository item, a combo box; EditValue follows it.</summary>
    public class BarEditItem : BarItem
    {
        object value;
        public RepositoryItem Edit { get; set; }
        public event EventHandler EditValueChanged;
        public object EditValue
        {
            get => value;
            set { if (Equals(this.value, value)) return; this.value = value; foreach (var t in Views) t.Text = Convert.ToString(value); EditValueChanged?.Invoke(this, EventArgs.Empty); }
        }
        internal override ToolStripItem CreateView(bool inMenu)
        {
            ToolStripItem t;
            if (Edit is RepositoryItemComboBox rc)
            {
                var cb = new ToolStripComboBox { DropDownStyle = rc.TextEditStyle == XtraEditors.Controls.TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList };
                foreach (var o in rc.Items) cb.Items.Add(o);
                cb.SelectedIndexChanged += (s, e) => EditValue = cb.SelectedItem;
                t = cb;
            }
            else { var tb = new ToolStripTextBox(); tb.TextChanged += (s, e) => EditValue = tb.Text; t = tb; }
            t.Width = 100;
            Views.Add(t); t.Text = Convert.ToString(value);
            return t;
        }
    }

    public class RibbonGalleryBarItem : BarItem { }
    public class SkinRibbonGalleryBarItem : RibbonGalleryBarItem { }
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
    }
    public class LinksInfo : List<LinkPersistInfo> { }
    public class BarItems : List<BarItem>
    {
        readonly BarManager manager;
        internal BarItems(BarManager m) { manager = m; }
        public new void Add(BarItem i) { base.Add(i); if (manager != null) i.Manager = manager; }
        public new void AddRange(IEnumerable<BarItem> items) { foreach (var i in items) Add(i); }
    }

    public class Bar { }

    /// <summary>Holds the bar items of a form; a click on an item is also raised here.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { Items = new BarItems(this); }
        public BarManager(IContainer c) : this() { c?.Add(this); }
        /// <summary>
        /// Stored only. This stub builds no bars on the control, whereas DevExpress docks the
        /// manager's bars onto it.
        /// </summary>
        public Control Form { get; set; }
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public BarItems Items { get; }
        public int MaxItemId { get; set; }
        public event ItemClickEventHandler ItemClick;
        internal void RaiseItemClick(BarItem item, ItemClickEventArgs e) => ItemClick?.Invoke(this, e);
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class BarDockControl : Control
    {
        public BarDockControl() { Size = Size.Empty; TabStop = false; }
        public BarManager Manager { get; set; }
    }

    /// <summary>A context menu built from its links; ShowPopup opens it at a screen point.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        ContextMenuStrip menu;
        public PopupMenu() { }
        public PopupMenu(IContainer c) { c?.Add(this); }
        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        internal static IEnumerable<BarItemLink> Links(LinksInfo persist, BarItemLinkCollection links) => persist.Select(p => new BarItemLink(p.Item, p.BeginGroup)).Concat(links);
        public void ShowPopup(Point screen)
        {
            menu?.Close();
            menu = new ContextMenuStrip();
            foreach (var l in Links(LinksPersistInfo, ItemLinks))
            {
                if (l.BeginGroup && menu.Items.Count > 0) menu.Items.Add(new ToolStripSeparator());
                menu.Items.Add(l.Item.CreateView(true));
            }
            var m = menu;
            m.Closed += (s, e) => m.BeginInvoke((Action)(() => m.Dispose()));
            m.Show(screen);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A panel that can be shown as a drop-down at a screen point.</summary>
    public class PopupControlContainer : Panel
    {
        ToolStripDropDown drop;
        public PopupControlContainer() { Visible = false; }
        public BarManager Manager { get; set; }
        public bool ShowBorderColor { get; set; }
        public bool ShowShadow { get; set; }
        public new XtraEditors.Controls.BorderStyles BorderStyle { get => base.BorderStyle == System.Windows.Forms.BorderStyle.None ? XtraEditors.Controls.BorderStyles.NoBorder : XtraEditors.Controls.BorderStyles.Default; set => base.BorderStyle = value == XtraEditors.Controls.BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        public void BeginUpdate() => SuspendLayout();
        public void EndUpdate() => ResumeLayout();
        public void ShowPopup(Point screen)
        {
            drop?.Close(); Visible = true;
            drop = new ToolStripDropDown { Padding = System.Windows.Forms.Padding.Empty };
            drop.Items.Add(new ToolStripControlHost(this) { Margin = System.Windows.Forms.Padding.Empty, AutoSize = false, Size = Size });
            drop.Show(screen);
        }
    }
}

namespace DevExpress.XtraBars.Alerter { public class AlertControl { } }

namespace DevExpress.XtraBars.Ribbon
{

    public class RibbonPageGroup : Component
    {
        public RibbonPageGroup() { }
        public RibbonPageGroup(string text) { Text = text; }
        public string Name { get; set; }
        public string Text { get; set; } = "";
        public bool Visible { get; set; } = true;
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public object Tag { get; set; }
    }
    public class RibbonPageGroupCollection : List<RibbonPageGroup> { }
    public class RibbonPage : Component
    {
        public RibbonPage() { }
        public RibbonPage(string text) { Text = text; }
        public string Name { get; set; }
        public string Text { get; set; } = "";
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public RibbonPageGroupCollection Groups { get; } = new RibbonPageGroupCollection();
    }
    public class RibbonPageCollection : List<RibbonPage> { }
    public class RibbonPageEventArgs : EventArgs { }

    /// <summary>Ribbon shown as a tab strip: one tab per page, the groups' items as tool-strip buttons, each group captioned.</summary>
    public class RibbonControl : Control, ISupportInitialize
    {
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        int init; bool built;
        public RibbonControl() { Dock = DockStyle.Top; Height = 96; Items = new BarItems(null); Controls.Add(tabs); }
        public BarItems Items { get; }
        public RibbonPageCollection Pages { get; } = new RibbonPageCollection();
        public int MaxItemId { get; set; }
        /// <summary>
        /// Stored only. DevExpress collapses the ribbon to its page tabs when this is true, but
        /// this stub keeps the page content shown.
        /// </summary>
        public bool Minimized { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public void BeginInit() => init++;
        public void EndInit() { if (--init <= 0) Build(); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); if (!built) Build(); }
        /// <summary>Rebuilds the tabs from Pages (call after changing pages or groups at run time).</summary>
        public void Build()
        {
            tabs.TabPages.Clear();
            foreach (var p in Pages.Where(p => p.Visible))
            {
                var tp = new TabPage(p.Text);
                var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
                foreach (var g in p.Groups.Where(g => g.Visible))
                {
                    var box = new GroupBox { Text = g.Text };
                    var strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.None, AutoSize = true, Location = new Point(3, 18), LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow, RenderMode = ToolStripRenderMode.System };
                    foreach (var l in g.ItemLinks)
                    {
                        if (l.BeginGroup && strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                        strip.Items.Add(l.Item.CreateView(false));
                    }
                    box.Controls.Add(strip);
                    var ps = strip.PreferredSize;
                    box.Size = new Size(Math.Max(ps.Width + 8, TextRenderer.MeasureText(g.Text, box.Font).Width + 16), ps.Height + 24);
                    flow.Controls.Add(box);
                }
                tp.Controls.Add(flow);
                tabs.TabPages.Add(tp);
            }
            built = true;
            StatusBar?.Build();
        }
    }

    /// <summary>Status bar under the form: its item links as a status strip.</summary>
    public class RibbonStatusBar : Control
    {
        readonly StatusStrip strip = new StatusStrip { Dock = DockStyle.Fill, SizingGrip = false };
        public RibbonStatusBar() { Dock = DockStyle.Bottom; Height = 24; Controls.Add(strip); }
        public RibbonControl Ribbon { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Build(); }
        internal void Build()
        {
            strip.Items.Clear();
            foreach (var l in ItemLinks) strip.Items.Add(l.Item.CreateView(false));
        }
    }
}
