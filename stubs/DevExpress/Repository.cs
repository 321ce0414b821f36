// Stands in for the commercial WinForms suite (namespaces DevExpress.XtraEditors.Repository and
// DevExpress.XtraEditors.Controls): repository items, the editor settings a tree-list column or an editor holds.
// An item creates its editor (CreateEditor), its cell view-info (CreateViewInfo) and its cell painter; Assign
// copies settings and event handlers, so an in-place editor raises the events the project wired on the item.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using CheckState = System.Windows.Forms.CheckState;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        private static readonly object sPropertiesChanged = new object();
        private static readonly object sMouseLeave = new object();
        private static readonly object sEditValueChanged = new object();
        private bool mReadOnly;
        private int mInitCount;

        public RepositoryItem() { }

        public string Name { get; set; } = "";
        public bool ReadOnly { get { return mReadOnly; } set { if (mReadOnly != value) { mReadOnly = value; OnPropertiesChanged(); } } }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public object Tag { get; set; }

        /// <summary>The editor these are the settings of, when they belong to one.</summary>
        internal BaseEdit OwnerEdit { get; set; }

        public event EventHandler PropertiesChanged { add { Events.AddHandler(sPropertiesChanged, value); } remove { Events.RemoveHandler(sPropertiesChanged, value); } }
        public event EventHandler MouseLeave { add { Events.AddHandler(sMouseLeave, value); } remove { Events.RemoveHandler(sMouseLeave, value); } }
        public event EventHandler EditValueChanged { add { Events.AddHandler(sEditValueChanged, value); } remove { Events.RemoveHandler(sEditValueChanged, value); } }

        public void BeginInit() { ++mInitCount; }
        public void EndInit() { if (mInitCount > 0 && --mInitCount == 0) OnPropertiesChanged(); }

        /// <summary>Copies the other item's settings, then its event handlers.</summary>
        public virtual void Assign(RepositoryItem item)
        {
            if (item == null || item == this)
                return;
            mReadOnly = item.ReadOnly;
            DisplayFormat.Assign(item.DisplayFormat);
            LookAndFeel.Style = item.LookAndFeel.Style;
            LookAndFeel.UseDefaultLookAndFeel = item.LookAndFeel.UseDefaultLookAndFeel;
            Tag = item.Tag;
            Events.AddHandlers(item.Events);
            OnPropertiesChanged();
        }

        public virtual object Clone()
        {
            var copy = (RepositoryItem)Activator.CreateInstance(GetType());
            copy.Assign(this);
            return copy;
        }

        public virtual BaseEdit CreateEditor() { return new TextEdit(); }

        public virtual BaseEditViewInfo CreateViewInfo() { return new BaseEditViewInfo(this); }

        public virtual BaseEditPainter CreatePainter() { return new BaseEditPainter(); }

        /// <summary>The text a cell shows for a value, through this item's view-info.</summary>
        public string GetDisplayText(object value)
        {
            BaseEditViewInfo viewInfo = CreateViewInfo();
            viewInfo.EditValue = value;
            return viewInfo.DisplayText;
        }

        protected virtual void OnPropertiesChanged()
        {
            if (mInitCount > 0)
                return;
            OwnerEdit?.OnPropertiesChangedInternal();
            (Events[sPropertiesChanged] as EventHandler)?.Invoke(this, EventArgs.Empty);
        }

        internal void RaiseMouseLeave(object sender, EventArgs e) { (Events[sMouseLeave] as EventHandler)?.Invoke(sender, e); }
        internal void RaiseEditValueChanged(object sender, EventArgs e) { (Events[sEditValueChanged] as EventHandler)?.Invoke(sender, e); }
        internal void RaiseEvent(object key, object sender, EventArgs e) { (Events[key] as EventHandler)?.Invoke(sender, e); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public override BaseEdit CreateEditor() { return new TextEdit(); }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles mTextEditStyle = TextEditStyles.Standard;

        public RepositoryItemButtonEdit() { Buttons = new EditorButtonCollection(); }

        public EditorButtonCollection Buttons { get; }
        public TextEditStyles TextEditStyle { get { return mTextEditStyle; } set { if (mTextEditStyle != value) { mTextEditStyle = value; OnPropertiesChanged(); } } }

        public override void Assign(RepositoryItem item)
        {
            if (item is RepositoryItemButtonEdit source)
            {
                mTextEditStyle = source.TextEditStyle;
                Buttons.Clear();
                foreach (EditorButton button in source.Buttons)
                    Buttons.Add(new EditorButton(button.Kind));
            }
            base.Assign(item);
        }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public bool CloseOnOuterMouseClick { get; set; } = true;
        public bool ShowPopupCloseButton { get; set; } = true;
        public bool PopupSizeable { get; set; } = true;

        public override void Assign(RepositoryItem item)
        {
            if (item is RepositoryItemPopupBase source)
            {
                CloseOnOuterMouseClick = source.CloseOnOuterMouseClick;
                ShowPopupCloseButton = source.ShowPopupCloseButton;
                PopupSizeable = source.PopupSizeable;
            }
            base.Assign(item);
        }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox() { Items = new ComboBoxItemCollection(this); }

        public ComboBoxItemCollection Items { get; }
        public int DropDownRows { get; set; } = 7;

        public override void Assign(RepositoryItem item)
        {
            if (item is RepositoryItemComboBox source)
            {
                DropDownRows = source.DropDownRows;
                Items.Clear();
                Items.AddRange((ICollection)source.Items);
            }
            base.Assign(item);
        }

        public override BaseEdit CreateEditor() { return new ComboBoxEdit(); }
        public override BaseEditViewInfo CreateViewInfo() { return new ComboBoxViewInfo(this); }

        internal void OnItemsChanged() { OwnerEdit?.OnPropertiesChangedInternal(); }
    }

    public class RepositoryItemColorEdit : RepositoryItemPopupBase
    {
        public bool ShowColorDialog { get; set; } = true;
        public HorzAlignment ColorAlignment { get; set; } = HorzAlignment.Near;
        public bool ShowSystemColors { get; set; } = true;
        public bool ShowWebColors { get; set; } = true;

        public override void Assign(RepositoryItem item)
        {
            if (item is RepositoryItemColorEdit source)
            {
                ShowColorDialog = source.ShowColorDialog;
                ColorAlignment = source.ColorAlignment;
                ShowSystemColors = source.ShowSystemColors;
                ShowWebColors = source.ShowWebColors;
            }
            base.Assign(item);
        }

        public override BaseEdit CreateEditor() { return new ColorEdit(); }
        public override BaseEditViewInfo CreateViewInfo() { return new ColorEditViewInfo(this); }
        public override BaseEditPainter CreatePainter() { return new ColorEditPainter(); }
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public PopupContainerControl PopupControl { get; set; }

        public override void Assign(RepositoryItem item)
        {
            if (item is RepositoryItemPopupContainerEdit source)
                PopupControl = source.PopupControl;
            base.Assign(item);
        }

        public override BaseEdit CreateEditor() { return new PopupContainerEdit(); }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public decimal Increment { get; set; } = 1m;
        public bool IsFloatValue { get; set; } = true;

        public override void Assign(RepositoryItem item)
        {
            if (item is RepositoryItemSpinEdit source)
            {
                MinValue = source.MinValue;
                MaxValue = source.MaxValue;
                Increment = source.Increment;
                IsFloatValue = source.IsFloatValue;
            }
            base.Assign(item);
        }

        public override BaseEdit CreateEditor() { return new SpinEdit(); }
        public override BaseEditViewInfo CreateViewInfo() { return new BaseSpinEditViewInfo(this); }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        internal static readonly object sCheckedChanged = new object();
        internal static readonly object sCheckStateChanged = new object();

        public CheckStyles CheckStyle { get; set; } = CheckStyles.Standard;
        public Image PictureChecked { get; set; }
        public Image PictureUnchecked { get; set; }
        public Image PictureGrayed { get; set; }
        public string Caption { get; set; } = "";

        public event EventHandler CheckedChanged { add { Events.AddHandler(sCheckedChanged, value); } remove { Events.RemoveHandler(sCheckedChanged, value); } }
        public event EventHandler CheckStateChanged { add { Events.AddHandler(sCheckStateChanged, value); } remove { Events.RemoveHandler(sCheckStateChanged, value); } }

        public override void Assign(RepositoryItem item)
        {
            if (item is RepositoryItemCheckEdit source)
            {
                CheckStyle = source.CheckStyle;
                PictureChecked = source.PictureChecked;
                PictureUnchecked = source.PictureUnchecked;
                PictureGrayed = source.PictureGrayed;
                Caption = source.Caption;
            }
            base.Assign(item);
        }

        /// <summary>The picture for a value when the check style is user-defined, else null.</summary>
        internal Image GetPicture(CheckState state)
        {
            if (CheckStyle != CheckStyles.UserDefined)
                return null;
            return state == CheckState.Checked ? PictureChecked : state == CheckState.Unchecked ? PictureUnchecked : PictureGrayed;
        }

        public override BaseEdit CreateEditor() { return new CheckEdit(); }
        public override BaseEditPainter CreatePainter() { return new CheckEditPainter(); }
    }

    /// <summary>The repository items a tree list holds, found by name.</summary>
    public class RepositoryItemCollection : CollectionBase
    {
        public RepositoryItem this[int index] { get { return (RepositoryItem)List[index]; } }

        /// <summary>The item with this name, or null.</summary>
        public RepositoryItem this[string name]
        {
            get
            {
                foreach (RepositoryItem item in List)
                    if (item.Name == name)
                        return item;
                return null;
            }
        }

        public int Add(RepositoryItem item) { return List.Contains(item) ? List.IndexOf(item) : List.Add(item); }
        public void Remove(RepositoryItem item) { List.Remove(item); }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, OK, Plus, Minus, Ellipsis, Redo, Undo, Combo, SpinUp, SpinDown, Delete, DropDown }

    /// <summary>How a check editor draws its box; UserDefined (16) draws the item's pictures.</summary>
    public enum CheckStyles { Standard = 0, Radio = 1, UserDefined = 16 }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Combo) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class EditorButtonCollection : CollectionBase
    {
        public EditorButton this[int index] { get { return (EditorButton)List[index]; } }
        public int Add(EditorButton button) { return List.Add(button); }
        public void AddRange(EditorButton[] buttons) { foreach (EditorButton button in buttons) List.Add(button); }
    }

    /// <summary>The items of a combo box; a change refreshes the editor that shows them.</summary>
    public class ComboBoxItemCollection : CollectionBase
    {
        private readonly Repository.RepositoryItemComboBox mOwner;
        private int mUpdateCount;

        public ComboBoxItemCollection(Repository.RepositoryItemComboBox owner) { mOwner = owner; }

        public object this[int index] { get { return List[index]; } set { List[index] = value; } }
        public int Add(object item) { return List.Add(item); }
        public void Insert(int index, object item) { List.Insert(index, item); }
        public void Remove(object item) { List.Remove(item); }
        public int IndexOf(object item) { return List.IndexOf(item); }
        public bool Contains(object item) { return List.Contains(item); }

        public void AddRange(object[] items) { AddRange((ICollection)items); }

        public void AddRange(ICollection items)
        {
            ++mUpdateCount;
            try { foreach (object item in items) List.Add(item); }
            finally { --mUpdateCount; }
            Changed();
        }

        protected override void OnClearComplete() { Changed(); }
        protected override void OnInsertComplete(int index, object value) { Changed(); }
        protected override void OnRemoveComplete(int index, object value) { Changed(); }
        protected override void OnSetComplete(int index, object oldValue, object newValue) { Changed(); }

        private void Changed()
        {
            if (mUpdateCount == 0)
                mOwner?.OnItemsChanged();
        }
    }

    /// <summary>The editors' built-in texts; Active is the localizer in force.</summary>
    public class Localizer
    {
        private static Localizer sActive = new Localizer();

        public static Localizer Active { get { return sActive; } set { sActive = value ?? new Localizer(); } }

        public virtual string GetLocalizedString(StringId id)
        {
            switch (id)
            {
                case StringId.None: return "";
                case StringId.CaptionError: return "Error";
                case StringId.InvalidValueText: return "Invalid Value";
                case StringId.CheckChecked: return "Checked";
                case StringId.CheckUnchecked: return "Unchecked";
                case StringId.CheckIndeterminate: return "Indeterminate";
                case StringId.OK: return "OK";
                case StringId.Cancel: return "Cancel";
                case StringId.TextEditMenuUndo: return "&Undo";
                case StringId.TextEditMenuCut: return "Cu&t";
                case StringId.TextEditMenuCopy: return "&Copy";
                case StringId.TextEditMenuPaste: return "&Paste";
                case StringId.TextEditMenuDelete: return "&Delete";
                case StringId.TextEditMenuSelectAll: return "Select &All";
                case StringId.ColorTabCustom: return "Custom";
                case StringId.ColorTabWeb: return "Web";
                case StringId.ColorTabSystem: return "System";
                default: return id.ToString();
            }
        }
    }

    public enum StringId
    {
        None, CaptionError, InvalidValueText, CheckChecked, CheckUnchecked, CheckIndeterminate, OK, Cancel,
        TextEditMenuUndo, TextEditMenuCut, TextEditMenuCopy, TextEditMenuPaste, TextEditMenuDelete, TextEditMenuSelectAll,
        ColorTabCustom, ColorTabWeb, ColorTabSystem
    }
}
