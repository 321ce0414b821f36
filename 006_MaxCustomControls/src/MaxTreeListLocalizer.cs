/*
 * Supplies the tree list's menu, footer summary, sorting, filter, find panel, print designer and
 * error texts from the application's own resource classes. GetLocalizedString answers each id it
 * knows with a resource property and hands every other id to the base localizer. As a result, the
 * application only has to provide texts for the ids listed here, and every remaining id still
 * shows the library's built-in text.
 */
using DevExpress.XtraTreeList.Localization;
using AMaxCustomControls = MaxCustomControls;

namespace MaxCustomControls {
    /// <summary>
    /// Has no fields, so every answer depends only on the id passed in and the current value of the
    /// resource property it reads.
    /// </summary>
    class MaxTreeListLocalizer : TreeListLocalizer {
        /// <summary>
        /// Each case returns directly, so an id that matches one case never reaches the base call
        /// at the end.
        /// </summary>
        public override string GetLocalizedString(TreeListStringId id) {
            switch(id) {
                // Captions for the footer context menu, one per summary kind a footer cell can
                // show: sum, minimum, maximum, count, average, none, and the all-nodes option.
                case TreeListStringId.MenuFooterSum:
                    return AMaxCustomControls.MaxTreeListResources.MenuFooterSum;
                case TreeListStringId.MenuFooterMin:
                    return AMaxCustomControls.MaxTreeListResources.MenuFooterMin;
                case TreeListStringId.MenuFooterMax:
                    return AMaxCustomControls.MaxTreeListResources.MenuFooterMax;
                case TreeListStringId.MenuFooterCount:
                    return AMaxCustomControls.MaxTreeListResources.MenuFooterCount;
                case TreeListStringId.MenuFooterAverage:
                    return AMaxCustomControls.MaxTreeListResources.MenuFooterAverage;
                case TreeListStringId.MenuFooterNone:
                    return AMaxCustomControls.MaxTreeListResources.MenuFooterNone;
                case TreeListStringId.MenuFooterAllNodes:
                    return AMaxCustomControls.MaxTreeListResources.MenuFooterAllNodes;
                // These Format ids expect format patterns rather than plain captions, so a
                // translated resource should keep the placeholders that the library's default
                // pattern has.
                case TreeListStringId.MenuFooterSumFormat:
                    return AMaxCustomControls.MaxTreeListResources.MenuFooterSumFormat;
                case TreeListStringId.MenuFooterMinFormat:
                    return AMaxCustomControls.MaxTreeListResources.MenuFooterMinFormat;
                case TreeListStringId.MenuFooterMaxFormat:
                    return AMaxCustomControls.MaxTreeListResources.MenuFooterMaxFormat;
                case TreeListStringId.MenuFooterCountFormat:
                    return AMaxCustomControls.MaxTreeListResources.MenuFooterCountFormat;
                case TreeListStringId.MenuFooterAverageFormat:
                    return AMaxCustomControls.MaxTreeListResources.MenuFooterAverageFormat;
                // Column header context menu captions for sorting up, sorting down and clearing
                // the sort.
                case TreeListStringId.MenuColumnSortAscending:
                    return AMaxCustomControls.MaxTreeListResources.MenuColumnSortAscending;
                case TreeListStringId.MenuColumnSortDescending:
                    return AMaxCustomControls.MaxTreeListResources.MenuColumnSortDescending;
                case TreeListStringId.MenuColumnClearSorting:
                    return AMaxCustomControls.MaxTreeListResources.MenuColumnClearSorting;
                // The column chooser menu item and the customization form caption below read the
                // same resource from the general control resources rather than the tree list
                // resources, so editing that one text renames both.
                case TreeListStringId.MenuColumnColumnChooser:
                    return AMaxCustomControls.MaxCustomControlResources.ColumnChooserText;
                case TreeListStringId.MenuColumnBestFit:
                    return AMaxCustomControls.MaxTreeListResources.MenuColumnBestFit;
                case TreeListStringId.MenuColumnBestFitAllColumns:
                    return AMaxCustomControls.MaxTreeListResources.MenuColumnBestFitAllColumns;
                case TreeListStringId.CustomizationFormText:
                    return AMaxCustomControls.MaxCustomControlResources.ColumnChooserText;
                // Header and description text shown by the print designer.
                case TreeListStringId.PrintDesignerHeader:
                    return AMaxCustomControls.MaxTreeListResources.PrintDesignerHeader;
                case TreeListStringId.PrintDesignerDescription:
                    return AMaxCustomControls.MaxTreeListResources.PrintDesignerDescription;
                // These texts appear in exceptions and error windows rather than in menus: an
                // invalid node argument, a multi-select call that the current mode does not
                // support, and, further down, the error window caption.
                case TreeListStringId.InvalidNodeExceptionText:
                    return AMaxCustomControls.MaxTreeListResources.InvalidNodeExceptionText;
                case TreeListStringId.MultiSelectMethodNotSupported:
                    return AMaxCustomControls.MaxTreeListResources.MultiSelectMethodNotSupported;
                case TreeListStringId.CustomizationFormColumnHint:
                    return AMaxCustomControls.MaxTreeListResources.CustomizationFormColumnHint;
                case TreeListStringId.FilterPanelCustomizeButton:
                    return AMaxCustomControls.MaxTreeListResources.FilterPanelCustomizeButton;
                case TreeListStringId.WindowErrorCaption:
                    return AMaxCustomControls.MaxTreeListResources.WindowErrorCaption;
                // Buttons and caption of the filter editor dialog.
                case TreeListStringId.FilterEditorOkButton:
                    return AMaxCustomControls.MaxTreeListResources.FilterEditorOkButton;
                case TreeListStringId.FilterEditorCancelButton:
                    return AMaxCustomControls.MaxTreeListResources.FilterEditorCancelButton;
                case TreeListStringId.FilterEditorApplyButton:
                    return AMaxCustomControls.MaxTreeListResources.FilterEditorApplyButton;
                case TreeListStringId.FilterEditorCaption:
                    return AMaxCustomControls.MaxTreeListResources.FilterEditorCaption;
                case TreeListStringId.MenuColumnShowAutoFilterRow:
                    return AMaxCustomControls.MaxTreeListResources.MenuColumnAutoFilterRowHide;
                case TreeListStringId.MenuColumnHideAutoFilterRow:
                    return AMaxCustomControls.MaxTreeListResources.MenuColumnAutoFilterRowShow;
                case TreeListStringId.MenuColumnFilterEditor:
                    return AMaxCustomControls.MaxTreeListResources.MenuColumnFilterEditor;
                case TreeListStringId.MenuColumnClearFilter:
                    return AMaxCustomControls.MaxTreeListResources.MenuColumnClearFilter;
                // Entries offered in a column's filter popup for all values, blank values and
                // non-blank values.
                case TreeListStringId.PopupFilterAll:
                    return AMaxCustomControls.MaxTreeListResources.PopupFilterAll;
                case TreeListStringId.PopupFilterBlanks:
                    return AMaxCustomControls.MaxTreeListResources.PopupFilterBlanks;
                case TreeListStringId.PopupFilterNonBlanks:
                    return AMaxCustomControls.MaxTreeListResources.PopupFilterNonBlanks;
                case TreeListStringId.MenuColumnShowFindPanel:
                    return AMaxCustomControls.MaxTreeListResources.MenuColumnFindFilterHide;
                case TreeListStringId.MenuColumnHideFindPanel:
                    return AMaxCustomControls.MaxTreeListResources.MenuColumnFindFilterShow;
                // Find panel buttons and the prompt shown while its search box is empty.
                case TreeListStringId.FindControlFindButton:
                    return AMaxCustomControls.MaxTreeListResources.FindControlFindButton;
                case TreeListStringId.FindControlClearButton:
                    return AMaxCustomControls.MaxTreeListResources.FindControlClearButton;
                case TreeListStringId.MenuColumnExpressionEditor:
                    return AMaxCustomControls.MaxTreeListResources.MenuColumnExpressionEditor;
                case TreeListStringId.FindNullPrompt:
                    return AMaxCustomControls.MaxTreeListResources.FindNullPrompt;
            }
            // Every id not matched above gets the library's built-in text.
            return base.GetLocalizedString(id);
        }
    }

}
