// Stands in for the commercial WinForms suite (namespaces DevExpress.XtraEditors.ViewInfo, .Drawing, .Registrator,
// .Enums): the view-info of one painted cell value (its display text, whether buttons show, the colour box) and the
// painters that draw a cell from it. The tree list paints every cell through its repository item's view-info and
// painter, so the project's view-info overrides decide what a cell shows.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.ViewInfo
{
    public class BaseControlViewInfo
    {
        public Rectangle Bounds { get; set; }
        public bool Focused { get; set; }
    }

    public class BaseEditViewInfo : BaseControlViewInfo
    {
        private object mEditValue;

        public BaseEditViewInfo(RepositoryItem item) { Item = item; }

        public RepositoryItem Item { get; }
        public FormatInfo Format { get; set; }
        public bool ShowErrorIcon { get; set; }
        public bool ShowTextToolTip { get; set; }
        public virtual object EditValue { get { return mEditValue; } set { mEditValue = value; } }

        public string DisplayText { get { return GetDisplayText(); } }

        /// <summary>True while the value is painted in a tree-list cell rather than in its own editor.</summary>
        internal bool InCell { get; set; }

        /// <summary>Buttons show for button-edit items (combo, colour, spin, popup); in a cell only while it is focused.</summary>
        protected virtual bool IsDrawButtons { get { return Item is RepositoryItemButtonEdit && (!InCell || Focused); } }

        internal bool DrawButtons { get { return IsDrawButtons; } }

        internal Rectangle ButtonBounds
        {
            get { return DrawButtons ? new Rectangle(Bounds.Right - 17, Bounds.Top + 1, 16, Math.Max(0, Bounds.Height - 2)) : Rectangle.Empty; }
        }

        internal Rectangle TextBounds
        {
            get
            {
                Rectangle r = Bounds;
                if (DrawButtons)
                    r.Width = Math.Max(0, r.Width - 18);
                return r;
            }
        }

        protected virtual string GetDisplayText()
        {
            FormatInfo format = Format ?? Item?.DisplayFormat;
            object value = EditValue;
            if (value == null || value is DBNull)
                return "";
            return format != null ? format.GetDisplayText(value) : value.ToString();
        }
    }

    public class ComboBoxViewInfo : BaseEditViewInfo
    {
        public ComboBoxViewInfo(RepositoryItem item) : base(item) { }
    }

    public class BaseSpinEditViewInfo : BaseEditViewInfo
    {
        public BaseSpinEditViewInfo(RepositoryItem item) : base(item) { }
    }

    public class ColorEditViewInfo : BaseEditViewInfo
    {
        public ColorEditViewInfo(RepositoryItem item) : base(item) { }

        private bool IsCentered { get { return (Item as RepositoryItemColorEdit)?.ColorAlignment == HorzAlignment.Center; } }

        /// <summary>The swatch: centred in the cell, or at its left before the text.</summary>
        public Rectangle ColorBoxRect
        {
            get
            {
                Rectangle text = TextBounds;
                int height = Math.Max(0, Math.Min(text.Height - 4, 12));
                int width = IsCentered ? 24 : 20;
                int x = IsCentered ? text.Left + (text.Width - width) / 2 : text.Left + 3;
                return new Rectangle(x, text.Top + (text.Height - height) / 2, width, height);
            }
        }

        public Color Color
        {
            get
            {
                object value = EditValue;
                if (value is Color color)
                    return color;
                if (value is int argb)
                    return Color.FromArgb(argb);
                return Color.Empty;
            }
        }

        protected override string GetDisplayText()
        {
            if (IsCentered || !(EditValue is Color))
                return IsCentered ? "" : base.GetDisplayText();
            Color color = Color;
            return color.IsEmpty ? "" : color.IsNamedColor ? color.Name : string.Format("{0}, {1}, {2}", color.R, color.G, color.B);
        }
    }
}

namespace DevExpress.XtraEditors.Drawing
{
    /// <summary>Draws a cell value from its view-info: text, and the button when the view-info wants one.</summary>
    public class BaseEditPainter
    {
        public virtual void Draw(Graphics g, BaseEditViewInfo viewInfo, Font font, Color foreColor)
        {
            DrawText(g, viewInfo, viewInfo.TextBounds, font, foreColor);
            DrawButton(g, viewInfo);
        }

        protected static void DrawText(Graphics g, BaseEditViewInfo viewInfo, Rectangle bounds, Font font, Color foreColor)
        {
            string text = viewInfo.DisplayText;
            if (string.IsNullOrEmpty(text) || bounds.Width <= 2)
                return;
            // In this stub an error only turns the text red; the suite draws an error icon in the
            // editor instead.
            Color color = viewInfo.ShowErrorIcon ? Color.Red : foreColor;
            TextRenderer.DrawText(g, text, font, new Rectangle(bounds.X + 2, bounds.Y, bounds.Width - 2, bounds.Height), color,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine);
        }

        protected static void DrawButton(Graphics g, BaseEditViewInfo viewInfo)
        {
            Rectangle button = viewInfo.ButtonBounds;
            if (button.Width <= 0 || button.Height <= 0)
                return;
            if (viewInfo.Item is RepositoryItemSpinEdit)
            {
                int half = button.Height / 2;
                ControlPaint.DrawScrollButton(g, new Rectangle(button.X, button.Y, button.Width, half), ScrollButton.Up, ButtonState.Normal);
                ControlPaint.DrawScrollButton(g, new Rectangle(button.X, button.Y + half, button.Width, button.Height - half), ScrollButton.Down, ButtonState.Normal);
            }
            else
            {
                ControlPaint.DrawComboButton(g, button, ButtonState.Normal);
            }
        }
    }

    public class ColorEditPainter : BaseEditPainter
    {
        public override void Draw(Graphics g, BaseEditViewInfo viewInfo, Font font, Color foreColor)
        {
            var colorInfo = viewInfo as ColorEditViewInfo;
            if (colorInfo == null)
            {
                base.Draw(g, viewInfo, font, foreColor);
                return;
            }
            Rectangle box = colorInfo.ColorBoxRect;
            if (!colorInfo.Color.IsEmpty && box.Width > 0 && box.Height > 0)
            {
                using (var brush = new SolidBrush(colorInfo.Color))
                    g.FillRectangle(brush, box);
                g.DrawRectangle(Pens.Black, box);
            }
            Rectangle text = colorInfo.TextBounds;
            int left = box.Right + 3 - text.Left;
            DrawText(g, viewInfo, new Rectangle(text.Left + left, text.Top, Math.Max(0, text.Width - left), text.Height), font, foreColor);
            DrawButton(g, viewInfo);
        }
    }

    /// <summary>Draws a check box, or the item's picture for the state, centred in the cell.</summary>
    public class CheckEditPainter : BaseEditPainter
    {
        public override void Draw(Graphics g, BaseEditViewInfo viewInfo, Font font, Color foreColor)
        {
            CheckState state = CheckEdit.ToCheckState(viewInfo.EditValue);
            Rectangle bounds = viewInfo.Bounds;
            Image picture = (viewInfo.Item as RepositoryItemCheckEdit)?.GetPicture(state);
            if (picture != null)
            {
                int w = Math.Min(picture.Width, bounds.Width), h = Math.Min(picture.Height, bounds.Height);
                g.DrawImage(picture, new Rectangle(bounds.X + (bounds.Width - w) / 2, bounds.Y + (bounds.Height - h) / 2, w, h));
                return;
            }
            int size = Math.Min(13, Math.Min(bounds.Width, bounds.Height));
            if (size <= 0)
                return;
            var box = new Rectangle(bounds.X + (bounds.Width - size) / 2, bounds.Y + (bounds.Height - size) / 2, size, size);
            if (state == CheckState.Indeterminate)
                ControlPaint.DrawMixedCheckBox(g, box, ButtonState.Checked);
            else
                ControlPaint.DrawCheckBox(g, box, state == CheckState.Checked ? ButtonState.Checked : ButtonState.Normal);
        }
    }
}

namespace DevExpress.XtraEditors.Registrator
{
    public enum EditImageIndexes { TextEdit, ButtonEdit, ComboBoxEdit, CheckEdit, ColorEdit, SpinEdit, PopupContainerEdit, LabelControl }

    /// <summary>Registration of an editor: its control type, settings type, view-info type and painter.</summary>
    public class EditorClassInfo
    {
        /// <summary>
        /// Only the settings type and the painter are kept in this stub. The name, editor type,
        /// view-info type, design-time flag, image index and accessible type are ignored, whereas
        /// the suite's EditorClassInfo exposes each of them as a property.
        /// </summary>
        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, BaseEditPainter painter,
            bool designTimeVisible, EditImageIndexes imageIndex, Type accessibleType)
        {
            PropertiesType = propertiesType;
            Painter = painter;
        }

        public Type PropertiesType { get; }
        public BaseEditPainter Painter { get; }

        internal RepositoryItem CreateRepositoryItem()
        {
            return (RepositoryItem)Activator.CreateInstance(PropertiesType);
        }
    }
}
