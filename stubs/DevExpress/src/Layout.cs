// Stand-in for DevExpress (DevExpress.XtraLayout): written from the calls the project makes, on System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }
}

namespace DevExpress.XtraLayout
{
    public enum LayoutControlAutoSizeMode { Default, GrowOnly, GrowAndShrink }
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }

    /// <summary>An item of a layout: a rectangle in its group's coordinates (designer Location/Size).</summary>
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        Point location; Size size; string text = ""; bool textVisible = true; LayoutVisibility visibility;
        internal LayoutControlGroup Parent;
        internal bool HasLocation, HasSize, Appended;
        public string Name { get; set; }
        public string CustomizationFormText { get; set; }
        /// <summary>
        /// AllowHotTrack is only stored: this stub never highlights the item under the mouse,
        /// unlike DevExpress, which does when hot-tracking is on.
        /// </summary>
        public bool AllowHotTrack { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public Utils.Padding Padding { get; set; } = new Utils.Padding(2);
        public Size TextSize { get; set; }
        public Locations TextLocation { get; set; }
        public object Tag { get; set; }
        public Point Location { get => location; set { location = value; HasLocation = true; Changed(); } }
        public Size Size { get => size; set { size = value; HasSize = true; Changed(); } }
        public int Width { get => size.Width; set => Size = new Size(value, size.Height); }
        public int Height { get => size.Height; set => Size = new Size(size.Width, value); }
        public Rectangle Bounds => new Rectangle(location, size);
        public virtual string Text { get => text; set { text = value ?? ""; Changed(); } }
        public bool TextVisible { get => textVisible; set { textVisible = value; Changed(); } }
        public LayoutVisibility Visibility { get => visibility; set { visibility = value; Changed(); } }
        /// <summary>
        /// OnlyInCustomization always hides the item in this stub, which has no customization mode;
        /// DevExpress shows such items while the user customizes the layout.
        /// </summary>
        public bool IsHidden => visibility == LayoutVisibility.Never || visibility == LayoutVisibility.OnlyInCustomization || (Parent != null && Parent.IsHidden);
        public LayoutControl Owner => (this as LayoutControlGroup)?.owner ?? Parent?.Owner;
        protected void Changed() => Owner?.Relayout();
        public void BeginInit() { }
        public void EndInit() => Changed();
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        Control control;
        public LayoutControlItem() { }
        public LayoutControlItem(LayoutControl owner, Control control) { Control = control; owner?.Root.Add(this); }
        public Control Control
        {
            get => control;
            set { control = value; if (value != null && Owner != null && value.Parent != Owner) Owner.Controls.Add(value); Changed(); }
        }
        public SizeConstraintsType SizeConstraintsType { get; set; }
    }

    public class EmptySpaceItem : BaseLayoutItem { public EmptySpaceItem() { TextVisible = false; } }
    public class SimpleSeparator : BaseLayoutItem { public SimpleSeparator() { TextVisible = false; } }
    /// <summary>
    /// A splitter here is an inert item that cannot be dragged, whereas in DevExpress the user
    /// drags it to resize the neighbouring items.
    /// </summary>
    public class SplitterItem : BaseLayoutItem { }

    public class ColumnDefinition { public double Width { get; set; } = 1; public SizeType SizeType { get; set; } = SizeType.Percent; }
    public class RowDefinition { public double Height { get; set; } = 1; public SizeType SizeType { get; set; } = SizeType.Percent; }
    public class OptionsTableLayoutGroup
    {
        /// <summary>
        /// Column and row sizes are stored but never read: only whether any row exists matters, as
        /// it selects the table arrangement. DevExpress sizes the table cells from these
        /// definitions.
        /// </summary>
        public List<ColumnDefinition> ColumnDefinitions { get; } = new List<ColumnDefinition>();
        public List<RowDefinition> RowDefinitions { get; } = new List<RowDefinition>();
    }

    public class LayoutGroupItemCollection : List<BaseLayoutItem>
    {
        readonly LayoutControlGroup group;
        internal LayoutGroupItemCollection(LayoutControlGroup g) { group = g; }
        public new void Add(BaseLayoutItem i) => group.Add(i);
        public new void AddRange(IEnumerable<BaseLayoutItem> items) { foreach (var i in items) group.Add(i); }
        public new void Remove(BaseLayoutItem i) => group.Remove(i);
    }

    /// <summary>A group of items; its items' Locations are relative to the group.</summary>
    public class LayoutControlGroup : BaseLayoutItem
    {
        internal LayoutControl owner;
        public LayoutControlGroup() { Items = new LayoutGroupItemCollection(this); Padding = new Utils.Padding(10); }
        public LayoutGroupItemCollection Items { get; }
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public OptionsTableLayoutGroup OptionsTableLayoutGroup { get; } = new OptionsTableLayoutGroup();
        public void Add(BaseLayoutItem item)
        {
            if (item.Parent != null && item.Parent != this) item.Parent.Remove(item);
            if (!Items.Contains(item)) ((List<BaseLayoutItem>)Items).Add(item);
            item.Parent = this;
            Owner?.Adopt(item);
            Changed();
        }
        public void Remove(BaseLayoutItem item) { ((List<BaseLayoutItem>)Items).Remove(item); item.Parent = null; Changed(); }
        /// <summary>Appends an item at the bottom of the group (a Location set afterwards does not move it).</summary>
        public LayoutControlItem AddItem(string text, Control control) { var i = new LayoutControlItem { Control = control, Text = text ?? "", Appended = true }; Add(i); return i; }
        public LayoutControlItem AddItem() => AddItem("", null);
        public LayoutControlGroup AddGroup(string text) { var g = new LayoutControlGroup { Text = text ?? "" }; Add(g); return g; }
        internal IEnumerable<BaseLayoutItem> All() { foreach (var i in Items) { yield return i; if (i is LayoutControlGroup g) foreach (var j in g.All()) yield return j; } }
    }

    public class LayoutAppearanceCollection
    {
        public AppearanceObject Control { get; } = new AppearanceObject();
        public AppearanceObject ControlDisabled { get; } = new AppearanceObject();
        public AppearanceObject DisabledLayoutItem { get; } = new AppearanceObject();
        public AppearanceObject HighlightedItem { get; } = new AppearanceObject();
        public AppearanceObject Item { get; } = new AppearanceObject();
    }

    /// <summary>
    /// Panel that places each item's control at the item's Location/Size (inside the group paddings, after the caption),
    /// hides items whose Visibility is not Always, and draws captions, separators and group borders.
    /// When the root group has a designed Size, positions scale with the panel; buttons, labels and check boxes keep their size.
    /// </summary>
    public class LayoutControl : Panel, ISupportInitialize, XtraEditors.IStyleController
    {
        LayoutControlGroup root; int init;
        public LayoutControl() { Root = new LayoutControlGroup { Name = "Root", GroupBordersVisible = false }; DoubleBuffered = true; Scroll += (s, e) => PerformLayout(); }
        public LayoutControlGroup Root
        {
            get => root;
            set { if (root != null) root.owner = null; root = value; if (value != null) { value.owner = this; foreach (var i in value.All()) Adopt(i); } Relayout(); }
        }
        public List<BaseLayoutItem> Items => root == null ? new List<BaseLayoutItem>() : new[] { (BaseLayoutItem)root }.Concat(root.All()).ToList();
        /// <summary>
        /// AllowCustomization and AllowCustomizationMenu are only stored, and CustomizationForm
        /// below is empty. No customization form or layout menu ever opens, unlike DevExpress,
        /// where these let the user rearrange the layout at runtime.
        /// </summary>
        public bool AllowCustomization { get; set; }
        public bool AllowCustomizationMenu { get; set; }
        public new LayoutControlAutoSizeMode AutoSizeMode { get; set; }
        public LayoutAppearanceCollection Appearance { get; } = new LayoutAppearanceCollection();
        public LayoutControlItem AddItem(string text, Control control) => root.AddItem(text, control);
        public LayoutControlItem AddItem() => root.AddItem();
        public LayoutControlGroup AddGroup(string text) => root.AddGroup(text);
        public void BeginUpdate() => init++;
        public void EndUpdate() { init--; Relayout(); }
        public void BeginInit() => init++;
        public void EndInit() { init--; Relayout(); }
        public void BestFit() => Relayout();
        internal void Adopt(BaseLayoutItem item)
        {
            if (item is LayoutControlItem li && li.Control != null && li.Control.Parent != this) Controls.Add(li.Control);
            if (item is LayoutControlGroup g) foreach (var i in g.All()) Adopt(i);
        }
        internal void Relayout() { if (init == 0 && IsHandleCreated || init == 0 && Parent != null) PerformLayout(); }

        readonly List<(Rectangle r, BaseLayoutItem item)> painted = new List<(Rectangle, BaseLayoutItem)>();

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (root == null || init > 0) return;
            var bc = Appearance.Control.Options.UseBackColor ? Appearance.Control.BackColor : Color.Empty;
            if (Appearance.Item.Options.UseBackColor) BackColor = Appearance.Item.BackColor;
            double sx = 1, sy = 1;
            Arrange(root, out int extra);
            if (!root.Size.IsEmpty && root.Size.Width > 0 && root.Size.Height > 0)
            {
                sx = ClientSize.Width / (double)root.Size.Width;
                sy = ClientSize.Height / (double)(root.Size.Height + extra);
                if (sx <= 0 || sy <= 0) { sx = 1; sy = 1; }
            }
            painted.Clear();
            // a table layout that does not fit scrolls
            if (AutoScroll != root.OptionsTableLayoutGroup.RowDefinitions.Count > 0) AutoScroll = !AutoScroll;
            var rootRect = new Rectangle(AutoScrollPosition.X, AutoScrollPosition.Y, root.Size.IsEmpty ? ClientSize.Width : root.Size.Width, root.Size.IsEmpty ? ClientSize.Height : root.Size.Height);
            Place(root, Scale(rootRect, sx, sy), sx, sy, bc);
            Invalidate();
        }

        static Rectangle Scale(Rectangle r, double sx, double sy)
        {
            int x = (int)Math.Round(r.X * sx), y = (int)Math.Round(r.Y * sy);
            return new Rectangle(x, y, (int)Math.Round(r.Right * sx) - x, (int)Math.Round(r.Bottom * sy) - y);
        }

        /// <summary>
        /// The designed rectangles of a group's items. An item given a degenerate size (under 5 px) grows to its control's
        /// height, as DevExpress never makes an item smaller than its control; the items below it move down by as much.
        /// </summary>
        Dictionary<BaseLayoutItem, Rectangle> Arrange(LayoutControlGroup g, out int extra)
        {
            if (g.OptionsTableLayoutGroup.RowDefinitions.Count > 0) { extra = 0; return ArrangeTable(g); }
            var res = new Dictionary<BaseLayoutItem, Rectangle>();
            var grown = new List<(int bottom, int by)>();
            foreach (var item in g.Items.OrderBy(i => i.Location.Y).ThenBy(i => i.Location.X))
            {
                var c = (item as LayoutControlItem)?.Control;
                var size = item.HasSize ? item.Size : c != null ? Own(c) + new Size(item.Padding.Left + item.Padding.Right, item.Padding.Top + item.Padding.Bottom) : item.Size;
                var r = new Rectangle(item.Location, size);
                r.Y += grown.Where(x => x.bottom <= item.Location.Y).Sum(x => x.by);
                if (c != null && item.HasSize && !item.IsHidden && (size.Width < 5 || size.Height < 5))
                {
                    if (size.Width < 5) r.Width = Own(c).Width + item.Padding.Left + item.Padding.Right;
                    int need = Math.Max(c.MinimumSize.Height, c is XtraEditors.RadioGroup ? 24 : c is Label ? c.PreferredSize.Height : Own(c).Height) + item.Padding.Top + item.Padding.Bottom;
                    if (need > r.Height) { grown.Add((item.Location.Y + size.Height, need - r.Height)); r.Height = need; }
                }
                res[item] = r;
            }
            extra = grown.Sum(x => x.by);
            return res;
        }

        /// <summary>
        /// A group with table rows: items at one designed Y form a row, as tall as its content (AutoSize rows), rows stacked
        /// without overlap; items at one designed X form a column, moved right as far as the widest text before it needs.
        /// Items without a designed place and items appended by AddItem follow below, one per row; an empty-space item,
        /// a label without text and a container with nothing in it take no room.
        /// </summary>
        Dictionary<BaseLayoutItem, Rectangle> ArrangeTable(LayoutControlGroup g)
        {
            var res = new Dictionary<BaseLayoutItem, Rectangle>();
            Func<BaseLayoutItem, bool> empty = i => i is EmptySpaceItem || i is LayoutControlItem li && li.Control is Control c
                && (c is Label ? c.Text.Length == 0 : c is ScrollableControl && c.Controls.Count == 0);
            var shown = g.Items.Where(i => !i.IsHidden && !empty(i)).ToList();
            var placed = shown.Where(i => i.HasLocation && !i.Appended).ToList();
            Func<BaseLayoutItem, Size> need = i =>
            {
                var c = (i as LayoutControlItem)?.Control;
                var size = i.HasSize ? i.Size : c != null ? Own(c) + new Size(i.Padding.Left + i.Padding.Right, i.Padding.Top + i.Padding.Bottom) : i.Size;
                if (c == null) return size;
                var content = c is Label && c.Text.Length > 0 ? c.PreferredSize : Own(c);
                return new Size(Math.Max(size.Width, content.Width + i.Padding.Left + i.Padding.Right), content.Height + i.Padding.Top + i.Padding.Bottom);
            };
            var rows = placed.GroupBy(i => i.Location.Y).OrderBy(r => r.Key).Select(r => r.OrderBy(i => i.Location.X).ToList()).ToList();
            var colX = new Dictionary<int, int>();
            int shift = 0;
            foreach (int x in placed.Select(i => i.Location.X).Distinct().OrderBy(x => x))
            {
                int at = x + shift;
                foreach (var row in rows)
                {
                    var before = row.LastOrDefault(i => i.Location.X < x);
                    if (before != null && row.Any(i => i.Location.X == x)) at = Math.Max(at, colX[before.Location.X] + need(before).Width);
                }
                colX[x] = at;
                shift = at - x;
            }
            int y = 0;
            foreach (var row in rows)
            {
                int h = row.Max(i => i is SimpleSeparator ? i.Size.Height : need(i).Height);
                foreach (var i in row) res[i] = new Rectangle(colX[i.Location.X], y, i is SimpleSeparator ? i.Size.Width : need(i).Width, h);
                y += h;
            }
            foreach (var i in shown.Except(placed))
            {
                var size = need(i);
                res[i] = new Rectangle(0, y, size.Width, size.Height);
                y += size.Height;
            }
            foreach (var i in g.Items.Except(res.Keys)) res[i] = Rectangle.Empty;
            return res;
        }

        void Place(LayoutControlGroup g, Rectangle gr, double sx, double sy, Color bc)
        {
            var designed = Arrange(g, out _);
            int capH = g.GroupBordersVisible && g != root ? 22 : 0;
            var pad = g.Padding;
            var origin = new Point(gr.X + pad.Left, gr.Y + pad.Top + capH);
            if (capH > 0) painted.Add((gr, g));
            int capW = g.Items.Where(i => i.TextVisible && i.Text.Length > 0 && i.TextLocation != Locations.Top && !i.IsHidden && i is LayoutControlItem)
                .Select(i => i.TextSize.Width > 0 ? i.TextSize.Width : TextRenderer.MeasureText(i.Text, Font).Width).DefaultIfEmpty(0).Max();
            foreach (var item in g.Items)
            {
                var r = Scale(designed[item], sx, sy);
                r.Offset(origin);
                if (item is LayoutControlGroup sub) { if (!sub.IsHidden) Place(sub, r, sx, sy, bc); else HideAll(sub); continue; }
                if (!item.IsHidden && (item is SimpleSeparator || item.TextVisible && item.Text.Length > 0)) painted.Add((r, item));
                if (!(item is LayoutControlItem li) || li.Control == null) continue;
                var c = li.Control;
                if (item.IsHidden) { hiddenHere.Add(c); c.Visible = false; continue; }
                if (hiddenHere.Remove(c)) c.Visible = true;
                if (!bc.IsEmpty && !(c is ButtonBase)) c.BackColor = bc;
                bool table = g.OptionsTableLayoutGroup.RowDefinitions.Count > 0;
                if (!table && !item.HasLocation && !item.HasSize) { c.Bounds = Scale(OwnBounds(c), sx, sy); continue; }
                if (table && r.Size.IsEmpty) { hiddenHere.Add(c); c.Visible = false; continue; }
                var ip = item.Padding;
                var cr = new Rectangle(r.X + ip.Left, r.Y + ip.Top, Math.Max(1, r.Width - ip.Left - ip.Right), Math.Max(1, r.Height - ip.Top - ip.Bottom));
                if (item.TextVisible && item.Text.Length > 0)
                {
                    var ts = item.TextSize.Width > 0 ? item.TextSize : TextRenderer.MeasureText(item.Text, Font);
                    if (item.TextLocation == Locations.Top) { cr.Y += ts.Height + 2; cr.Height = Math.Max(1, cr.Height - ts.Height - 2); }
                    else { cr.X += capW + 4; cr.Width = Math.Max(1, cr.Width - capW - 4); }
                }
                if (item.HasSize && (c is ButtonBase || c is Label || c is CheckBox))
                {
                    var fixedSize = new Size((int)Math.Round(cr.Width / sx), (int)Math.Round(cr.Height / sy));
                    if (sx > 1) cr.X += (cr.Width - fixedSize.Width) / 2;
                    cr.Size = fixedSize;
                }
                if (!item.HasSize && !table) cr.Size = Own(c);
                if (c is TextBox tb && !tb.Multiline) cr.Height = Math.Min(cr.Height, Math.Max(c.PreferredSize.Height, 20));
                c.Bounds = cr;
            }
        }

        readonly HashSet<Control> hiddenHere = new HashSet<Control>();
        readonly Dictionary<Control, Rectangle> own = new Dictionary<Control, Rectangle>();
        /// <summary>The control's bounds before the layout first placed it.</summary>
        Rectangle OwnBounds(Control c) { if (!own.TryGetValue(c, out var z)) own[c] = z = c.Bounds; return z; }
        Size Own(Control c) => OwnBounds(c).Size;
        void HideAll(LayoutControlGroup g) { foreach (var i in g.All()) if (i is LayoutControlItem li && li.Control != null) { hiddenHere.Add(li.Control); li.Control.Visible = false; } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (var (r, item) in painted)
            {
                var fore = item.AppearanceItemCaption.Options.UseForeColor ? item.AppearanceItemCaption.ForeColor : ForeColor;
                if (item is SimpleSeparator)
                    using (var p = new Pen(fore.IsEmpty ? SystemColors.ControlDark : fore)) { int y = r.Y + r.Height / 2; e.Graphics.DrawLine(p, r.X, y, r.Right, y); }
                else if (item is LayoutControlGroup)
                {
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X + 1, r.Y + 1, r.Width - 3, r.Height - 3);
                    TextRenderer.DrawText(e.Graphics, item.Text, Font, new Point(r.X + 6, r.Y + 4), fore);
                }
                else
                {
                    var ip = item.Padding;
                    TextRenderer.DrawText(e.Graphics, item.Text, Font, new Point(r.X + ip.Left, r.Y + ip.Top + 3), fore);
                }
            }
        }
    }
}
namespace DevExpress.XtraLayout.Customization { public class CustomizationForm { } }
