using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace MaxCustomControls
{
/// <summary>
/// Colour editor settings: the custom colour dialog is available, only the custom tab is shown, and
/// the swatch is centred.
/// </summary>
internal class MaxRepositoryItemColorEdit : RepositoryItemColorEdit
{
    #pragma warning disable CS3001
    #pragma warning disable CS3003
    public MaxRepositoryItemColorEdit()
        : base()
    {
        ShowColorDialog = true;
        #pragma warning disable CS0612
        #pragma warning disable 0619
        // The obsolete warnings are suppressed only around this property.
        ColorAlignment = HorzAlignment.Center;
        #pragma warning restore 0619
        #pragma warning restore CS0612

        /* User should not change system colors or web colors... leave them ms classic*/
        ShowSystemColors = false;
        ShowWebColors = false;

        this.Name = "RepositoryItemColorEdit";
    }

    /// <summary>
    /// Creates a new instance of ColorEditViewInfo to handle appearance, etc.
    /// </summary>
    public override BaseEditViewInfo CreateViewInfo()
    {
        // This view info hides the buttons and limits clicks to the colour box.
        return new MaxColorEditViewInfo(this);
    }
    
    /// <summary>
    /// Creates an instance of our repository editor for the color edit window.
    /// </summary>
    public override DevExpress.XtraEditors.BaseEdit CreateEditor()
    {
        // The editor is created with the default title and with alpha turned off.
        return new ExtendedColorEditor();
    }
    #pragma warning restore CS3001
    #pragma warning restore CS3003
}
}
