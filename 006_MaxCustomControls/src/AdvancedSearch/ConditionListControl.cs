/*
 * Shows an editable list of search conditions in a DevExpress tree list and turns them into one
 * filter predicate over TraversalNode items. New conditions come from a ConditionEditor in the top
 * panel and are added to a ConditionListDataSource, which the tree list is bound to. Cell edits
 * are routed by column field name back onto the focused Condition, looked up by the focused node's
 * Id in that same list. CreatePredicate folds the list with AND or OR depending on the Match All /
 * Match Any radio pair. The data source can also be written to and rebuilt from separator-joined
 * text.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

using DevExpress.XtraTreeList;

using CSharpUtilities;

using ExplorerFramework;
using DevExpress.XtraTreeList.Localization;

namespace MaxCustomControls.AdvancedSearch
{
    public partial class ConditionListControl : MaxUserControl
    {
        /// <summary>
        /// The order matters: InitializeComponent must create the panel before the ConditionEditor
        /// is added to it, and mConditionHelper and mConditionEdit must exist before
        /// InitializeComponentLocal, which fills the property drop-down from the helper and
        /// subscribes to the editor's ConditionValidChanged.
        /// </summary>
        public ConditionListControl(DataFacade dataFacade, ComparisonControlManager comparisonManager)
        {
            InitializeComponent();

            mConditionHelper = new ConditionHelper(dataFacade, comparisonManager);

            mConditionEdit = new ConditionEditor(dataFacade, comparisonManager);
            mPanelConditionEdit.Controls.Add(mConditionEdit);
            mConditionEdit.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);

            MatchAll = true;

            InitializeComponentLocal();
        }

        /// <summary>
        /// The radio state is read only at call time, so a predicate built earlier keeps its AND/OR
        /// choice even if the user switches afterwards. With an empty list both branches return
        /// null.
        /// </summary>
        public System.Predicate<TraversalNode> CreatePredicate()
        {
            if (MatchAll)
            {
                return mDataSource.CreateMatchAllPredicate();
            }
            else
            {
                return mDataSource.CreateMatchAnyPredicate();
            }
        }

        //=================================
        //  Class Properties
        //=================================
        internal ConditionListDataSource DataSource
        {
            get { return mDataSource; }
            set { mDataSource = value; }
        }

        /// <summary>
        /// The getter reads only mMatchAll; the setter writes both buttons so the pair is always
        /// opposite, e.g. MatchAll = false leaves mMatchAll unchecked and mMatchAny checked.
        /// </summary>
        public bool MatchAll
        {
            get { return mMatchAll.Checked; }
            set
            {
                mMatchAll.Checked = value;
                mMatchAny.Checked = !value;
            }
        }

        //=================================
        //   Event Handlers
        //=================================
        private void HandleButtonAddClicked(object sender, EventArgs e)
        {
            // CreateCondition may return null, and a condition equal to one already in the list is
            // silently ignored, so clicking Add twice with the same input adds one row.
            Condition newCondition = mConditionEdit.CreateCondition();
            if (newCondition != null && !IsDuplicateCondition(newCondition))
            {
                mDataSource.Add(newCondition);
                // A plain List<Condition> raises no change notifications, so the tree list has to
                // be told to reread its data source after Add.
                mTreeList.RefreshDataSource();
            }
        }

        private void HandleButtonRemoveClicked(object sender, EventArgs e)
        {
            // The button is only enabled while the tree list has a selection (see
            // HandleRemoveButtonState), and multi-select allows several rows to go at once.
            mTreeList.DeleteSelectedNodes();
        }

        //Handle changes to any cell.  The data source Condition object needs to be updated accordingly.
        private void HandleCellValueChanged(object sender, EventArgs e)
        {
            // Dispatch is by the focused column's field name, which must match one of the three
            // constants the columns were built with in RefreshDataSource.
            if (mTreeList.FocusedColumn.FieldName == kPropertyNameField)
            {
                ApplyPropertyChange(GetFocusedCondition());
            }
            else if (mTreeList.FocusedColumn.FieldName == kOperatorTextField)
            {
                ApplyComparisonOperatorChange(GetFocusedCondition());
            }
            else if (mTreeList.FocusedColumn.FieldName == kDisplayValueTextField)
            {
                //If the active editor is a popup editor, its child control will update the condition's
                //comparison control when its value is changed. Otherwise, the comparison controls needs
                //the condition and needs to be updated from here.
                if(!(mTreeList.ActiveEditor is PopupContainerEdit))
                {
                    ApplyReferenceValueChange(GetFocusedCondition());
                }
            }
            mTreeList.BestFitColumns();
        }

        private void ApplyPropertyChange(Condition focusedCondition)
        {
            // Both the active editor and a focused row are required; without an editor there is no
            // new value to read.
            if (mTreeList.ActiveEditor != null && focusedCondition != null)
            {
                System.ComponentModel.PropertyDescriptor newPropDescriptor =
                    mConditionHelper.GetPropertyDescriptorByDisplayName(mTreeList.ActiveEditor.EditValue.ToString());
                if (newPropDescriptor != null)
                {
                    focusedCondition.CurrentProperty = newPropDescriptor;
                }
            }
        }

        private void ApplyComparisonOperatorChange(Condition focusedCondition)
        {
            if (mTreeList.ActiveEditor != null && focusedCondition != null)
            {
                ComparisonControlPrototypeBase comparisonControl =
                        mConditionHelper.GetComparisonControlByOperatorText(focusedCondition.CurrentProperty, mTreeList.ActiveEditor.EditValue.ToString());
                if (comparisonControl != null)
                {
                    focusedCondition.ComparisonControl = comparisonControl;
                }
            }
        }

        private void ApplyReferenceValueChange(Condition focusedCondition)
        {
            if (mTreeList.ActiveEditor != null && focusedCondition != null)
            {
                // CurrentValue takes an array of values; the single-value inline editor supplies
                // exactly one, so it is wrapped in a one-element array.
                object[] newValue = new object[] { mTreeList.ActiveEditor.EditValue };
                focusedCondition.ComparisonControl.CurrentValue = newValue;
            }
        }

        //Set the editor drop-down for the focused row and column.
        private void HandleShowingEditor(object sender, CancelEventArgs e)
        {
            // Without a focused column and node there is no cell to configure, so the default
            // editor is left in place.
            if (mDataSource.Count < 0 || mTreeList.FocusedColumn == null || mTreeList.FocusedNode == null)
            {
                return;
            }
            else if (mTreeList.FocusedColumn.FieldName == kPropertyNameField)
            {
                // The shared property combo box is found in RepositoryItems by the Name given to
                // it in InitializeComponentLocal.
                mTreeList.FocusedColumn.ColumnEdit = mTreeList.RepositoryItems[mPropertyNames.Name];
            }
            else if (mTreeList.FocusedColumn.FieldName == kOperatorTextField)
            {
                ReadOnlyCollection<ComparisonControlPrototypeBase> availableComparisons =
                    mConditionHelper.GetAvailableComparisons(GetFocusedCondition());

                // The operator list depends on the row's property, so it is cleared and refilled
                // each time the editor is about to open rather than built once.
                mComparisonNames.Items.Clear();
                foreach (ComparisonControlPrototypeBase control in availableComparisons)
                {
                    mComparisonNames.Items.Add(control.OperatorText);
                }

                mTreeList.FocusedColumn.ColumnEdit = mComparisonNames;
            }
        }

        //Dynamically create an editor for the value cell based on the comparison control User Controll for the row.
        private void HandleReferenceValueFocused(object sender, GetCustomNodeCellEditEventArgs e)
        {
            // Only value cells of existing rows whose comparison control has a Controls collection
            // get a custom editor; every other cell keeps the column's editor.
            if (mDataSource.Count <= 0 || e.Node == null || e.Column.FieldName != kDisplayValueTextField || mDataSource[e.Node.Id].ComparisonControl.Controls == null)
            {
                return;
            }

            // The row is found by using the node's Id as an index into mDataSource, so tree rows
            // and list entries must stay in the same order.
            ComparisonControlPrototypeBase control = mDataSource[e.Node.Id].ComparisonControl.Clone();
            e.RepositoryItem = CreateRepositoryItem(control);
        }

        //Enable the Remove button when the tree list has selections.
        private void HandleRemoveButtonState(object sender, EventArgs e)
        {
            mButtonRemove.Enabled = 0 < mTreeList.Selection.Count;
        }

        //Enable the Add button when the create condition controls all have valid data.
        private void HandleAddButtonState(object sender, EventArgs e)
        {
            mButtonAdd.Enabled = mConditionEdit.ConditionValid;
        }

        //=================================
        //   Helper Functions
        //=================================

        private RepositoryItem CreateRepositoryItem(ComparisonControlPrototypeBase control)
        {
            // The number of child controls of the comparison control decides the editor: one child
            // gets an inline ReferenceValueRepositoryItem, two or more get a popup that hosts the
            // whole control, and zero falls back to a plain RepositoryItem.
            int numControls = control.Controls.Count;
            if (numControls == 1)
            {
                return new ReferenceValueRepositoryItem(control);
            }
            else if (numControls > 1)
            {
                RepositoryItemPopupContainerEdit repositoryItemPopup = new RepositoryItemPopupContainerEdit();

                PopupContainerControl popupControl = new PopupContainerControl();
                // Adding the control to the popup's Controls makes it the popup's content; the
                // popup is sized to match it.
                popupControl.Controls.Add(control);
                repositoryItemPopup.PopupControl = popupControl;

                // The popup does not close on outside clicks, has no close button and cannot be
                // resized, so it stays open at the comparison control's own size while its several
                // inputs are being edited.
                repositoryItemPopup.CloseOnOuterMouseClick = false;
                repositoryItemPopup.ShowPopupCloseButton = false;
                repositoryItemPopup.PopupSizeable = false;
                repositoryItemPopup.PopupControl.Size = control.Size;

                return repositoryItemPopup;
            }

            return new RepositoryItem();
        }

        private Condition GetFocusedCondition()
        {
            // Returns null when no row has focus; callers such as ApplyPropertyChange check for
            // null before touching the condition.
            if (mTreeList.FocusedNode == null)
            {
                return null;
            }
            int focusedNodeId = mTreeList.FocusedNode.Id;
            // The node Id is taken as the list index, e.g. the third row (Id 2) maps to
            // mDataSource[2].
            return mDataSource[focusedNodeId];
        }

        private bool IsDuplicateCondition(Condition condition)
        {
            // Linear scan using Condition.Equals, so what counts as a duplicate is decided
            // entirely by Condition's equality.
            foreach (Condition iterCondition in mDataSource)
            {
                if (iterCondition.Equals(condition))
                {
                    return true;
                }
            }
            return false;
        }

        //=================================
        //   Initialization Functions
        //=================================

        //Update member controls based on the state of the condition manager.
        private void InitializeComponentLocal()
        {
            mButtonAdd.Text = MaxCustomControlResources.AddButtonText;
            mButtonRemove.Text = MaxCustomControlResources.RemoveButtonText;

            // Handlers are attached here rather than in InitializeComponent so they are only wired
            // once mConditionEdit and mConditionHelper exist.
            mButtonAdd.Click += new System.EventHandler(HandleButtonAddClicked);
            mButtonRemove.Click += new System.EventHandler(HandleButtonRemoveClicked);

            mTreeList.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(HandleReferenceValueFocused);
            mTreeList.ShownEditor +=new System.EventHandler(HandleShownEditor);
            mTreeList.ShowingEditor += new System.ComponentModel.CancelEventHandler(HandleShowingEditor);
            mTreeList.SelectionChanged += new System.EventHandler(HandleRemoveButtonState);
            mConditionEdit.ConditionValidChanged += new EventHandler<ValueChangedEventArgs<bool>>(HandleAddButtonState);

            mMatchAll.Text = MaxCustomControlResources.MatchAllText;
            mMatchAny.Text = MaxCustomControlResources.MatchAnyText;

            // Binding and rebuilding columns happens before the combo boxes are created; they are
            // only needed once an editor opens.
            RefreshDataSource();

            mPropertyNames = new RepositoryItemComboBox();
            mPropertyNames.TextEditStyle = TextEditStyles.DisableTextEditor;
            // This Name is the key HandleShowingEditor uses to fetch the item back out of
            // RepositoryItems.
            mPropertyNames.Name = "PropertyColumnRepositoryItem";
            mPropertyNames.PropertiesChanged += new EventHandler(mTreeList.CloseEditorOnEvent);
            // The property list is filled once here; the operator list in mComparisonNames is
            // filled per row in HandleShowingEditor.
            mPropertyNames.Items.AddRange(mConditionHelper.GetPropertyDisplayNamesList());


            mTreeList.RepositoryItems.Add(mPropertyNames);

            mComparisonNames = new RepositoryItemComboBox();
            mComparisonNames.TextEditStyle = TextEditStyles.DisableTextEditor;
            mComparisonNames.PropertiesChanged += new EventHandler(mTreeList.CloseEditorOnEvent);
        }

        //Populate the tree list from the DataSource and set the appearance.
        internal void RefreshDataSource()
        {
            mTreeList.PopupMenuShowing += HandleShowTreeListMenu;
            mTreeList.DataSource = mDataSource;
            // PopulateColumns generates columns from the data source, but they are then cleared
            // and replaced by exactly three columns bound by field name, so only PropertyName,
            // OperatorText and DisplayValueText are shown, in that order.
            mTreeList.PopulateColumns();
            mTreeList.BestFitColumns();
            mTreeList.ExpandAll();

            mTreeList.Columns.Clear();
            mTreeList.Columns.Add();
            mTreeList.Columns.Add();
            mTreeList.Columns.Add();

            // These field names must match property names on Condition for the cells to show data.
            mTreeList.Columns[0].FieldName = kPropertyNameField;
            mTreeList.Columns[1].FieldName = kOperatorTextField;
            mTreeList.Columns[2].FieldName = kDisplayValueTextField;

            mTreeList.Columns[kPropertyNameField].VisibleIndex = 0;
            mTreeList.Columns[kOperatorTextField].VisibleIndex = 1;
            mTreeList.Columns[kDisplayValueTextField].VisibleIndex = 2;

            mTreeList.Columns[kPropertyNameField].Caption = MaxCustomControlResources.ConditionListPropertyCaption;
            mTreeList.Columns[kOperatorTextField].Caption = MaxCustomControlResources.ConditionListConditionCaption;
            mTreeList.Columns[kDisplayValueTextField].Caption = MaxCustomControlResources.ConditionListReferenceValueCaption;

            mTreeList.Columns[kPropertyNameField].OptionsColumn.AllowEdit = true;
            mTreeList.Columns[kOperatorTextField].OptionsColumn.AllowEdit = true;
            mTreeList.Columns[kDisplayValueTextField].OptionsColumn.AllowEdit = true;

            mTreeList.Columns[kPropertyNameField].OptionsColumn.AllowMove = false;
            mTreeList.Columns[kOperatorTextField].OptionsColumn.AllowMove = false;
            mTreeList.Columns[kDisplayValueTextField].OptionsColumn.AllowMove = false;

            // All three columns use a fixed width of 200, so together they span 600 of the list's
            // width.
            mTreeList.Columns[kPropertyNameField].OptionsColumn.FixedWidth = true;
            mTreeList.Columns[kPropertyNameField].Width = 200;

            mTreeList.Columns[kOperatorTextField].OptionsColumn.FixedWidth = true;
            mTreeList.Columns[kOperatorTextField].Width = 200;

            mTreeList.Columns[kDisplayValueTextField].OptionsColumn.FixedWidth = true;
            mTreeList.Columns[kDisplayValueTextField].Width = 200;
        }

        private void HandleShowTreeListMenu(object sender, PopupMenuShowingEventArgs e)
        {
            // Only a right-click on a column header is changed; other menus keep all their items.
            if (mTreeList.CalcHitInfo(e.Point).HitInfoType == HitInfoType.Column)
            {
                foreach (DevExpress.Utils.Menu.DXMenuItem MenuItem in e.Menu.Items)
                {
                    // Remove "Clear Sorting" menu item
                    if (MenuItem.Tag is TreeListStringId theId && theId == TreeListStringId.MenuColumnClearSorting)
                    {
                        e.Menu.Items.Remove(MenuItem);
                        // Leaving the loop right after removing avoids continuing to enumerate a
                        // collection that was just modified.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Builds and positions the child controls; every location and size goes through
        /// DPIScaleDimension so the layout scales with the display's DPI, and BeginInit/EndInit
        /// brackets the tree list setup.
        /// </summary>
        private void InitializeComponent()
        {
            mTreeList = new MaxTreeList();
            mButtonAdd = new SimpleButton();
            mButtonRemove = new SimpleButton();
            mPanelConditionEdit = new System.Windows.Forms.Panel();
            mMatchAll = new System.Windows.Forms.RadioButton();
            mMatchAny = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)mTreeList).BeginInit();
            SuspendLayout();
            //
            // mTreeList
            //
            mTreeList.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            mTreeList.Appearance.Empty.Options.UseBackColor = true;
            mTreeList.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            mTreeList.Appearance.EvenRow.BackColor2 = System.Drawing.Color.GhostWhite;
            mTreeList.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            mTreeList.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            mTreeList.Appearance.EvenRow.Options.UseBackColor = true;
            mTreeList.Appearance.EvenRow.Options.UseForeColor = true;
            mTreeList.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(225)))));
            mTreeList.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            mTreeList.Appearance.FocusedCell.Options.UseBackColor = true;
            mTreeList.Appearance.FocusedCell.Options.UseForeColor = true;
            mTreeList.Appearance.FocusedRow.BackColor = System.Drawing.Color.Navy;
            mTreeList.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(178)))));
            mTreeList.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            mTreeList.Appearance.FocusedRow.Options.UseBackColor = true;
            mTreeList.Appearance.FocusedRow.Options.UseForeColor = true;
            mTreeList.Appearance.FooterPanel.BackColor = System.Drawing.Color.Silver;
            mTreeList.Appearance.FooterPanel.BorderColor = System.Drawing.Color.Silver;
            mTreeList.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            mTreeList.Appearance.FooterPanel.Options.UseBackColor = true;
            mTreeList.Appearance.FooterPanel.Options.UseBorderColor = true;
            mTreeList.Appearance.FooterPanel.Options.UseForeColor = true;
            mTreeList.Appearance.GroupButton.BackColor = System.Drawing.Color.Silver;
            mTreeList.Appearance.GroupButton.BorderColor = System.Drawing.Color.Silver;
            mTreeList.Appearance.GroupButton.ForeColor = System.Drawing.Color.Black;
            mTreeList.Appearance.GroupButton.Options.UseBackColor = true;
            mTreeList.Appearance.GroupButton.Options.UseBorderColor = true;
            mTreeList.Appearance.GroupButton.Options.UseForeColor = true;
            mTreeList.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(202)))), ((int)(((byte)(202)))));
            mTreeList.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(202)))), ((int)(((byte)(202)))));
            mTreeList.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            mTreeList.Appearance.GroupFooter.Options.UseBackColor = true;
            mTreeList.Appearance.GroupFooter.Options.UseBorderColor = true;
            mTreeList.Appearance.GroupFooter.Options.UseForeColor = true;
            mTreeList.Appearance.HeaderPanel.BackColor = System.Drawing.Color.Silver;
            mTreeList.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.Silver;
            mTreeList.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            mTreeList.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            mTreeList.Appearance.HeaderPanel.Options.UseBackColor = true;
            mTreeList.Appearance.HeaderPanel.Options.UseBorderColor = true;
            mTreeList.Appearance.HeaderPanel.Options.UseFont = true;
            mTreeList.Appearance.HeaderPanel.Options.UseForeColor = true;
            mTreeList.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.Gray;
            mTreeList.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            mTreeList.Appearance.HideSelectionRow.Options.UseBackColor = true;
            mTreeList.Appearance.HideSelectionRow.Options.UseForeColor = true;
            mTreeList.Appearance.HorzLine.BackColor = System.Drawing.Color.Silver;
            mTreeList.Appearance.HorzLine.Options.UseBackColor = true;
            mTreeList.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            mTreeList.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
            mTreeList.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            mTreeList.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            mTreeList.Appearance.OddRow.Options.UseBackColor = true;
            mTreeList.Appearance.OddRow.Options.UseForeColor = true;
            mTreeList.Appearance.Preview.BackColor = System.Drawing.Color.White;
            mTreeList.Appearance.Preview.ForeColor = System.Drawing.Color.Navy;
            mTreeList.Appearance.Preview.Options.UseBackColor = true;
            mTreeList.Appearance.Preview.Options.UseForeColor = true;
            mTreeList.Appearance.Row.BackColor = System.Drawing.Color.White;
            mTreeList.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            mTreeList.Appearance.Row.Options.UseBackColor = true;
            mTreeList.Appearance.Row.Options.UseForeColor = true;
            mTreeList.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(138)))));
            mTreeList.Appearance.SelectedRow.ForeColor = System.Drawing.Color.White;
            mTreeList.Appearance.SelectedRow.Options.UseBackColor = true;
            mTreeList.Appearance.SelectedRow.Options.UseForeColor = true;
            mTreeList.Appearance.TreeLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            mTreeList.Appearance.TreeLine.Options.UseBackColor = true;
            mTreeList.Appearance.VertLine.BackColor = System.Drawing.Color.Silver;
            mTreeList.Appearance.VertLine.Options.UseBackColor = true;
            mTreeList.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            mTreeList.Location = new Point(0, DPIUtilities.DPIScaleDimension(85));
            mTreeList.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            mTreeList.LookAndFeel.UseDefaultLookAndFeel = false;
            mTreeList.OptionsView.ShowHorzLines = false;
            mTreeList.OptionsView.ShowIndicator = false;
            mTreeList.OptionsView.EnableAppearanceEvenRow = true;
            mTreeList.OptionsView.EnableAppearanceOddRow = true;
            mTreeList.Name = "mTreeList";
            mTreeList.OptionsBehavior.ImmediateEditor = false;
            mTreeList.OptionsSelection.MultiSelect = true;
            mTreeList.Size = new System.Drawing.Size(DPIUtilities.DPIScaleDimension(639), DPIUtilities.DPIScaleDimension(114));
            mTreeList.TabIndex = 4;
            //
            // mButtonAdd
            //
            mButtonAdd.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            mButtonAdd.Appearance.BackColor = System.Drawing.Color.Silver;
            mButtonAdd.Appearance.BackColor2 = System.Drawing.Color.Silver;
            mButtonAdd.Appearance.BorderColor = System.Drawing.Color.Silver;
            mButtonAdd.Appearance.Options.UseBackColor = true;
            mButtonAdd.Appearance.Options.UseBorderColor = true;
            mButtonAdd.Location = new Point(DPIUtilities.DPIScaleDimension(480), DPIUtilities.DPIScaleDimension(56));
            mButtonAdd.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            mButtonAdd.LookAndFeel.UseDefaultLookAndFeel = false;
            mButtonAdd.Name = "mButtonAdd";
            mButtonAdd.Size = new System.Drawing.Size(DPIUtilities.DPIScaleDimension(75), DPIUtilities.DPIScaleDimension(24));
            mButtonAdd.TabIndex = 2;
            mButtonAdd.Text = "mButtonAdd";
            mButtonAdd.Enabled = false;
            //
            // mButtonRemove
            //
            mButtonRemove.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            mButtonRemove.Appearance.BackColor = System.Drawing.Color.Silver;
            mButtonRemove.Appearance.BackColor2 = System.Drawing.Color.Silver;
            mButtonRemove.Appearance.BorderColor = System.Drawing.Color.Silver;
            mButtonRemove.Appearance.Options.UseBackColor = true;
            mButtonRemove.Appearance.Options.UseBorderColor = true;
            mButtonRemove.Location = new Point(DPIUtilities.DPIScaleDimension(561), DPIUtilities.DPIScaleDimension(56));
            mButtonRemove.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            mButtonRemove.LookAndFeel.UseDefaultLookAndFeel = false;
            mButtonRemove.Name = "mButtonRemove";
            mButtonRemove.Size = new System.Drawing.Size(DPIUtilities.DPIScaleDimension(75), DPIUtilities.DPIScaleDimension(24));
            mButtonRemove.TabIndex = 3;
            mButtonRemove.Text = "Remove";
            mButtonRemove.Enabled = false;
            //
            // mPanelConditionEdit
            //
            mPanelConditionEdit.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            mPanelConditionEdit.Location = new Point(0, 0);
            mPanelConditionEdit.Name = "mPanelConditionEdit";
            mPanelConditionEdit.Size = new System.Drawing.Size(DPIUtilities.DPIScaleDimension(640), DPIUtilities.DPIScaleDimension(54));
            mPanelConditionEdit.TabIndex = 0;
            //
            // mMatchAll
            //
            mMatchAll.AutoSize = true;
            mMatchAll.Location = new Point(DPIUtilities.DPIScaleDimension(3), DPIUtilities.DPIScaleDimension(64));
            mMatchAll.Name = "mMatchAll";
            mMatchAll.Size = new System.Drawing.Size(DPIUtilities.DPIScaleDimension(69), DPIUtilities.DPIScaleDimension(17));
            mMatchAll.TabIndex = 5;
            mMatchAll.TabStop = true;
            mMatchAll.Text = "mMatchAll";
            mMatchAll.UseVisualStyleBackColor = true;
            //
            // mMatchAny
            //
            mMatchAny.AutoSize = true;
            mMatchAny.Location = new Point(DPIUtilities.DPIScaleDimension(94), DPIUtilities.DPIScaleDimension(64));
            mMatchAny.Name = "mMatchAny";
            mMatchAny.Size = new System.Drawing.Size(DPIUtilities.DPIScaleDimension(76), DPIUtilities.DPIScaleDimension(17));
            mMatchAny.TabIndex = 6;
            mMatchAny.TabStop = true;
            mMatchAny.Text = "mMatchAny";
            mMatchAny.UseVisualStyleBackColor = true;
            //
            // ConditionListControl
            //
            Controls.Add(mMatchAny);
            Controls.Add(mMatchAll);
            Controls.Add(mPanelConditionEdit);
            Controls.Add(mButtonRemove);
            Controls.Add(mButtonAdd);
            Controls.Add(mTreeList);
            Name = "ConditionListControl";
            Size = new System.Drawing.Size(DPIUtilities.DPIScaleDimension(640), DPIUtilities.DPIScaleDimension(199));
            ((System.ComponentModel.ISupportInitialize)mTreeList).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        //=================================
        //   State
        //=================================

        //Tree List
        static readonly string kPropertyNameField = "PropertyName";
        /// <summary>
        /// Together with kPropertyNameField these are the column field names used both to build the
        /// columns and to dispatch edits in HandleCellValueChanged and HandleShowingEditor.
        /// </summary>
        static readonly string kOperatorTextField = "OperatorText";
        static readonly string kDisplayValueTextField = "DisplayValueText";
        /// <summary>
        /// Starts empty, so CreatePredicate returns null until at least one condition is added.
        /// </summary>
        private ConditionListDataSource mDataSource = new ConditionListDataSource();
        private MaxTreeList mTreeList;

        //Add/Remove buttons
        private DevExpress.XtraEditors.SimpleButton mButtonAdd;
        private DevExpress.XtraEditors.SimpleButton mButtonRemove;

        //Create condition components.
        private System.Windows.Forms.Panel mPanelConditionEdit;
        /// <summary>
        /// Only mMatchAll's Checked state is read; mMatchAny is kept as its opposite by the
        /// MatchAll setter.
        /// </summary>
        private System.Windows.Forms.RadioButton mMatchAll;
        private System.Windows.Forms.RadioButton mMatchAny;

        //Manage the edit controls to create a new Condition.
        private ConditionEditor mConditionEdit;

        //Drop-down lists for the tree list columns.
        private RepositoryItemComboBox mPropertyNames;
        /// <summary>
        /// Not looked up by name like mPropertyNames; HandleShowingEditor assigns it to the
        /// operator column directly after refilling its items.
        /// </summary>
        private RepositoryItemComboBox mComparisonNames;

        //Mapping of properties and comparison controls
        private ConditionHelper mConditionHelper;
    }

    //Collection of conditions with serialization methods.
    public class ConditionListDataSource : List<Condition>
    {
        /// <summary>
        /// Splits the text on the condition separator and parses each piece; a piece that throws or
        /// yields null is dropped, so the result can hold fewer conditions than there were pieces.
        /// </summary>
        public static ConditionListDataSource ParseFromSerializedText(string aDataSourceString, DataFacade aDataFacade, ComparisonControlManager aComparisonControlManager)
        {
            ConditionListDataSource dataSource = new ConditionListDataSource();
            // The pieces are parsed in order, so the restored list keeps the row order it was
            // saved in.
            string[] conds = aDataSourceString.Split(ConditionSerializer.kConditionSeparator);
            foreach (string cond in conds)
            {
                try
                {
                    Condition condition = Condition.ParseFromSerializedText(cond, aDataFacade, aComparisonControlManager);
                    if (condition != null)
                    {
                        dataSource.Add(condition);
                    }
                }
                catch
                {
                    //Skip bad conditions
                }
            }
            return dataSource;
        }

        public string GetSerializedText()
        {
            // Each condition is followed by the separator, then the trailing one is cut off, e.g.
            // conditions A and B give A, separator, B; an empty list gives an empty string.
            System.Text.StringBuilder dataSource = new System.Text.StringBuilder();
            foreach (Condition cond in this)
            {
                dataSource.Append(cond.GetSerializedText());
                dataSource.Append(ConditionSerializer.kConditionSeparator);
            }

            // Remove the last separator
            if (dataSource.Length > 0)
                dataSource.Remove(dataSource.Length - 1, 1);

            return dataSource.ToString();
        }

        public System.Predicate<TraversalNode> CreateMatchAllPredicate()
        {
            // The fold starts from null and combines each condition with what has been built so
            // far, e.g. conditions A, B and C give
            // AndPredicate.Create(AndPredicate.Create(AndPredicate.Create(null, A), B), C); with
            // no conditions the result stays null.
            System.Predicate<TraversalNode> newPredicate = null;
            foreach (Condition condition in this)
            {
                newPredicate = AndPredicate.Create(newPredicate, condition.Predicate);
            }
            return newPredicate;
        }

        public System.Predicate<TraversalNode> CreateMatchAnyPredicate()
        {
            // Same left fold as CreateMatchAllPredicate but combined with OrPredicate, so an empty
            // list also yields null.
            System.Predicate<TraversalNode> newPredicate = null;
            foreach (Condition condition in this)
            {
                newPredicate = OrPredicate.Create(newPredicate, condition.Predicate);
            }
            return newPredicate;
        }
    }
}
