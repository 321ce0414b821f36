using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Registrator;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MaxCustomControls
{
/// <summary>
/// Colour editor whose popup is an ExtendedPopupColorEditForm carrying a title and an alpha flag;
/// the open state is tracked here rather than by the base class.
/// </summary>
internal class ExtendedColorEditor : ColorEdit
{
    private bool mIsPopupOpen;
    private string mFormTitle;
    private bool mAlpha;

    public ExtendedColorEditor()
        : base()
    {
        mIsPopupOpen = false;
        mFormTitle = MaxCustomControlResources.ExtendedColorEditorDefaultTitle;
        mAlpha = false;
    }

    public ExtendedColorEditor(string formtitle, bool alpha)
        : base()
    {
        mIsPopupOpen = false;
        mFormTitle = formtitle;
        mAlpha = alpha;
    }

    public override bool IsPopupOpen
    {
        // Reports only what SetPopupOpen last stored, so whatever opens or closes the popup must
        // call SetPopupOpen to keep this accurate.
        get { return mIsPopupOpen; }
    }
    protected override EditorClassInfo EditorClassInfo
    {
        get { return sEditorClassInfo; }
    }
    protected override PopupBaseForm CreatePopupForm()
    {
        // Every popup created here is wired to HandleColorChanged, so colour changes in the form
        // reach this editor.
        ExtendedPopupColorEditForm form = new ExtendedPopupColorEditForm(this, mFormTitle, mAlpha);
        form.ColorChanged += HandleColorChanged;
        return form;
    }

    internal void SetPopupOpen(bool popupOpen)
    {
        mIsPopupOpen = popupOpen;
    }

    internal void HandleColorChanged(object sender, EventArgs e)
    {
        // Senders of any other type are ignored.
        ExtendedPopupColorEditForm form = sender as ExtendedPopupColorEditForm;
        if (form != null)
        {
            // ResultValue is cast straight to Color, so the form must always supply a Color here.
            this.Color = (Color)form.ResultValue;
            this.Refresh();
            this.Show();
        }
    }

    /// <summary>
    /// Registers this editor with its repository item, view info and standard colour painter, so
    /// the repository item and the editor resolve to these types.
    /// </summary>
    private static readonly EditorClassInfo sEditorClassInfo =
        new EditorClassInfo("ExtendedColorEdit", typeof(ExtendedColorEditor), typeof(MaxRepositoryItemColorEdit),
            typeof(MaxColorEditViewInfo), new DevExpress.XtraEditors.Drawing.ColorEditPainter(), true,
            EditImageIndexes.ColorEdit, typeof(DevExpress.Accessibility.PopupEditAccessible));
}
}
