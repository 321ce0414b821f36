// Stands in for the commercial WinForms suite (namespaces DevExpress.Utils, DevExpress.Utils.Menu,
// DevExpress.Utils.Drawing, DevExpress.LookAndFeel, DevExpress.Accessibility): appearance bags, display formats,
// the menu items the tree list's popup menu holds, and look-and-feel settings. Written from how 006 calls them.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }

    public enum FormatType { None, Numeric, DateTime, Custom }

    /// <summary>Which of an appearance's values are in force.</summary>
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
    }

    /// <summary>Colours and font of one painted element; setting a value puts it in force.</summary>
    public class AppearanceObject
    {
        private Color mBackColor, mForeColor, mBorderColor;
        private Font mFont;

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public Color BackColor { get { return mBackColor; } set { mBackColor = value; Options.UseBackColor = true; } }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get { return mForeColor; } set { mForeColor = value; Options.UseForeColor = true; } }
        public Color BorderColor { get { return mBorderColor; } set { mBorderColor = value; Options.UseBorderColor = true; } }
        public Font Font { get { return mFont; } set { mFont = value; Options.UseFont = value != null; } }
        public LinearGradientMode GradientMode { get; set; }

        public Color GetBackColor(Color fallback) { return Options.UseBackColor && !mBackColor.IsEmpty ? mBackColor : fallback; }
        public Color GetForeColor(Color fallback) { return Options.UseForeColor && !mForeColor.IsEmpty ? mForeColor : fallback; }
        public Color GetBorderColor(Color fallback) { return Options.UseBorderColor && !mBorderColor.IsEmpty ? mBorderColor : fallback; }
        public Font GetFont(Font fallback) { return Options.UseFont && mFont != null ? mFont : fallback; }

        /// <summary>Fills a rectangle with the back colour, or the gradient to BackColor2 when one is set.</summary>
        public void FillBackground(Graphics g, Rectangle r, Color fallback)
        {
            Color back = GetBackColor(fallback);
            if (!BackColor2.IsEmpty && Options.UseBackColor && r.Width > 0 && r.Height > 0)
            {
                using (var brush = new LinearGradientBrush(r, back, BackColor2, GradientMode))
                    g.FillRectangle(brush, r);
            }
            else
            {
                using (var brush = new SolidBrush(back))
                    g.FillRectangle(brush, r);
            }
        }
    }

    /// <summary>How a value is turned into display text.</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        public IFormatProvider Format { get; set; }

        public bool IsEmpty { get { return FormatType == FormatType.None && string.IsNullOrEmpty(FormatString) && Format == null; } }

        public void Assign(FormatInfo info)
        {
            FormatType = info.FormatType;
            FormatString = info.FormatString;
            Format = info.Format;
        }

        public virtual string GetDisplayText(object value)
        {
            if (value == null || value is DBNull)
                return "";
            if (IsEmpty)
                return value.ToString();
            if (Format != null && Format.GetFormat(typeof(ICustomFormatter)) is ICustomFormatter custom)
                return custom.Format(FormatString, value, Format);
            if (value is IFormattable formattable && !string.IsNullOrEmpty(FormatString))
            {
                try { return formattable.ToString(FormatString, Format); }
                catch (FormatException) { }
            }
            return value.ToString();
        }
    }
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>The graphics a custom-draw handler paints with.</summary>
    public class GraphicsCache
    {
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; }
    }
}

namespace DevExpress.Utils.Menu
{
    /// <summary>One entry of a popup menu. OnClick runs when the user picks it.</summary>
    public class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) : this(caption) { Click += click; }

        public string Caption { get; set; } = "";
        public object Tag { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool BeginGroup { get; set; }
        public event EventHandler Click;

        protected virtual void OnClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }

        internal void PerformClick()
        {
            OnClick();
        }
    }

    public class DXMenuItemCollection : CollectionBase
    {
        public DXMenuItem this[int index] { get { return (DXMenuItem)List[index]; } }
        public int Add(DXMenuItem item) { return List.Add(item); }
        public void Insert(int index, DXMenuItem item) { List.Insert(index, item); }
        public void Remove(DXMenuItem item) { List.Remove(item); }
        public bool Contains(DXMenuItem item) { return List.Contains(item); }
    }

    /// <summary>A menu of items, shown as a context menu strip.</summary>
    public class DXPopupMenu : DXMenuItem
    {
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();

        /// <summary>Builds a WinForms menu of the visible items; a click runs the item's OnClick.</summary>
        public System.Windows.Forms.ContextMenuStrip CreateContextMenuStrip()
        {
            var strip = new System.Windows.Forms.ContextMenuStrip();
            foreach (DXMenuItem item in Items)
            {
                if (!item.Visible)
                    continue;
                if (item.BeginGroup && strip.Items.Count > 0)
                    strip.Items.Add(new System.Windows.Forms.ToolStripSeparator());
                var menuItem = new System.Windows.Forms.ToolStripMenuItem(item.Caption) { Enabled = item.Enabled };
                DXMenuItem target = item;
                menuItem.Click += (s, e) => target.PerformClick();
                strip.Items.Add(menuItem);
            }
            return strip;
        }
    }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    /// <summary>Look-and-feel settings; stored, painting stays plain.</summary>
    public class UserLookAndFeel
    {
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;
    }
}

namespace DevExpress.Accessibility
{
    /// <summary>Accessibility object type named by an editor registration.</summary>
    public class PopupEditAccessible : System.Windows.Forms.AccessibleObject
    {
    }
}
