using System;
using ExplorerFramework;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using System.Collections.ObjectModel;
using DevExpress.XtraTreeList.Localization;
using System.ComponentModel;
using CSharpUtilities;
using DevExpress.Utils.Menu;
using System.Collections.Generic;
using C = System.Drawing.Color;

namespace MaxCustomControls.AdvancedSearch
{
    public partial class ConditionListControl : MaxUserControl
    {
        private MaxTreeList mTreeList;
        private SimpleButton mButtonAdd;
        private SimpleButton mButtonRemove;
        private Panel mPanelConditionEdit;
        private RadioButton mMatchAll;
        private RadioButton mMatchAny;
        private ConditionEditor mConditionEdit;
        private RepositoryItemComboBox mPropertyNames;
        private RepositoryItemComboBox mComparisonNames;
        private ConditionHelper mConditionHelper;
        private ConditionListDataSource mDataSource = new ConditionListDataSource();

        #region Initialization
        /// <summary>
        /// Sets up the controls so that the user is able to choose conditions which to populate the treelist
        /// </summary>
        /// <param name="dataFacade">A dataFacade corresponding to the scene</param>
        /// <param name="comparisonManager">A ComparisonControl manager, mostly used to determine which methods exist</param>
        public ConditionListControl(DataFacade dataFacade, ComparisonControlManager comparisonManager)
        {
            // The child controls are created here, so this must run before anything below touches
            // mPanelConditionEdit, the radio buttons or the tree list.
            this.InitializeComponent();
            // The helper must exist before InitializeComponentLocal, which fills the property
            // dropdown from it.
            this.mConditionHelper = new ConditionHelper(dataFacade, comparisonManager);
            this.mConditionEdit = new ConditionEditor(dataFacade, comparisonManager);
            this.mPanelConditionEdit.Controls.Add(this.mConditionEdit);
            this.mConditionEdit.Anchor = AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Bottom;
            // Both radio buttons are set through the MatchAll setter, so the pair starts in a
            // consistent state no matter what the designer code left.
            this.MatchAll = true; // match all is default
            // This runs last because it binds the tree list and wires handlers to mConditionEdit,
            // both of which must already exist.
            this.InitializeComponentLocal();
        }
        #endregion

        /// <summary>
        /// Create a predicate based on this user control
        /// </summary>
        /// <returns>A predicate that can be used on a SceneNodeList or LayerList</returns>
        public Predicate<TraversalNode> CreatePredicate()
        {
            // The radio state is read when this is called, not when conditions are added, so
            // switching All/Any later changes the predicate that is returned.
            if (this.MatchAll)
            {
                return this.mDataSource.CreateMatchAllPredicate();
            }
            else
            {
                return this.mDataSource.CreateMatchAnyPredicate();
            }
        }

        #region Accessors

        /// <summary>
        /// Public accessor to this control's DataSource
        /// </summary>
        internal ConditionListDataSource DataSource
        {
            get
            {
                return this.mDataSource;
            }
            set
            {
                // The setter only swaps the list. The tree list stays bound to the old one until
                // RefreshDataSource is called.
                this.mDataSource = value;
            }
        }

        /// <summary>
        /// Gets/sets whether all conditions must be satisfied
        /// </summary>
        public bool MatchAll
        {
            get
            {
                return this.mMatchAll.Checked;
            } // ~get

            set
            {
                this.mMatchAll.Checked = value;
                // Both buttons are set explicitly so that MatchAny always holds the opposite of
                // MatchAll, even before the group is shown.
                this.mMatchAny.Checked = !value;
            } // ~set
        }

        #endregion

        #region Edit Event Handling
        /// <summary>
        /// Respond to add button being clicked.
        /// Will create a new condition based on what is shown in the mConditionEdit control.
        /// If the condition isn't a duplicate it will be added.
        /// </summary>
        private void HandleButtonAddClicked(object sender, EventArgs e)
        {
            Condition newCondition = this.mConditionEdit.CreateCondition();
            // A null result means the editor could not build a condition. Duplicates are found
            // through Condition.Equals, so an identical condition is silently ignored.
            if (newCondition != null && !this.IsDuplicateCondition(newCondition))
            {
                this.mDataSource.Add(newCondition);
                // The tree list does not notice additions to its data source on its own, so the
                // rows must be reloaded here.
                this.mTreeList.RefreshDataSource();
            }
        } // ~function HandleButtonAddClicked

        /// <summary>
        /// Respond to remove button being clicked.
        /// Will remove all selected nodes from this control's TreeList.
        /// </summary>
        private void HandleButtonRemoveClicked(object sender, EventArgs e)
        {
            this.mTreeList.DeleteSelectedNodes();
        } // ~function HandleButtonRemoveClicked

        /// <summary>
        /// Handle the cell values being changed
        /// </summary>
        private void HandleCellValueChanged(object sender, EventArgs e)
        {
            if (this.mTreeList.FocusedColumn.FieldName == ConditionListControl.kPropertyNameField)
            {
                this.ApplyPropertyChange(this.GetFocusedCondition());
            }
            else if (this.mTreeList.FocusedColumn.FieldName == ConditionListControl.kOperatorTextField)
            {
                this.ApplyComparisonOperatorChange(this.GetFocusedCondition());
            }
            else if (this.mTreeList.FocusedColumn.FieldName == ConditionListControl.kDisplayValueTextField && this.mTreeList.ActiveEditor as DevExpress.XtraEditors.PopupContainerEdit == null)
            {
                this.ApplyReferenceValueChange(this.GetFocusedCondition());
            }
            // Update the column widths
            this.mTreeList.BestFitColumns();
        } // ~function HandleCellValueChanged

        /// <summary>
        /// Apply a new property name
        /// </summary>
        /// <param name="focusedCondition">The current focused condition in the TreeList</param>
        private void ApplyPropertyChange(Condition focusedCondition)
        {
            if (this.mTreeList.ActiveEditor != null && focusedCondition != null)
            {
                // The property is matched by its display name, as shown in the dropdown. If the
                // name is not found, the condition keeps its old property.
                PropertyDescriptor newPropertyDescriptor = this.mConditionHelper.GetPropertyDescriptorByDisplayName(this.mTreeList.ActiveEditor.EditValue.ToString());
                if (newPropertyDescriptor != null)
                {
                    focusedCondition.CurrentProperty = newPropertyDescriptor;
                }
            }
        } // ~function ApplyPropertyChange

        /// <summary>
        /// Apply a new comparison operator
        /// </summary>
        /// <param name="focusedCondition">The current focused condition in the TreeList</param>
        private void ApplyComparisonOperatorChange(Condition focusedCondition)
        {
            if (this.mTreeList.ActiveEditor != null && focusedCondition != null)
            {
                // The operator text is resolved against the condition's current property, so the
                // same text can map to a different comparison control for a different property.
                ComparisonControlPrototypeBase newComparisonControl = this.mConditionHelper.GetComparisonControlByOperatorText(focusedCondition.CurrentProperty, this.mTreeList.ActiveEditor.EditValue.ToString());
                if (newComparisonControl != null)
                {
                    // If the text is unknown for that property, the old comparison control is
                    // kept.
                    focusedCondition.ComparisonControl = newComparisonControl;
                }
            }
        } // ~function ApplyComparisonOperatorChange

        /// <summary>
        /// Apply a new reference value
        /// </summary>
        /// <param name="focusedCondition">The current focused condition in the TreeList</param>
        private void ApplyReferenceValueChange(Condition focusedCondition)
        {
            if (this.mTreeList.ActiveEditor != null && focusedCondition != null)
            {
                // CurrentValue takes an argument array, so the single edited value is wrapped as
                // its only element.
                object[] referenceArgs = { this.mTreeList.ActiveEditor.EditValue };
                focusedCondition.ComparisonControl.CurrentValue = referenceArgs;
            }
        } // ~function ApplyReferenceValueChange

        /// <summary>
        /// Modifies the editor that's shown. 
        /// Shows a dropdown of property names or comparison operators,
        /// depending on which column is focused.
        /// </summary>
        private void HandleShowingEditor(object sender, CancelEventArgs e)
        {
            // Exit early
            if (this.mDataSource.Count < 0 || this.mTreeList.FocusedColumn == null || this.mTreeList.FocusedNode == null)
            {
                return;
            }
            if (this.mTreeList.FocusedColumn.FieldName == ConditionListControl.kPropertyNameField)
            {
                // Show a dropdown for selecting new property names
                this.mTreeList.FocusedColumn.ColumnEdit = this.mTreeList.RepositoryItems[this.mPropertyNames.Name];
            }
            else if (this.mTreeList.FocusedColumn.FieldName == ConditionListControl.kOperatorTextField)
            {
                // Show a dropdown for selecting new comparison operators
                ReadOnlyCollection<ComparisonControlPrototypeBase> comparisons = this.mConditionHelper.GetAvailableComparisons(this.GetFocusedCondition());
                // The list is rebuilt on every edit, so each row only offers the operators
                // available for its own condition's property.
                this.mComparisonNames.Items.Clear();
                foreach (ComparisonControlPrototypeBase comparison in comparisons)
                {
                    this.mComparisonNames.Items.Add(comparison.OperatorText);
                }
                this.mTreeList.FocusedColumn.ColumnEdit = this.mComparisonNames;
            }
        } // ~function HandleShowingEditor

        /// <summary>
        /// Supplies the editor for a reference value cell,
        /// built from a copy of the condition's comparison control.
        /// </summary>
        private void HandleReferenceValueFocused(object sender, GetCustomNodeCellEditEventArgs e)
        {
            // Exit early
            if (this.mDataSource.Count <= 0 || e.Node == null || e.Column.FieldName != ConditionListControl.kDisplayValueTextField || this.mDataSource[e.Node.Id].ComparisonControl.Controls == null)
            {
                return;
            }
            // A clone is used because CreateRepositoryItem may add the control to a popup
            // container, which would take it away from the condition that owns it.
            ComparisonControlPrototypeBase comparisonControlClone = this.mDataSource[e.Node.Id].ComparisonControl.Clone();
            e.RepositoryItem = this.CreateRepositoryItem(comparisonControlClone);
        } // ~function HandleReferenceValueFocused

        /// <summary>
        /// Enable the remove button if the tree list has at least one selected item
        /// </summary>
        private void HandleRemoveButtonState(object sender, EventArgs e)
        {
            // The Remove button is disabled when nothing is selected, so HandleButtonRemoveClicked
            // is only reached with a selection.
            this.mButtonRemove.Enabled = 0 < this.mTreeList.Selection.Count;
        } // function HandleRemoveButtonState

        /// <summary>
        /// Set the state of the add button
        /// </summary>
        private void HandleAddButtonState(object sender, EventArgs e)
        {
            // The Add button follows the editor's validity. It starts disabled in
            // InitializeComponent until the editor first raises ConditionValidChanged.
            this.mButtonAdd.Enabled = this.mConditionEdit.ConditionValid;
        } // function HandleAddButtonState
        #endregion

        #region Helper Methods

        /// <summary>
        /// Create a RepositoryItem to edit a comparison control.
        /// This function determines the correct editing method for the control
        /// </summary>
        /// <param name="control">A ComparisonControl to be edited</param>
        /// <returns>A RepositoryItem that can draw the comparison control</returns>
        private RepositoryItem CreateRepositoryItem(ComparisonControlPrototypeBase control)
        {
            // The number of child controls chooses the editor. One control gets an inline item,
            // more than one get a popup, and none get a plain item with no special editing.
            int numControls = control.Controls.Count;
            // None of the standard editors worked, so I wrote one from scratch.
            if (numControls == 1)
            {
                return new ReferenceValueRepositoryItem(control);
            } // ~if numControls == 1
            else if (numControls > 1)
            {
                RepositoryItemPopupContainerEdit repoItem = new RepositoryItemPopupContainerEdit();
                PopupContainerControl popupControl = new PopupContainerControl();
                popupControl.Controls.Add(control);
                repoItem.PopupControl = popupControl;
                // The popup stays open on outside clicks, has no close button and cannot be
                // resized, so its size always matches the hosted comparison control.
                repoItem.CloseOnOuterMouseClick = false;
                repoItem.ShowPopupCloseButton = false;
                repoItem.PopupSizeable = false;
                repoItem.PopupControl.Size = control.Size;
                return repoItem;
            }// ~else if numControls > 1
            else
            {
                return new RepositoryItem();
            }
        } // ~function CreateRepositoryItem

        /// <summary>
        /// Returns the condition corresponding to the focused treelist row.
        /// If no row is focused, this will return null.
        /// </summary>
        /// <returns>The condition corresponding to the focused row</returns>
        private Condition GetFocusedCondition()
        {
            if (this.mTreeList.FocusedNode == null)
            {
                return null;

            }
            // The node Id is used directly as an index into the data source. This relies on the
            // flat list keeping node ids in the same order as the conditions.
            int focusedRow = this.mTreeList.FocusedNode.Id;
            return this.mDataSource[focusedRow];
        } // ~function GetFocusedCondition

        private bool IsDuplicateCondition(Condition condition)
        {
            // This is a linear scan: each add costs one Equals call per existing condition.
            foreach (Condition c in this.mDataSource)
            {
                if (c.Equals(condition))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Initializes this control (does not include subcontrols)
        /// </summary>
        private void InitializeComponentLocal()
        {
            this.mButtonAdd.Text = MaxCustomControlResources.AddButtonText;
            this.mButtonRemove.Text = MaxCustomControlResources.RemoveButtonText;

            this.mButtonAdd.Click += this.HandleButtonAddClicked;
            this.mButtonRemove.Click += this.HandleButtonRemoveClicked;
            this.mTreeList.CustomNodeCellEdit += this.HandleReferenceValueFocused;
            this.mTreeList.ShownEditor += this.HandleShownEditor;
            this.mTreeList.ShowingEditor += this.HandleShowingEditor;
            this.mTreeList.SelectionChanged += this.HandleRemoveButtonState;
            this.mConditionEdit.ConditionValidChanged += this.HandleAddButtonState;

            this.mMatchAll.Text = MaxCustomControlResources.MatchAllText;
            this.mMatchAny.Text = MaxCustomControlResources.MatchAnyText;
            this.RefreshDataSource();
            this.mPropertyNames = new RepositoryItemComboBox();
            this.mPropertyNames.TextEditStyle = TextEditStyles.DisableTextEditor;
            // This name is the key HandleShowingEditor uses to look the item up in
            // RepositoryItems.
            this.mPropertyNames.Name = "PropertyColumnRepositoryItem";
            this.mPropertyNames.PropertiesChanged += this.mTreeList.CloseEditorOnEvent;
            // The property names are loaded once, when the control is built, and are not reloaded
            // afterwards.
            this.mPropertyNames.Items.AddRange(this.mConditionHelper.GetPropertyDisplayNamesList());
            this.mTreeList.RepositoryItems.Add(this.mPropertyNames);
            // Empty combobox to start off (gets written to later)
            this.mComparisonNames = new RepositoryItemComboBox();
            this.mComparisonNames.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.mComparisonNames.PropertiesChanged += this.mTreeList.CloseEditorOnEvent;
        } // ~function InitializeComponentLocal

        /// <summary>
        /// Gets a treelist refreshed with this control's datasource
        /// </summary>
        internal void RefreshDataSource()
        {
            // The menu handler is attached here rather than in the constructor so that it goes
            // onto the tree list that is being bound.
            this.mTreeList.PopupMenuShowing += this.HandleShowTreeListMenu; // must create here because I need the treelist created
            this.mTreeList.DataSource = this.mDataSource;
            // The columns generated here are cleared below. The fixed three-column layout replaces
            // them.
            this.mTreeList.PopulateColumns();
            this.mTreeList.BestFitColumns();
            this.mTreeList.ExpandAll();
            // The columns are rebuilt by hand so that only these three fields are shown, in a
            // fixed order.
            this.mTreeList.Columns.Clear();
            this.mTreeList.Columns.Add();
            this.mTreeList.Columns.Add();
            this.mTreeList.Columns.Add();
            this.mTreeList.Columns[0].FieldName = ConditionListControl.kPropertyNameField;
            this.mTreeList.Columns[1].FieldName = ConditionListControl.kOperatorTextField;
            this.mTreeList.Columns[2].FieldName = ConditionListControl.kDisplayValueTextField;
            // Columns can only be looked up by field name after the FieldName assignments above,
            // so this order must be kept.
            this.mTreeList.Columns[ConditionListControl.kPropertyNameField].VisibleIndex = 0;
            this.mTreeList.Columns[ConditionListControl.kOperatorTextField].VisibleIndex = 1;
            this.mTreeList.Columns[ConditionListControl.kDisplayValueTextField].VisibleIndex = 2;
            this.mTreeList.Columns[ConditionListControl.kPropertyNameField].Caption = MaxCustomControlResources.ConditionListPropertyCaption;
            this.mTreeList.Columns[ConditionListControl.kOperatorTextField].Caption = MaxCustomControlResources.ConditionListConditionCaption;
            this.mTreeList.Columns[ConditionListControl.kDisplayValueTextField].Caption = MaxCustomControlResources.ConditionListReferenceValueCaption;
            // Every column is editable. HandleShowingEditor and HandleReferenceValueFocused then
            // supply the editor that fits each one.
            this.mTreeList.Columns[ConditionListControl.kPropertyNameField].OptionsColumn.AllowEdit = true;
            this.mTreeList.Columns[ConditionListControl.kOperatorTextField].OptionsColumn.AllowEdit = true;
            this.mTreeList.Columns[ConditionListControl.kDisplayValueTextField].OptionsColumn.AllowEdit = true;
            this.mTreeList.Columns[ConditionListControl.kPropertyNameField].OptionsColumn.AllowMove = false;
            this.mTreeList.Columns[ConditionListControl.kOperatorTextField].OptionsColumn.AllowMove = false;
            this.mTreeList.Columns[ConditionListControl.kDisplayValueTextField].OptionsColumn.AllowMove = false;
            this.mTreeList.Columns[ConditionListControl.kPropertyNameField].OptionsColumn.FixedWidth = true;
            // All three columns use a fixed 200-pixel width, which together fill about the
            // 639-pixel width of the tree list before DPI scaling.
            this.mTreeList.Columns[ConditionListControl.kPropertyNameField].Width = 200;
            this.mTreeList.Columns[ConditionListControl.kOperatorTextField].OptionsColumn.FixedWidth = true;
            this.mTreeList.Columns[ConditionListControl.kOperatorTextField].Width = 200;
            this.mTreeList.Columns[ConditionListControl.kDisplayValueTextField].OptionsColumn.FixedWidth = true;
            this.mTreeList.Columns[ConditionListControl.kDisplayValueTextField].Width = 200;
        } // ~function RefreshDataSource

        /// <summary>
        /// Removes the option to add or remove columns from the tree list's menu
        /// </summary>
        private void HandleShowTreeListMenu(object sender, PopupMenuShowingEventArgs e)
        {
            // Only the column header menu is changed. Row and empty-area menus are left as they
            // are.
            if (this.mTreeList.CalcHitInfo(e.Point).HitInfoType == HitInfoType.Column)
            {
                foreach (DXMenuItem item in e.Menu.Items)
                {
                    TreeListStringId? tag;
                    // get the tag and make sure it can be casted to the TreeListStringId nullable type so that comparisons can be made
                    if ((tag = item.Tag as TreeListStringId?) != null)
                    {
                        if (tag == TreeListStringId.MenuColumnAddRemoveColumns)
                        {
                            // The loop breaks straight after Remove, because changing the
                            // collection while iterating it with foreach would throw.
                            e.Menu.Items.Remove(item);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Initialize the child controls separately
        /// </summary>
        private void InitializeComponent()
        {
            this.mTreeList = new MaxTreeList();
            this.mButtonAdd = new SimpleButton();
            this.mButtonRemove = new SimpleButton();
            this.mPanelConditionEdit = new Panel();
            this.mMatchAll = new RadioButton();
            this.mMatchAny = new RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.mTreeList)).BeginInit();
            this.SuspendLayout();
            // 
            // mTreeList
            // 
            this.mTreeList.Appearance.Empty.BackColor = C.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.mTreeList.Appearance.Empty.Options.UseBackColor = true;
            this.mTreeList.Appearance.EvenRow.BackColor = C.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.mTreeList.Appearance.EvenRow.BackColor2 = C.GhostWhite;
            this.mTreeList.Appearance.EvenRow.ForeColor = C.Black;
            this.mTreeList.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.mTreeList.Appearance.EvenRow.Options.UseBackColor = true;
            this.mTreeList.Appearance.EvenRow.Options.UseForeColor = true;
            this.mTreeList.Appearance.FocusedCell.BackColor = C.FromArgb(255, 255, 225);
            this.mTreeList.Appearance.FocusedCell.ForeColor = C.Black;
            this.mTreeList.Appearance.FocusedCell.Options.UseBackColor = true;
            this.mTreeList.Appearance.FocusedCell.Options.UseForeColor = true;
            this.mTreeList.Appearance.FocusedRow.BackColor = C.Navy;
            this.mTreeList.Appearance.FocusedRow.BackColor2 = C.FromArgb(50, 50, 178);
            this.mTreeList.Appearance.FocusedRow.ForeColor = C.White;
            this.mTreeList.Appearance.FocusedRow.Options.UseBackColor = true;
            this.mTreeList.Appearance.FocusedRow.Options.UseForeColor = true;
            this.mTreeList.Appearance.FooterPanel.BackColor = C.Silver;
            this.mTreeList.Appearance.FooterPanel.BorderColor = C.Silver;
            this.mTreeList.Appearance.FooterPanel.ForeColor = C.Black;
            this.mTreeList.Appearance.FooterPanel.Options.UseBackColor = true;
            this.mTreeList.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.mTreeList.Appearance.FooterPanel.Options.UseForeColor = true;
            this.mTreeList.Appearance.GroupButton.BackColor = C.Silver;
            this.mTreeList.Appearance.GroupButton.BorderColor = C.Silver;
            this.mTreeList.Appearance.GroupButton.ForeColor = C.Black;
            this.mTreeList.Appearance.GroupButton.Options.UseBackColor = true;
            this.mTreeList.Appearance.GroupButton.Options.UseBorderColor = true;
            this.mTreeList.Appearance.GroupButton.Options.UseForeColor = true;
            this.mTreeList.Appearance.GroupFooter.BackColor = C.FromArgb(202, 202, 202);
            this.mTreeList.Appearance.GroupFooter.BorderColor = C.FromArgb(202, 202, 202);
            this.mTreeList.Appearance.GroupFooter.ForeColor = C.Black;
            this.mTreeList.Appearance.GroupFooter.Options.UseBackColor = true;
            this.mTreeList.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.mTreeList.Appearance.GroupFooter.Options.UseForeColor = true;
            this.mTreeList.Appearance.HeaderPanel.BackColor = C.Silver;
            this.mTreeList.Appearance.HeaderPanel.BorderColor = C.Silver;
            this.mTreeList.Appearance.HeaderPanel.Font = new Font("Tahoma", 8F, ((FontStyle)((FontStyle.Bold))));
            this.mTreeList.Appearance.HeaderPanel.ForeColor = C.Black;
            this.mTreeList.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.mTreeList.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.mTreeList.Appearance.HeaderPanel.Options.UseFont = true;
            this.mTreeList.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.mTreeList.Appearance.HideSelectionRow.BackColor = C.Gray;
            this.mTreeList.Appearance.HideSelectionRow.ForeColor = C.FromArgb(212, 208, 200);
            this.mTreeList.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.mTreeList.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.mTreeList.Appearance.HorzLine.BackColor = C.Silver;
            this.mTreeList.Appearance.HorzLine.Options.UseBackColor = true;
            this.mTreeList.Appearance.OddRow.BackColor = C.White;
            this.mTreeList.Appearance.OddRow.BackColor2 = C.White;
            this.mTreeList.Appearance.OddRow.ForeColor = C.Black;
            this.mTreeList.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.mTreeList.Appearance.OddRow.Options.UseBackColor = true;
            this.mTreeList.Appearance.OddRow.Options.UseForeColor = true;
            this.mTreeList.Appearance.Preview.BackColor = C.White;
            this.mTreeList.Appearance.Preview.ForeColor = C.Navy;
            this.mTreeList.Appearance.Preview.Options.UseBackColor = true;
            this.mTreeList.Appearance.Preview.Options.UseForeColor = true;
            this.mTreeList.Appearance.Row.BackColor = C.White;
            this.mTreeList.Appearance.Row.ForeColor = C.Black;
            this.mTreeList.Appearance.Row.Options.UseBackColor = true;
            this.mTreeList.Appearance.Row.Options.UseForeColor = true;
            this.mTreeList.Appearance.SelectedRow.BackColor = C.FromArgb(10, 10, 138);
            this.mTreeList.Appearance.SelectedRow.ForeColor = C.White;
            this.mTreeList.Appearance.SelectedRow.Options.UseBackColor = true;
            this.mTreeList.Appearance.SelectedRow.Options.UseForeColor = true;
            this.mTreeList.Appearance.TreeLine.BackColor = C.FromArgb(58, 58, 58);
            this.mTreeList.Appearance.TreeLine.Options.UseBackColor = true;
            this.mTreeList.Appearance.VertLine.BackColor = C.Silver;
            this.mTreeList.Appearance.VertLine.Options.UseBackColor = true;
            this.mTreeList.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            this.mTreeList.Location = new Point(0, DPIUtilities.DPIScaleDimension(85));
            this.mTreeList.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.mTreeList.LookAndFeel.UseDefaultLookAndFeel = false;
            this.mTreeList.OptionsView.ShowHorzLines = false;
            this.mTreeList.OptionsView.ShowIndicator = false;
            this.mTreeList.OptionsView.EnableAppearanceEvenRow = true;
            this.mTreeList.OptionsView.EnableAppearanceOddRow = true;
            this.mTreeList.Name = "mTreeList";
            this.mTreeList.OptionsBehavior.ImmediateEditor = false;
            this.mTreeList.OptionsSelection.MultiSelect = true;
            this.mTreeList.Size = new Size(DPIUtilities.DPIScaleDimension(639), DPIUtilities.DPIScaleDimension(114));
            this.mTreeList.TabIndex = 4;
            // 
            // mButtonAdd
            // 
            this.mButtonAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.mButtonAdd.Appearance.BackColor = C.Silver;
            this.mButtonAdd.Appearance.BackColor2 = C.Silver;
            this.mButtonAdd.Appearance.BorderColor = C.Silver;
            this.mButtonAdd.Appearance.Options.UseBackColor = true;
            this.mButtonAdd.Appearance.Options.UseBorderColor = true;
            this.mButtonAdd.Location = new Point(DPIUtilities.DPIScaleDimension(480), DPIUtilities.DPIScaleDimension(56));
            this.mButtonAdd.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.mButtonAdd.LookAndFeel.UseDefaultLookAndFeel = false;
            this.mButtonAdd.Name = "mButtonAdd";
            this.mButtonAdd.Size = new Size(DPIUtilities.DPIScaleDimension(75), DPIUtilities.DPIScaleDimension(24));
            this.mButtonAdd.TabIndex = 2;
            this.mButtonAdd.Text = "mButtonAdd";
            this.mButtonAdd.Enabled = false;
            // 
            // mButtonRemove
            // 
            this.mButtonRemove.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.mButtonRemove.Appearance.BackColor = C.Silver;
            this.mButtonRemove.Appearance.BackColor2 = C.Silver;
            this.mButtonRemove.Appearance.BorderColor = C.Silver;
            this.mButtonRemove.Appearance.Options.UseBackColor = true;
            this.mButtonRemove.Appearance.Options.UseBorderColor = true;
            this.mButtonRemove.Location = new Point(DPIUtilities.DPIScaleDimension(561), DPIUtilities.DPIScaleDimension(56));
            this.mButtonRemove.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.mButtonRemove.LookAndFeel.UseDefaultLookAndFeel = false;
            this.mButtonRemove.Name = "mButtonRemove";
            this.mButtonRemove.Size = new Size(DPIUtilities.DPIScaleDimension(75), DPIUtilities.DPIScaleDimension(24));
            this.mButtonRemove.TabIndex = 3;
            this.mButtonRemove.Text = "Remove";
            this.mButtonRemove.Enabled = false;
            // 
            // mPanelConditionEdit
            // 
            this.mPanelConditionEdit.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            this.mPanelConditionEdit.Location = new Point(0, 0);
            this.mPanelConditionEdit.Name = "mPanelConditionEdit";
            this.mPanelConditionEdit.Size = new Size(DPIUtilities.DPIScaleDimension(640), DPIUtilities.DPIScaleDimension(54));
            this.mPanelConditionEdit.TabIndex = 0;
            // 
            // mMatchAll
            // 
            this.mMatchAll.AutoSize = true;
            this.mMatchAll.Location = new Point(DPIUtilities.DPIScaleDimension(3), DPIUtilities.DPIScaleDimension(64));
            this.mMatchAll.Name = "mMatchAll";
            this.mMatchAll.Size = new Size(DPIUtilities.DPIScaleDimension(69), DPIUtilities.DPIScaleDimension(17));
            this.mMatchAll.TabIndex = 5;
            this.mMatchAll.TabStop = true;
            this.mMatchAll.Text = "mMatchAll";
            this.mMatchAll.UseVisualStyleBackColor = true;
            // 
            // mMatchAny
            // 
            this.mMatchAny.AutoSize = true;
            this.mMatchAny.Location = new Point(DPIUtilities.DPIScaleDimension(94), DPIUtilities.DPIScaleDimension(64));
            this.mMatchAny.Name = "mMatchAny";
            this.mMatchAny.Size = new Size(DPIUtilities.DPIScaleDimension(76), DPIUtilities.DPIScaleDimension(17));
            this.mMatchAny.TabIndex = 6;
            this.mMatchAny.TabStop = true;
            this.mMatchAny.Text = "mMatchAny";
            this.mMatchAny.UseVisualStyleBackColor = true;
            // 
            // ConditionListControl
            // 
            this.Controls.Add(this.mMatchAny);
            this.Controls.Add(this.mMatchAll);
            this.Controls.Add(this.mPanelConditionEdit);
            this.Controls.Add(this.mButtonRemove);
            this.Controls.Add(this.mButtonAdd);
            this.Controls.Add(this.mTreeList);
            this.Name = "ConditionListControl";
            this.Size = new Size(DPIUtilities.DPIScaleDimension(640), DPIUtilities.DPIScaleDimension(199));
            ((System.ComponentModel.ISupportInitialize)(this.mTreeList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// These names must match the bound property names on Condition, or the columns will show
        /// nothing.
        /// </summary>
        static readonly string kPropertyNameField = "PropertyName";
        static readonly string kOperatorTextField = "OperatorText";
        static readonly string kDisplayValueTextField = "DisplayValueText";
    }
}
