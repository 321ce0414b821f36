// Stands in for the commercial WinForms suite (namespaces DevExpress.XtraEditors and DevExpress.XtraEditors.Popup):
// the editors 006 uses (text, check, combo, spin, colour, popup container, label, button) as working input
// controls over the stock WinForms ones. Each editor holds its settings in Properties (a repository item created
// from its EditorClassInfo) and its value in EditValue; popup editors open the form CreatePopupForm returns.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Accessibility;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
    public class BaseControl : Control
    {
        public BaseControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// Settings made here have no effect on painting in this stub, unlike the library, where
        /// the look and feel chooses the skin the control draws with.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    /// <summary>An editor of one value. Inner stock controls show it; EditValue is the value.</summary>
    public class BaseEdit : BaseControl
    {
        private static readonly EditorClassInfo sClassInfo = new EditorClassInfo("BaseEdit", typeof(BaseEdit), typeof(RepositoryItem),
            typeof(BaseEditViewInfo), new BaseEditPainter(), false, EditImageIndexes.TextEdit, null);

        private RepositoryItem mProperties;
        private object mEditValue;
        private bool mUpdatingDisplay;

        public BaseEdit()
        {
            Size = new Size(100, 20);
            BackColor = SystemColors.Window;
        }

        protected virtual EditorClassInfo EditorClassInfo { get { return sClassInfo; } }

        public RepositoryItem Properties
        {
            get
            {
                if (mProperties == null)
                {
                    mProperties = EditorClassInfo.CreateRepositoryItem();
                    mProperties.OwnerEdit = this;
                }
                return mProperties;
            }
        }

        public virtual object EditValue
        {
            get { return mEditValue; }
            set { SetEditValueInternal(value); }
        }

        public event EventHandler EditValueChanged;

        /// <summary>The stock control that takes the keyboard, or the editor itself.</summary>
        protected internal virtual Control EditingControl { get { return this; } }

        protected bool IsUpdatingDisplay { get { return mUpdatingDisplay; } }

        internal void SetEditValueInternal(object value)
        {
            if (Equals(mEditValue, value))
                return;
            mEditValue = value;
            OnEditValueChanged();
        }

        protected virtual void OnEditValueChanged()
        {
            RefreshDisplay();
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseEditValueChanged(this, EventArgs.Empty);
        }

        /// <summary>Shows EditValue in the inner control without feeding the change back.</summary>
        protected void RefreshDisplay()
        {
            mUpdatingDisplay = true;
            try { UpdateDisplay(); }
            finally { mUpdatingDisplay = false; }
            Invalidate();
        }

        protected virtual void UpdateDisplay() { }

        internal void OnPropertiesChangedInternal() { OnPropertiesChanged(); }

        protected virtual void OnPropertiesChanged() { RefreshDisplay(); }

        internal BaseEditPainter Painter { get { return EditorClassInfo.Painter ?? Properties.CreatePainter(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (EditingControl != this)
                return;
            BaseEditViewInfo viewInfo = Properties.CreateViewInfo();
            viewInfo.Bounds = new Rectangle(1, 1, Width - 2, Height - 2);
            viewInfo.EditValue = EditValue;
            viewInfo.Focused = Focused;
            Painter.Draw(e.Graphics, viewInfo, Font, ForeColor);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            Control inner = EditingControl;
            if (inner != null && inner != this)
                inner.BackColor = BackColor;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Control inner = EditingControl;
            if (inner != null && inner != this)
                inner.Focus();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            Properties.RaiseMouseLeave(this, e);
        }

        protected void AddInnerControl(Control inner)
        {
            inner.Dock = DockStyle.Fill;
            inner.MouseLeave += (s, e) => OnMouseLeave(e);
            Controls.Add(inner);
        }
    }

    public class TextEdit : BaseEdit
    {
        private static readonly EditorClassInfo sClassInfo = new EditorClassInfo("TextEdit", typeof(TextEdit), typeof(RepositoryItemTextEdit),
            typeof(BaseEditViewInfo), new BaseEditPainter(), true, EditImageIndexes.TextEdit, null);
        private readonly TextBox mTextBox;

        public TextEdit()
        {
            mTextBox = new TextBox { BorderStyle = BorderStyle.FixedSingle };
            mTextBox.TextChanged += (s, e) => { if (!IsUpdatingDisplay) SetEditValueInternal(mTextBox.Text); };
            AddInnerControl(mTextBox);
            Height = mTextBox.PreferredHeight;
        }

        protected override EditorClassInfo EditorClassInfo { get { return sClassInfo; } }
        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }
        protected internal override Control EditingControl { get { return mTextBox; } }

        public override string Text { get { return mTextBox.Text; } set { EditValue = value; } }

        protected override void UpdateDisplay()
        {
            mTextBox.Text = EditValue == null ? "" : Properties.GetDisplayText(EditValue);
            mTextBox.ReadOnly = Properties.ReadOnly;
        }
    }

    /// <summary>A check box; the value is a bool, or null for the grayed state.</summary>
    public class CheckEdit : BaseEdit
    {
        private static readonly EditorClassInfo sClassInfo = new EditorClassInfo("CheckEdit", typeof(CheckEdit), typeof(RepositoryItemCheckEdit),
            typeof(BaseEditViewInfo), new CheckEditPainter(), true, EditImageIndexes.CheckEdit, null);
        private CheckState mLastState = CheckState.Unchecked;

        public CheckEdit()
        {
            SetStyle(ControlStyles.Selectable, true);
            TabStop = true;
            SetEditValueInternal(false);
        }

        protected override EditorClassInfo EditorClassInfo { get { return sClassInfo; } }
        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }

        public bool Checked { get { return CheckState == CheckState.Checked; } set { EditValue = value; } }

        public CheckState CheckState
        {
            get { return ToCheckState(EditValue); }
            set { EditValue = value == CheckState.Indeterminate ? null : (object)(value == CheckState.Checked); }
        }

        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;

        internal static CheckState ToCheckState(object value)
        {
            if (value is bool b)
                return b ? CheckState.Checked : CheckState.Unchecked;
            if (value is CheckState state)
                return state;
            return CheckState.Indeterminate;
        }

        /// <summary>Flips the value, as a click or the space bar does.</summary>
        public void Toggle()
        {
            if (!Properties.ReadOnly)
                Checked = !Checked;
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            CheckState state = CheckState;
            if (state == mLastState)
                return;
            bool checkedChanged = (state == CheckState.Checked) != (mLastState == CheckState.Checked);
            mLastState = state;
            if (checkedChanged)
            {
                CheckedChanged?.Invoke(this, EventArgs.Empty);
                Properties.RaiseEvent(RepositoryItemCheckEdit.sCheckedChanged, this, EventArgs.Empty);
            }
            CheckStateChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseEvent(RepositoryItemCheckEdit.sCheckStateChanged, this, EventArgs.Empty);
        }

        protected override void OnClick(EventArgs e)
        {
            Focus();
            Toggle();
            base.OnClick(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                Toggle();
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (var brush = new SolidBrush(BackColor))
                e.Graphics.FillRectangle(brush, ClientRectangle);
            int boxWidth = string.IsNullOrEmpty(Text) ? Width : Math.Min(Width, Height);
            var viewInfo = new BaseEditViewInfo(Properties) { Bounds = new Rectangle(0, 0, boxWidth, Height), EditValue = EditValue };
            Painter.Draw(e.Graphics, viewInfo, Font, ForeColor);
            if (!string.IsNullOrEmpty(Text))
                TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(boxWidth + 2, 0, Math.Max(0, Width - boxWidth - 2), Height),
                    Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            if (Focused && ShowFocusCues)
                ControlPaint.DrawFocusRectangle(e.Graphics, ClientRectangle);
        }
    }

    /// <summary>An editor that shows its value as text, draws a drop button and opens a popup form.</summary>
    public class PopupBaseEdit : BaseEdit
    {
        private PopupBaseForm mPopupForm;

        public new RepositoryItemPopupBase Properties { get { return (RepositoryItemPopupBase)base.Properties; } }

        public virtual bool IsPopupOpen { get { return mPopupForm != null && mPopupForm.Visible; } }

        internal bool IsPopupShown { get { return mPopupForm != null || IsPopupOpen; } }

        public event EventHandler Popup;
        public event EventHandler Closed;

        protected virtual PopupBaseForm CreatePopupForm() { return null; }

        public virtual void ShowPopup()
        {
            if (mPopupForm != null || Properties.ReadOnly)
                return;
            PopupBaseForm form = CreatePopupForm();
            if (form == null)
                return;
            mPopupForm = form;
            form.Location = PointToScreen(new Point(0, Height));
            form.ShowPopupForm();
            Popup?.Invoke(this, EventArgs.Empty);
        }

        public void ClosePopup() { ClosePopupForm(true); }
        public void CancelPopup() { ClosePopupForm(false); }

        internal void ClosePopupForm(bool accept)
        {
            PopupBaseForm form = mPopupForm;
            if (form == null)
                return;
            mPopupForm = null;
            object result = form.ResultValue;
            form.ReleaseContent();
            form.Hide();
            form.Dispose();
            if (accept)
                EditValue = result;
            Closed?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
                return;
            Focus();
            if (mPopupForm != null)
                ClosePopup();
            else
                ShowPopup();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down))
            {
                ShowPopup();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape && mPopupForm != null)
            {
                CancelPopup();
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                CancelPopup();
            base.Dispose(disposing);
        }
    }

    /// <summary>A drop-down list over a stock ComboBox; Properties.Items are its items.</summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        private static readonly EditorClassInfo sClassInfo = new EditorClassInfo("ComboBoxEdit", typeof(ComboBoxEdit), typeof(RepositoryItemComboBox),
            typeof(ComboBoxViewInfo), new BaseEditPainter(), true, EditImageIndexes.ComboBoxEdit, typeof(PopupEditAccessible));
        private readonly ComboBox mCombo;

        public ComboBoxEdit()
        {
            mCombo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown };
            mCombo.SelectedIndexChanged += (s, e) => { if (!IsUpdatingDisplay && mCombo.SelectedIndex >= 0) SetEditValueInternal(mCombo.SelectedItem); };
            mCombo.TextChanged += (s, e) =>
            {
                if (!IsUpdatingDisplay && mCombo.DropDownStyle == ComboBoxStyle.DropDown && mCombo.SelectedIndex < 0)
                    SetEditValueInternal(mCombo.Text);
            };
            AddInnerControl(mCombo);
            Height = mCombo.PreferredHeight;
        }

        protected override EditorClassInfo EditorClassInfo { get { return sClassInfo; } }
        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }
        protected internal override Control EditingControl { get { return mCombo; } }

        public override bool IsPopupOpen { get { return mCombo.DroppedDown; } }
        /// <summary>
        /// This opens the stock combo's list without raising Popup, and its closing never raises
        /// Closed, unlike the library's ComboBoxEdit, which raises both events when its own popup
        /// list opens and closes.
        /// </summary>
        public override void ShowPopup() { if (!Properties.ReadOnly) mCombo.DroppedDown = true; }

        public int SelectedIndex
        {
            get { return Properties.Items.IndexOf(EditValue); }
            set { SetEditValueInternal(value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null); }
        }

        public object SelectedItem
        {
            get { return SelectedIndex >= 0 ? EditValue : null; }
            set { SetEditValueInternal(value); }
        }

        protected override void UpdateDisplay()
        {
            mCombo.BeginUpdate();
            try
            {
                mCombo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                mCombo.MaxDropDownItems = Math.Max(1, Properties.DropDownRows);
                mCombo.Enabled = !Properties.ReadOnly;
                var items = new object[Properties.Items.Count];
                for (int i = 0; i < items.Length; ++i)
                    items[i] = Properties.Items[i];
                mCombo.Items.Clear();
                mCombo.Items.AddRange(items);
                int index = Properties.Items.IndexOf(EditValue);
                mCombo.SelectedIndex = index;
                if (index < 0 && mCombo.DropDownStyle == ComboBoxStyle.DropDown)
                    mCombo.Text = EditValue?.ToString() ?? "";
            }
            finally
            {
                mCombo.EndUpdate();
            }
        }
    }

    /// <summary>A colour picker: a swatch that opens the popup colour form; EditValue is a Color.</summary>
    public class ColorEdit : PopupBaseEdit
    {
        private static readonly EditorClassInfo sClassInfo = new EditorClassInfo("ColorEdit", typeof(ColorEdit), typeof(RepositoryItemColorEdit),
            typeof(ColorEditViewInfo), new ColorEditPainter(), true, EditImageIndexes.ColorEdit, typeof(PopupEditAccessible));

        public ColorEdit()
        {
            SetStyle(ControlStyles.Selectable, true);
            TabStop = true;
            SetEditValueInternal(Color.Empty);
        }

        protected override EditorClassInfo EditorClassInfo { get { return sClassInfo; } }
        public new RepositoryItemColorEdit Properties { get { return (RepositoryItemColorEdit)base.Properties; } }

        public Color Color
        {
            get { return EditValue is Color color ? color : Color.Empty; }
            set { EditValue = value; }
        }

        protected override PopupBaseForm CreatePopupForm() { return new PopupColorEditForm(this); }
    }

    /// <summary>An editor whose popup hosts Properties.PopupControl.</summary>
    public class PopupContainerEdit : PopupBaseEdit
    {
        private static readonly EditorClassInfo sClassInfo = new EditorClassInfo("PopupContainerEdit", typeof(PopupContainerEdit),
            typeof(RepositoryItemPopupContainerEdit), typeof(BaseEditViewInfo), new BaseEditPainter(), true, EditImageIndexes.PopupContainerEdit, typeof(PopupEditAccessible));

        public PopupContainerEdit()
        {
            SetStyle(ControlStyles.Selectable, true);
            TabStop = true;
        }

        protected override EditorClassInfo EditorClassInfo { get { return sClassInfo; } }
        public new RepositoryItemPopupContainerEdit Properties { get { return (RepositoryItemPopupContainerEdit)base.Properties; } }

        protected override PopupBaseForm CreatePopupForm()
        {
            return Properties.PopupControl == null ? null : new PopupContainerForm(this);
        }
    }

    /// <summary>A number editor over a stock NumericUpDown; EditValue is a decimal.</summary>
    public class SpinEdit : BaseEdit
    {
        private static readonly EditorClassInfo sClassInfo = new EditorClassInfo("SpinEdit", typeof(SpinEdit), typeof(RepositoryItemSpinEdit),
            typeof(BaseSpinEditViewInfo), new BaseEditPainter(), true, EditImageIndexes.SpinEdit, null);
        private readonly NumericUpDown mSpin;

        public SpinEdit()
        {
            mSpin = new NumericUpDown { Minimum = decimal.MinValue, Maximum = decimal.MaxValue, DecimalPlaces = 3 };
            mSpin.ValueChanged += (s, e) => { if (!IsUpdatingDisplay) SetEditValueInternal(mSpin.Value); };
            AddInnerControl(mSpin);
            Height = mSpin.PreferredHeight;
            SetEditValueInternal(0m);
        }

        protected override EditorClassInfo EditorClassInfo { get { return sClassInfo; } }
        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }
        protected internal override Control EditingControl { get { return mSpin; } }

        public decimal Value { get { return EditValue is decimal d ? d : 0m; } set { EditValue = value; } }

        /// <summary>Numbers are kept as decimals; a value that is no number is kept as it is.</summary>
        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                object number = value;
                if (value is string text && decimal.TryParse(text, out decimal parsed))
                    number = parsed;
                else if (value is IConvertible && !(value is string) && !(value is DBNull))
                {
                    try { number = Convert.ToDecimal(value); }
                    catch (OverflowException) { }
                    catch (InvalidCastException) { }
                }
                base.EditValue = number;
            }
        }

        protected override void UpdateDisplay()
        {
            RepositoryItemSpinEdit p = Properties;
            bool unbounded = p.MinValue == 0m && p.MaxValue == 0m;
            mSpin.Minimum = unbounded ? decimal.MinValue : Math.Min(p.MinValue, p.MaxValue);
            mSpin.Maximum = unbounded ? decimal.MaxValue : Math.Max(p.MinValue, p.MaxValue);
            mSpin.Increment = p.Increment;
            mSpin.DecimalPlaces = p.IsFloatValue ? 3 : 0;
            mSpin.ReadOnly = p.ReadOnly;
            mSpin.InterceptArrowKeys = !p.ReadOnly;
            if (EditValue is decimal d)
                mSpin.Value = Math.Max(mSpin.Minimum, Math.Min(mSpin.Maximum, d));
        }
    }

    public class LabelControl : BaseControl
    {
        public LabelControl()
        {
            SetStyle(ControlStyles.Selectable, false);
            Size = new Size(63, 13);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }

    /// <summary>A push button over a stock Button; its click is this control's Click.</summary>
    public class SimpleButton : BaseControl
    {
        private readonly Button mButton;

        public SimpleButton()
        {
            mButton = new Button { Dock = DockStyle.Fill, UseVisualStyleBackColor = true };
            mButton.Click += (s, e) => OnClick(e);
            Controls.Add(mButton);
            Size = new Size(75, 23);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            mButton.Text = Text;
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Appearance is read only once, when the control is created, so later changes to it
            // are not shown, unlike the library's SimpleButton, which repaints when its appearance
            // changes.
            if (Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty)
            {
                mButton.UseVisualStyleBackColor = false;
                mButton.BackColor = Appearance.BackColor;
            }
        }

        public void PerformClick() { OnClick(EventArgs.Empty); }
    }

    /// <summary>The panel a popup container editor shows in its popup.</summary>
    public class PopupContainerControl : Panel
    {
        public PopupContainerControl()
        {
            BorderStyle = BorderStyle.FixedSingle;
            Visible = false;
        }
    }
}

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>The borderless form a popup editor opens below itself.</summary>
    public class PopupBaseForm : Form
    {
        private bool mModalChild;

        public PopupBaseForm(PopupBaseEdit ownerEdit)
        {
            OwnerEdit = ownerEdit;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            KeyPreview = true;
        }

        public PopupBaseEdit OwnerEdit { get; }

        /// <summary>The value the editor takes when the popup closes with acceptance.</summary>
        public virtual object ResultValue { get { return OwnerEdit?.EditValue; } }

        public virtual void ShowPopupForm()
        {
            Form owner = OwnerEdit?.FindForm();
            if (owner != null)
                Show(owner);
            else
                Show();
            Activate();
        }

        /// <summary>Closes the popup through its editor; accept hands ResultValue to the editor.</summary>
        protected void ClosePopup(bool accept)
        {
            if (OwnerEdit != null)
                OwnerEdit.ClosePopupForm(accept);
            else
                Close();
        }

        /// <summary>Runs a modal dialog from the popup without the popup closing on deactivation.</summary>
        protected DialogResult ShowModalChild(CommonDialog dialog)
        {
            mModalChild = true;
            try { return dialog.ShowDialog(this); }
            finally { mModalChild = false; }
        }

        /// <summary>Takes back any control the form only borrowed, before the form is disposed.</summary>
        internal protected virtual void ReleaseContent() { }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            var properties = OwnerEdit?.Properties;
            if (!mModalChild && Visible && (properties == null || properties.CloseOnOuterMouseClick))
                BeginInvoke(new Action(() => { if (Visible) ClosePopup(false); }));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                ClosePopup(false);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Enter)
            {
                ClosePopup(true);
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }
    }

    /// <summary>The colour popup: a palette, and the web and system colours, as the item allows.</summary>
    public class PopupColorEditForm : PopupBaseForm
    {
        private static readonly Color[] sPalette =
        {
            Color.White, Color.Silver, Color.Gray, Color.DimGray, Color.Black, Color.MistyRose, Color.LightCoral, Color.Red,
            Color.DarkRed, Color.Maroon, Color.LightYellow, Color.Khaki, Color.Yellow, Color.Gold, Color.Orange, Color.Honeydew,
            Color.LightGreen, Color.Lime, Color.Green, Color.DarkGreen, Color.LightCyan, Color.PaleTurquoise, Color.Cyan, Color.Teal,
            Color.DarkCyan, Color.AliceBlue, Color.LightSkyBlue, Color.Blue, Color.MediumBlue, Color.Navy, Color.Lavender, Color.Plum,
            Color.Magenta, Color.Purple, Color.Indigo, Color.Wheat, Color.Tan, Color.Peru, Color.Chocolate, Color.SaddleBrown,
        };
        private const int kCell = 18;
        private Color mResult;

        public PopupColorEditForm(ColorEdit ownerEdit) : base(ownerEdit)
        {
            mResult = ownerEdit != null ? ownerEdit.Color : Color.Empty;
            RepositoryItemColorEdit properties = ownerEdit?.Properties;
            Localizer localizer = Localizer.Active;

            var tabs = new TabControl { Dock = DockStyle.Fill };
            var palette = new Panel { Dock = DockStyle.Fill };
            palette.Paint += HandlePalettePaint;
            palette.MouseClick += (s, e) =>
            {
                int index = (e.Y / kCell) * 8 + e.X / kCell;
                if (e.X < 8 * kCell && index >= 0 && index < sPalette.Length)
                    OnColorSelected(sPalette[index]);
            };
            var custom = new TabPage(localizer.GetLocalizedString(StringId.ColorTabCustom));
            custom.Controls.Add(palette);
            if (properties == null || properties.ShowColorDialog)
            {
                var more = new Button { Text = "...", Dock = DockStyle.Bottom };
                more.Click += (s, e) =>
                {
                    using (var dialog = new ColorDialog { Color = mResult, FullOpen = true })
                        if (ShowModalChild(dialog) == DialogResult.OK)
                            OnColorSelected(dialog.Color);
                };
                custom.Controls.Add(more);
            }
            tabs.TabPages.Add(custom);
            if (properties == null || properties.ShowWebColors)
                tabs.TabPages.Add(CreateListPage(localizer.GetLocalizedString(StringId.ColorTabWeb), false));
            if (properties == null || properties.ShowSystemColors)
                tabs.TabPages.Add(CreateListPage(localizer.GetLocalizedString(StringId.ColorTabSystem), true));
            Controls.Add(tabs);
            ClientSize = new Size(8 * kCell + 16, 5 * kCell + 60);
        }

        public override object ResultValue { get { return mResult; } }


        /// <summary>A colour was picked: it becomes the result and the popup closes with acceptance.</summary>
        protected virtual void OnColorSelected(Color color)
        {
            mResult = color;
            ClosePopup(true);
        }

        private TabPage CreateListPage(string caption, bool system)
        {
            var list = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            foreach (KnownColor known in Enum.GetValues(typeof(KnownColor)))
            {
                Color color = Color.FromKnownColor(known);
                if (color.IsSystemColor == system && color.A == 255)
                    list.Items.Add(color.Name);
            }
            list.Click += (s, e) => { if (list.SelectedItem != null) OnColorSelected(Color.FromName((string)list.SelectedItem)); };
            var page = new TabPage(caption);
            page.Controls.Add(list);
            return page;
        }

        private void HandlePalettePaint(object sender, PaintEventArgs e)
        {
            for (int i = 0; i < sPalette.Length; ++i)
            {
                var cell = new Rectangle((i % 8) * kCell + 2, (i / 8) * kCell + 2, kCell - 4, kCell - 4);
                using (var brush = new SolidBrush(sPalette[i]))
                    e.Graphics.FillRectangle(brush, cell);
                e.Graphics.DrawRectangle(sPalette[i].ToArgb() == mResult.ToArgb() ? Pens.Red : Pens.Gray, cell);
            }
        }
    }

    /// <summary>The popup of a popup container editor: it shows the item's PopupControl.</summary>
    public class PopupContainerForm : PopupBaseForm
    {
        private readonly PopupContainerControl mContent;
        private readonly Control mFormerParent;

        public PopupContainerForm(PopupContainerEdit ownerEdit) : base(ownerEdit)
        {
            RepositoryItemPopupContainerEdit properties = ownerEdit.Properties;
            mContent = properties.PopupControl;
            mFormerParent = mContent.Parent;
            mContent.Dock = DockStyle.Fill;
            mContent.Visible = true;
            Controls.Add(mContent);
            if (properties.ShowPopupCloseButton)
            {
                var close = new Button { Text = Localizer.Active.GetLocalizedString(StringId.OK), Dock = DockStyle.Bottom };
                close.Click += (s, e) => ClosePopup(true);
                Controls.Add(close);
            }
            ClientSize = new Size(Math.Max(mContent.Width, ownerEdit.Width), mContent.Height + (properties.ShowPopupCloseButton ? 24 : 0));
        }

        protected internal override void ReleaseContent()
        {
            Controls.Remove(mContent);
            mContent.Visible = false;
            mContent.Dock = DockStyle.None;
            mFormerParent?.Controls.Add(mContent);
        }
    }
}
