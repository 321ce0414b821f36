using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace MaxCustomControls
{
    /// <summary>
    /// Supplies translated texts for the editors' built-in strings.
    /// </summary>
    internal class MaxEditorLocalizer : Localizer
    {
        // localize per enum string - overridden
        public override string GetLocalizedString(StringId id)
        {
            switch (id)
            {
                // TextBox Edits
                case StringId.TextEditMenuUndo:
                    return MaxTreeListResources.TextEditMenuUndo;
                case StringId.TextEditMenuCut:
                    return MaxTreeListResources.TextEditMenuCut;
                case StringId.TextEditMenuCopy:
                    return MaxTreeListResources.TextEditMenuCopy;
                case StringId.TextEditMenuPaste:
                    return MaxTreeListResources.TextEditMenuPaste;
                case StringId.TextEditMenuDelete:
                    return MaxTreeListResources.TextEditMenuDelete;
                case StringId.TextEditMenuSelectAll:
                    return MaxTreeListResources.TextEditMenuSelectAll;

                // Color Edit
                case StringId.ColorTabCustom:
                    return MaxTreeListResources.ColorTabCustom;
                case StringId.ColorTabWeb:
                    return MaxTreeListResources.ColorTabWeb;
                case StringId.ColorTabSystem:
                    return MaxTreeListResources.ColorTabSystem;

                // Edit Value Error
                case StringId.None:
                    return MaxTreeListResources.None;
                case StringId.CaptionError:
                    return MaxTreeListResources.CaptionError;
                case StringId.InvalidValueText:
                    return MaxTreeListResources.InvalidValueText;
                case StringId.CheckChecked:
                    return MaxTreeListResources.CheckChecked;
                case StringId.CheckUnchecked:
                    return MaxTreeListResources.CheckUnchecked;
                case StringId.CheckIndeterminate:
                    return MaxTreeListResources.CheckIndeterminate;

                case StringId.OK:
                    return MaxTreeListResources.OK;

                case StringId.Cancel:
                    return MaxTreeListResources.Cancel;

                // Any id not listed keeps the default text.
                default:
                    return base.GetLocalizedString(id);
            }
        }
    }
}
