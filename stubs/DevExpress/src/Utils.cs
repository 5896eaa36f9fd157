// Stand-in for DevExpress (DevExpress.Utils, Data, LookAndFeel, Skins): written from the calls the project makes, on System.Windows.Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum ToolTipType { Default, Standard, SuperTip, Flyout }
    public enum Locations { Default, Left, Top, Right, Bottom }
    public enum BeakPanelBeakLocation { Default, Left, Top, Right, Bottom }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    /// <summary>Colours and font of a painted element; Changed lets the owning control apply them.</summary>
    public class AppearanceObject
    {
        Color back, back2, fore; Font font;
        public event EventHandler Changed;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Color BackColor { get => back; set { back = value; Options.UseBackColor = true; Changed?.Invoke(this, EventArgs.Empty); } }
        public Color BackColor2 { get => back2; set { back2 = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Color ForeColor { get => fore; set { fore = value; Options.UseForeColor = true; Changed?.Invoke(this, EventArgs.Empty); } }
        public Font Font { get => font ?? Control.DefaultFont; set { font = value; Options.UseFont = true; Changed?.Invoke(this, EventArgs.Empty); } }
        internal void ApplyTo(Control c)
        {
            if (Options.UseBackColor && !back.IsEmpty) c.BackColor = back;
            if (Options.UseForeColor && !fore.IsEmpty) c.ForeColor = fore;
            if (Options.UseFont && font != null) c.Font = font;
        }
        internal static AppearanceObject For(Control c)
        {
            var a = new AppearanceObject();
            a.Changed += (s, e) => a.ApplyTo(c);
            return a;
        }
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, string text, bool immediateToolTip) { Object = obj; Text = text; ImmediateToolTip = immediateToolTip; }
        public object Object { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
        public bool ImmediateToolTip { get; set; }
    }

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public ToolTipType ToolTipType { get; set; }
        public string Title { get; set; }
        public string ToolTip { get; set; }
        public bool Rounded { get; set; }
        public int RoundRadius { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control c, Point p) { SelectedControl = c; ControlMousePosition = p; }
        public Control SelectedControl { get; }
        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }
    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>Tool tips on a SWF ToolTip: ShowHint at a control, GetActiveObjectInfo asked while the mouse moves over a registered control.</summary>
    public class ToolTipController : Component
    {
        readonly ToolTip tip = new ToolTip();
        public ToolTipController() { }
        public ToolTipController(IContainer c) { c?.Add(this); }
        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;
        public void ShowHint(ToolTipControllerShowEventArgs e, Control c)
        {
            tip.ToolTipTitle = e.Title ?? "";
            tip.Show(e.ToolTip ?? "", c, 0, c.Height, 3000);
        }
        /// <summary>While the mouse moves over source, GetActiveObjectInfo (asked for owner) decides the tool tip shown.</summary>
        internal void Attach(Control owner, Control c)
        {
            string last = null;
            c.MouseMove += (s, e) =>
            {
                var a = new ToolTipControllerGetActiveObjectInfoEventArgs(owner, c.PointToScreen(e.Location));
                GetActiveObjectInfo?.Invoke(this, a);
                var text = a.Info?.Text;
                if (text == last) return;
                last = text;
                if (text == null) tip.Hide(c); else tip.Show(text, c, e.X + 12, e.Y + 16, 3000);
            };
        }
        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }

    public class FlyoutPanelOptions
    {
        public Win.PopupToolWindowAnchor AnchorType { get; set; }
        public bool CloseOnOuterClick { get; set; }
    }

    /// <summary>A panel shown as a popup beside its OwnerControl.</summary>
    public class FlyoutPanel : Panel
    {
        ToolStripDropDown drop;
        public FlyoutPanel() { Visible = false; }
        public FlyoutPanelOptions Options { get; } = new FlyoutPanelOptions();
        public Control OwnerControl { get; set; }
        public void ShowPopup()
        {
            if (OwnerControl == null) return;
            drop?.Close();
            Visible = true;
            var size = Size;
            drop = new ToolStripDropDown { AutoClose = Options.CloseOnOuterClick, Padding = System.Windows.Forms.Padding.Empty };
            drop.Items.Add(new ToolStripControlHost(this) { Margin = System.Windows.Forms.Padding.Empty, AutoSize = false, Size = size });
            var at = Options.AnchorType == Win.PopupToolWindowAnchor.Left ? new Point(-size.Width, 0)
                : Options.AnchorType == Win.PopupToolWindowAnchor.Right ? new Point(OwnerControl.Width, 0)
                : Options.AnchorType == Win.PopupToolWindowAnchor.Top ? new Point(0, -size.Height) : new Point(0, OwnerControl.Height);
            drop.Show(OwnerControl, at);
        }
    }

    public class FlyoutPanelControl : Panel
    {
        public FlyoutPanel FlyoutPanel { get; set; }
        public FlyoutPanelControl() { Dock = DockStyle.Fill; }
    }
}

namespace DevExpress.Utils.Win
{
    public enum PopupToolWindowAnchor { Manual, Left, Top, Right, Bottom, Center, TopRight, TopLeft }
}
namespace DevExpress.Utils.Drawing
{
    /// <summary>Graphics cache handed to custom-draw handlers.</summary>
    public class GraphicsCache
    {
        public GraphicsCache(Graphics g) { Graphics = g; }
        public Graphics Graphics { get; }
        public Brush GetSolidBrush(Color c) => new SolidBrush(c);
        public Font GetFont(Font f, FontStyle style) => new Font(f, style);
        public void DrawImage(Image img, Rectangle r) => Graphics.DrawImage(img, r);
        public void DrawString(string s, Font f, Brush b, Rectangle r) => Graphics.DrawString(s, f, b, r);
    }
}
namespace DevExpress.Utils.Paint { public class XPaint { } }
namespace DevExpress.Utils.Serializing { public class XtraSerializableProperty : Attribute { } }
namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
}
namespace DevExpress.LookAndFeel { public class UserLookAndFeel { } }
namespace DevExpress.Skins { public class SkinManager { } }
namespace DevExpress.UserSkins { public class BonusSkins { } }
