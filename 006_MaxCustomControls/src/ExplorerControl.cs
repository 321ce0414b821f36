/*
 * The explorer control: a tree list over a DataFacade, with a find tool strip (typing selects the
 * matching rows through the FindHandler), a selection tool strip, a tools tool strip, a view
 * selector tool strip, an advanced filter and a context menu of commands, all in a
 * ToolStripContainer. It is the ExplorerFramework Explorer that commands act on: it answers which
 * nodes are selected and changes the selection. It also owns the editing lock, the "select
 * children" option, the column chooser, node drag and drop (DragOverNode asks whether a drop on
 * the node under the mouse is valid, DropOnNode reports the drop) and the key routing to the
 * application. Subclasses choose the tree list (CreateExplorerTreeList), the filters
 * (CreateFilterDescriptionRegistry), the state type (CreateState) and the tool strip layout
 * (InitializeToolStripContainerLayout, run once before the first toolbar state is loaded or the
 * control is first shown). SaveState and LoadState carry the columns, sort, options, advanced
 * filter and tool strip visibility in an ExplorerCustomizationState.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CSharpUtilities;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using ExplorerFramework;
using MaxCustomControls.AdvancedSearch;
using MaxCustomControls.CommandSystem;
using MaxCustomControls.Resources;
using ManagedServices;

namespace MaxCustomControls
{
    /// <summary>
    /// Explorer over one DataFacade. The constructor calls the virtual factories
    /// (CreateExplorerTreeList, CreateFilterDescriptionRegistry, CreateComparisonManager) and the
    /// virtual FindHandler setter, so a subclass override runs before the subclass's constructor
    /// body and must not rely on anything that body sets.
    /// </summary>
    public class ExplorerControl : MaxUserControl, Explorer, ISerializable
    {
        #region Construction

        /// <summary>
        /// A control made this way has an empty name and its own new facade.
        /// </summary>
        public ExplorerControl()
            : this(string.Empty, new DataFacade())
        {
        }

        /// <summary>
        /// The facade is stored before InitializeComponentLocal, which hands it to the tree list,
        /// the filter model and the advanced filter; the name is what SaveState writes as
        /// InstanceName.
        /// </summary>
        public ExplorerControl(string name, DataFacade dataFacade)
        {
            mName = name;
            mDataFacade = dataFacade;
            InitializeComponentLocal();
        }

        private void InitializeComponentLocal()
        {
            // Layout is held while the parts are created and resumed without an immediate layout
            // pass at the end.
            SuspendLayout();

            mStripContainer = new ToolStripContainer();
            mStripContainer.Dock = DockStyle.Fill;
            mStripContainer.Name = "mStripContainer";

            mFindTextBox = new MaxToolStripTextBox();
            mFindTextBox.Name = "mFindTextBox";
            mFindTextBox.TextChanged += HandleFindTextChanged;
            mFindToolBar = CreateToolStrip("mFindToolBar");
            mFindToolBar.AddLabel("Find:");
            mFindToolBar.Items.Add(mFindTextBox);

            mSelectionToolBar = CreateToolStrip("mSelectionToolBar");
            mSelectionToolBar.AddCommandButton(SelectAllCommand.Create(), null);
            mSelectionToolBar.AddCommandButton(SelectNoneCommand.Create(), null);
            mSelectionToolBar.AddCommandButton(SelectInvertCommand.Create(), null);
            // Clicking toggles the button's check, whose handler sets SelectChildren; the setter
            // writes the button back only when it differs, so the two cannot loop.
            mSelectChildrenButton = AddButton(mSelectionToolBar, "Select Children", Resource.SelectChildrenLight);
            mSelectChildrenButton.CheckOnClick = true;
            mSelectChildrenButton.CheckedChanged += HandleSelectChildrenButtonCheckedChanged;

            mToolsToolBar = CreateToolStrip("mToolsToolBar");
            // No click handler is attached to these four buttons here; they are reachable through
            // the public properties such as CreateLayerButton.
            mCreateLayerButton = AddButton(mToolsToolBar, "Create New Layer", Resource.CreateNewLayerLight);
            mPickParentButton = AddButton(mToolsToolBar, "Pick Parent", Resource.PickParentLight);
            mMakeSelectedLayerActiveButton = AddButton(mToolsToolBar, "Set Layer Active", Resource.SetLayerActiveLight);
            mAddToActiveLayerButton = AddButton(mToolsToolBar, "Add to Active Layer", Resource.AddToActiveLayerLight);

            mViewSelectorToolBar = CreateToolStrip("mViewSelectorToolBar");
            // Checked, it hides the left and right tool strip panels.
            mHideFiltersButton = AddButton(mViewSelectorToolBar, "Hide Filters", Resource.DisplayBarHideLight);
            mHideFiltersButton.CheckOnClick = true;
            mHideFiltersButton.CheckedChanged += HandleHideFiltersCheckedChanged;

            mTreeListContextMenuStrip = new ContextMenuStrip();
            mTreeListContextMenuStrip.Name = "mTreeListContextMenuStrip";

            // The tree list gets the facade after its subclass-chosen type is created; the
            // handlers below feed selection, edits, keys and drag and drop back into this control.
            mTreeList = CreateExplorerTreeList();
            mTreeList.Name = "mTreeList";
            mTreeList.Dock = DockStyle.Fill;
            mTreeList.OptionsSelection.MultiSelect = true;
            mTreeList.ContextMenuStrip = mTreeListContextMenuStrip;
            mTreeList.DataFacade = mDataFacade;
            mTreeList.SelectionChanged += HandleTreeListSelectionChanged;
            mTreeList.CellValueChanged += HandleTreeListCellValueChanged;
            mTreeList.ShownEditor += HandleTreeListShownEditor;
            mTreeList.KeyDown += HandleTreeListKeyDown;
            mTreeList.DragOver += HandleTreeListDragOver;
            mTreeList.DragDrop += HandleTreeListDragDrop;
            mStripContainer.ContentPanel.Controls.Add(mTreeList);

            // Created before the advanced filter, so the registry's filters are in the facade's
            // filter model first.
            mFilterDescriptionRegistry = CreateFilterDescriptionRegistry();
            // The registry's filters act on the rows through the data facade's filter model.
            foreach (IFilterItem filter in mFilterDescriptionRegistry.AllFilters)
            {
                mDataFacade.FilterModel.AddFilter(filter);
            }
            mAdvancedFilter = new AdvancedFilter(mDataFacade, CreateComparisonManager());

            // Goes through the virtual property, so a subclass override of the setter also sees
            // this default.
            FindHandler = new QuickRegexFindHandler();

            Controls.Add(mStripContainer);
            Name = "ExplorerControl";
            Size = new Size(400, 500);
            ResumeLayout(false);
        }

        /// <summary>
        /// Every strip made here has this control as its Explorer, so commands on its buttons act
        /// on this explorer.
        /// </summary>
        private CommandToolStrip CreateToolStrip(string name)
        {
            CommandToolStrip toolStrip = new CommandToolStrip();
            toolStrip.Name = name;
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip.Explorer = this;
            return toolStrip;
        }

        /// <summary>
        /// Buttons show only the image; the text becomes the tooltip. A null icon leaves the button
        /// without an image.
        /// </summary>
        private static ToolStripButton AddButton(ToolStrip toolStrip, string text, MultiIcon icon)
        {
            ToolStripButton button = new ToolStripButton(text);
            button.DisplayStyle = ToolStripItemDisplayStyle.Image;
            button.ToolTipText = text;
            if (icon != null)
            {
                // Picks the largest image of the icon that fits in 24 by 24.
                button.Image = icon.GetLargestImageNotLargerThan(kIconSize);
            }
            toolStrip.Items.Add(button);
            return button;
        }

        /// <summary>
        /// Subclasses return their own tree list type, for example one with a different tree list
        /// handler.
        /// </summary>
        internal virtual ExplorerTreeList CreateExplorerTreeList()
        {
            return new ExplorerTreeList();
        }

        /// <summary>
        /// The base registry is empty, so a plain ExplorerControl adds no filters to the facade.
        /// </summary>
        internal virtual FilterDescriptionRegistry CreateFilterDescriptionRegistry()
        {
            return new FilterDescriptionRegistry();
        }

        /// <summary>
        /// The comparisons the advanced filter offers: the built-in ones.
        /// </summary>
        internal virtual ComparisonControlManager CreateComparisonManager()
        {
            return new DefaultComparisonManager();
        }

        private sealed class DefaultComparisonManager : ComparisonControlManager
        {
        }

        /// <summary>
        /// Places the find, view selector, selection and tools tool strips in the top panel, in that
        /// order on one row.
        /// </summary>
        internal virtual void InitializeToolStripContainerLayout()
        {
            // Overrides must call this first because it creates ToolStripLayout, which they then
            // add to.
            ToolStripLayout = new ToolStripContainerLayout(mStripContainer);
            ToolStripLayout.AddToolStrip(ToolStripPanelLocation.Top, 0, FindToolBar);
            ToolStripLayout.AddToolStrip(ToolStripPanelLocation.Top, 0, ViewSelectorToolBar);
            ToolStripLayout.AddToolStrip(ToolStripPanelLocation.Top, 0, SelectionToolBar);
            ToolStripLayout.AddToolStrip(ToolStripPanelLocation.Top, 0, ToolsToolBar);
        }

        /// <summary>
        /// Builds the tool strip layout once, on whichever comes first: handle creation or the
        /// first toolbar state load.
        /// </summary>
        private void EnsureToolStripLayout()
        {
            if (mToolStripLayoutInitialized)
            {
                return;
            }
            // The flag is set before the call, so a nested call during layout returns at once.
            mToolStripLayoutInitialized = true;
            InitializeToolStripContainerLayout();
            // Checked because an override need not create a layout.
            if (ToolStripLayout != null)
            {
                ToolStripLayout.PerformLayout();
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            EnsureToolStripLayout();
        }

        #endregion

        #region Explorer

        public DataFacade DataFacade
        {
            get { return mDataFacade; }
        }

        /// <summary>
        /// Maps each selected row back to its traversal node and compares; null is never selected.
        /// </summary>
        public bool IsNodeSelected(TraversalNode node)
        {
            if (node == null)
            {
                return false;
            }
            foreach (TreeListNode treeListNode in mTreeList.Selection)
            {
                if (mTreeList.FindTraversalNode(treeListNode) == node)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The selected nodes in selection order; includeChildren adds every descendant of a
        /// selected node, includeParents every ancestor, and includeHidden also the rows that the
        /// filters hide below a selected node.
        /// </summary>
        public TraversalNode[] GetSelectedNodes(bool includeChildren, bool includeParents, bool includeHidden)
        {
            // Order of the result: each selected row's node, then its descendants depth first,
            // then its ancestors from nearest to root, with repeats skipped. Example: selecting
            // child C of P with includeParents gives [C, P]; if P is selected later it is not
            // added twice.
            List<TraversalNode> result = new List<TraversalNode>();
            foreach (TreeListNode treeListNode in mTreeList.Selection)
            {
                TraversalNode node = mTreeList.FindTraversalNode(treeListNode);
                // Rows with no traversal node give null, which AddUnique ignores.
                AddUnique(result, node);
                if (node == null)
                {
                    continue;
                }
                if (includeChildren)
                {
                    AddDescendants(result, node, includeHidden);
                }
                if (includeParents)
                {
                    for (TraversalNode parent = node.ParentNode; parent != null; parent = parent.ParentNode)
                    {
                        AddUnique(result, parent);
                    }
                }
            }
            return result.ToArray();
        }

        private static void AddDescendants(List<TraversalNode> result, TraversalNode node, bool includeHidden)
        {
            foreach (TraversalNode child in node.Children)
            {
                // A child that fails the filters is skipped with its whole subtree unless
                // includeHidden is set; null children are always skipped.
                if (child != null && (includeHidden || child.PassedFilter))
                {
                    AddUnique(result, child);
                    AddDescendants(result, child, includeHidden);
                }
            }
        }

        private static void AddUnique(List<TraversalNode> list, TraversalNode node)
        {
            // Keeps each node once, by a linear search of the list.
            if (node != null && !list.Contains(node))
            {
                list.Add(node);
            }
        }

        #endregion

        #region Selection

        public bool HasSelectedNodes(bool includeChildren, bool includeParents, bool includeHidden)
        {
            // Builds the full array to answer, so it costs as much as GetSelectedNodes.
            return GetSelectedNodes(includeChildren, includeParents, includeHidden).Length > 0;
        }

        public void SelectAll()
        {
            List<TreeListNode> nodes = new List<TreeListNode>();
            // CollectNodes walks every row at every depth, not only the top-level rows.
            CollectNodes(mTreeList.Nodes, nodes);
            mTreeList.Selection.Set(nodes);
        }

        public void ClearNodeSelection()
        {
            mTreeList.Selection.Clear();
        }

        public void InvertSelection()
        {
            List<TreeListNode> all = new List<TreeListNode>();
            CollectNodes(mTreeList.Nodes, all);
            // Rows are kept in tree order; each is tested against the current selection.
            List<TreeListNode> inverted = new List<TreeListNode>();
            foreach (TreeListNode node in all)
            {
                if (!mTreeList.Selection.Contains(node))
                {
                    inverted.Add(node);
                }
            }
            mTreeList.Selection.Set(inverted);
        }

        /// <summary>
        /// Adds the given nodes (and their children while SelectChildren is on) to the selection.
        /// </summary>
        public void SelectNodes(IEnumerable<TraversalNode> nodes)
        {
            // Null adds nothing; nodes without a matching row are dropped by FindTreeListNodes.
            if (nodes == null)
            {
                return;
            }
            // The current selection is kept and the found rows are appended.
            List<TreeListNode> selection = new List<TreeListNode>(mTreeList.Selection);
            selection.AddRange(FindTreeListNodes(nodes));
            mTreeList.Selection.Set(selection);
        }

        /// <summary>
        /// Makes the given nodes the whole selection and shows the first of them.
        /// </summary>
        public void SetSelectedNodes(IList<TraversalNode> nodes)
        {
            // Null clears the selection; the first found row, if any, gets focus and is scrolled
            // into view.
            List<TreeListNode> selection = nodes == null ? new List<TreeListNode>() : FindTreeListNodes(nodes);
            mTreeList.Selection.Set(selection);
            if (selection.Count > 0)
            {
                mTreeList.FocusedNode = selection[0];
                mTreeList.MakeNodeVisible(selection[0]);
            }
        }

        /// <summary>
        /// Finds rows for traversal nodes by using each node's CachedListIndex as the row Id, then
        /// checks that the row maps back to that node. Example: a node with CachedListIndex 7 whose
        /// row 7 now shows another node is dropped, as is any node whose index is negative.
        /// </summary>
        private List<TreeListNode> FindTreeListNodes(IEnumerable<TraversalNode> nodes)
        {
            Dictionary<int, TreeListNode> byId = new Dictionary<int, TreeListNode>();
            List<TreeListNode> all = new List<TreeListNode>();
            CollectNodes(mTreeList.Nodes, all);
            foreach (TreeListNode treeListNode in all)
            {
                // Ids index every row at every depth.
                byId[treeListNode.Id] = treeListNode;
            }

            List<TreeListNode> result = new List<TreeListNode>();
            foreach (TraversalNode node in nodes)
            {
                TreeListNode treeListNode;
                if (node != null && node.CachedListIndex >= 0 && byId.TryGetValue(node.CachedListIndex, out treeListNode) &&
                    mTreeList.FindTraversalNode(treeListNode) == node)
                {
                    result.Add(treeListNode);
                    // With SelectChildren on, all rows below each found row join the result too.
                    if (mSelectChildren)
                    {
                        CollectNodes(treeListNode.Nodes, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Pre-order, depth first: a row comes before its children.
        /// </summary>
        private static void CollectNodes(TreeListNodes nodes, List<TreeListNode> result)
        {
            foreach (TreeListNode node in nodes)
            {
                result.Add(node);
                CollectNodes(node.Nodes, result);
            }
        }

        private void HandleTreeListSelectionChanged(object sender, EventArgs e)
        {
            // Setting the selection below raises SelectionChanged again; mSelectingChildren makes
            // that nested call return without work.
            if (mSelectChildren && !mSelectingChildren)
            {
                // A selected node brings its children with it.
                List<TreeListNode> selection = new List<TreeListNode>(mTreeList.Selection);
                List<TreeListNode> withChildren = new List<TreeListNode>(selection);
                foreach (TreeListNode node in selection)
                {
                    CollectNodes(node.Nodes, withChildren);
                }
                // The selection is set again only when collecting the children added entries.
                if (withChildren.Count != selection.Count)
                {
                    mSelectingChildren = true;
                    try
                    {
                        mTreeList.Selection.Set(withChildren);
                    }
                    finally
                    {
                        mSelectingChildren = false;
                    }
                }
            }
        }

        public bool SelectChildren
        {
            get { return mSelectChildren; }
            // Turning the option on widens the current selection to the children at once; turning
            // it off leaves the selection as it is.
            set
            {
                if (mSelectChildren == value)
                {
                    return;
                }
                mSelectChildren = value;
                if (mSelectChildrenButton.Checked != value)
                {
                    mSelectChildrenButton.Checked = value;
                }
                if (value)
                {
                    HandleTreeListSelectionChanged(this, EventArgs.Empty);
                }
                // ToggleSelectChildrenCommand listens to this to move its check mark.
                RaiseSelectOptionsChanged();
            }
        }

        private void HandleSelectChildrenButtonCheckedChanged(object sender, EventArgs e)
        {
            SelectChildren = mSelectChildrenButton.Checked;
        }

        internal event EventHandler SelectOptionsChanged;

        /// <summary>
        /// Protected so subclasses can notify after loading their own options, as the material
        /// explorer's LoadState does.
        /// </summary>
        protected void RaiseSelectOptionsChanged()
        {
            DelegateCaller.Call(SelectOptionsChanged, this, EventArgs.Empty);
        }

        #endregion

        #region Options

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal ExplorerTreeList TreeList
        {
            get { return mTreeList; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal FilterDescriptionRegistry FilterDescriptionRegistry
        {
            get { return mFilterDescriptionRegistry; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AdvancedFilter AdvancedFilter
        {
            get { return mAdvancedFilter; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual QuickRegexFindHandler FindHandler
        {
            get { return mFindHandler; }
            set { mFindHandler = value; }
        }

        /// <summary>
        /// The property that gives each row its icon (a thumbnail, for instance); the tree list
        /// reads it when it draws a row.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PropertyDescriptor RowIconProperty
        {
            get { return mTreeList.RowIconProperty; }
            set { mTreeList.RowIconProperty = value; }
        }

        /// <summary>
        /// While editing is disabled no cell of the tree list can be edited.
        /// </summary>
        public bool EditingEnabled
        {
            get { return mEditingEnabled; }
            // Turning editing off also closes any open cell editor, so no edit stays open on a
            // locked list.
            set
            {
                if (mEditingEnabled == value)
                {
                    return;
                }
                mEditingEnabled = value;
                mTreeList.OptionsBehavior.Editable = value;
                if (!value)
                {
                    mTreeList.CloseEditor();
                }
                DelegateCaller.Call(EditingEnabledChanged, this, EventArgs.Empty);
            }
        }

        public event EventHandler EditingEnabledChanged;

        /// <summary>
        /// Shows the rows as a tree (true) or as a flat list (false).
        /// </summary>
        public bool ShowHierarchy
        {
            get { return mTreeList.ShowHierarchy; }
            set
            {
                // The event carries the old and new values; setting the current value raises
                // nothing.
                bool oldValue = mTreeList.ShowHierarchy;
                if (oldValue == value)
                {
                    return;
                }
                mTreeList.ShowHierarchy = value;
                DelegateCaller.Call(ShowHierarchyChanged, this, new ValueChangedEventArgs<bool>(oldValue, value));
            }
        }

        public event EventHandler<ValueChangedEventArgs<bool>> ShowHierarchyChanged;

        /// <summary>
        /// The getter reads only AllowDrop; the setter sets both it and node dragging together.
        /// </summary>
        public bool DragAndDropEnabled
        {
            get { return mTreeList.AllowDrop; }
            set
            {
                mTreeList.AllowDrop = value;
                mTreeList.OptionsBehavior.DragNodes = value;
            }
        }

        #endregion

        #region Tool strips and menus

        internal CommandToolStrip FindToolBar
        {
            get { return mFindToolBar; }
        }

        internal CommandToolStrip SelectionToolBar
        {
            get { return mSelectionToolBar; }
        }

        internal CommandToolStrip ToolsToolBar
        {
            get { return mToolsToolBar; }
        }

        internal CommandToolStrip ViewSelectorToolBar
        {
            get { return mViewSelectorToolBar; }
        }

        /// <summary>
        /// Set by InitializeToolStripContainerLayout; null until EnsureToolStripLayout first runs.
        /// </summary>
        internal ToolStripContainerLayout ToolStripLayout
        {
            get { return mToolStripLayout; }
            set { mToolStripLayout = value; }
        }

        public ToolStripItem CreateLayerButton
        {
            get { return mCreateLayerButton; }
        }

        public ToolStripItem PickParentButton
        {
            get { return mPickParentButton; }
        }

        public ToolStripItem SelectChildrenButton
        {
            get { return mSelectChildrenButton; }
        }

        public ToolStripItem MakeSelectedLayerActiveButton
        {
            get { return mMakeSelectedLayerActiveButton; }
        }

        public ToolStripItem AddToActiveLayerButton
        {
            get { return mAddToActiveLayerButton; }
        }

        /// <summary>
        /// Checked, it hides the tool strips docked on the left and right (where the filter tool
        /// strips go).
        /// </summary>
        public ToolStripItem HideFiltersButton
        {
            get { return mHideFiltersButton; }
        }

        private void HandleHideFiltersCheckedChanged(object sender, EventArgs e)
        {
            // Hides both side panels together, whichever of them holds tool strips.
            mStripContainer.LeftToolStripPanelVisible = !mHideFiltersButton.Checked;
            mStripContainer.RightToolStripPanelVisible = !mHideFiltersButton.Checked;
        }

        public ContextMenuStrip TreeListContextMenuStrip
        {
            get { return mTreeListContextMenuStrip; }
        }

        /// <summary>
        /// Null is ignored. The command is bound to this explorer before it is put in the menu; for
        /// a checkable command that binding also refreshes its check.
        /// </summary>
        public void AddContextMenuCommand(ExplorerFramework.Command command)
        {
            if (command == null)
            {
                return;
            }
            command.Explorer = this;
            CommandMenuItem item = new CommandMenuItem();
            item.Command = command;
            mTreeListContextMenuStrip.Items.Add(item);
        }

        public void AddContextMenuSeparator()
        {
            mTreeListContextMenuStrip.Items.Add(new ToolStripSeparator());
        }

        public void SetFocusToFindField()
        {
            // Focus goes to the find field only while the find strip is shown; the text is
            // selected so typing replaces it.
            if (mFindToolBar.Visible)
            {
                mFindTextBox.Focus();
                mFindTextBox.SelectAll();
            }
        }

        /// <summary>
        /// Each edit of the find text replaces the selection: empty text clears it, any other text
        /// selects what the find handler returns and shows the first match.
        /// </summary>
        private void HandleFindTextChanged(object sender, EventArgs e)
        {
            if (mFindHandler == null || mDataFacade == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(mFindTextBox.Text))
            {
                ClearNodeSelection();
                return;
            }
            SetSelectedNodes(mFindHandler.Find(mDataFacade, mFindTextBox.Text));
        }

        /// <summary>
        /// The column chooser: a check list of every column; checked columns are shown.
        /// </summary>
        public void LaunchColumnCustomization()
        {
            using (Form form = new Form())
            {
                CheckedListBox list = new CheckedListBox();
                list.Dock = DockStyle.Fill;
                list.CheckOnClick = true;
                // Kept parallel to the list items, so an item's index is its column's index here.
                List<TreeListColumn> columns = new List<TreeListColumn>();
                foreach (TreeListColumn column in mTreeList.Columns)
                {
                    columns.Add(column);
                    // A column without a caption is listed by its field name.
                    list.Items.Add(string.IsNullOrEmpty(column.Caption) ? column.FieldName : column.Caption, column.Visible);
                }
                // Attached after the list is filled, so filling it changes no column; ItemCheck
                // fires before the check changes, which is why the new state comes from
                // e.NewValue.
                list.ItemCheck += (s, e) =>
                {
                    TreeListColumn column = columns[e.Index];
                    column.Visible = e.NewValue == CheckState.Checked;
                    RequestViewModified();
                };
                form.Text = MaxCustomControlResources.ColumnChooserText;
                form.FormBorderStyle = FormBorderStyle.SizableToolWindow;
                form.StartPosition = FormStartPosition.CenterParent;
                form.ClientSize = new Size(220, 300);
                form.Controls.Add(list);
                // Modal: returns when the chooser closes, after each checked or unchecked column
                // has already been applied and reported.
                form.ShowDialog(FindForm());
            }
        }

        /// <summary>
        /// Tells whoever keeps the explorer's saved state that the view changed (columns, sort,
        /// options), so it saves it again.
        /// </summary>
        public void RequestViewModified()
        {
            DelegateCaller.Call(ViewModified, this, EventArgs.Empty);
        }

        public event EventHandler ViewModified;

        #endregion

        #region Events from the tree list

        public event EventHandler<RoutedKeyEventArgs> RoutedKeyEvent;

        public event EventHandler<ExplorerCellValueChangedEventArgs> ExplorerCellValueChanged;

        public event EventHandler<TraversalNodeEventArgs> DropOnNode;

        public event EventHandler<TraversalNodeActionQueryEventArgs> DragOverNode;

        /// <summary>
        /// Keys the tree list does not use go on to the application.
        /// </summary>
        private void HandleTreeListKeyDown(object sender, KeyEventArgs e)
        {
            // Keys already handled, and any key while a cell editor is open, stay in the tree
            // list; the routed event is built from the key-down message id alone.
            if (e.Handled || mTreeList.ActiveEditor != null)
            {
                return;
            }
            DelegateCaller.Call(RoutedKeyEvent, this, new RoutedKeyEventArgs(WM_KEYDOWN));
        }

        private void HandleTreeListCellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Nothing is reported without a listener, a column or a facade.
            EventHandler<ExplorerCellValueChangedEventArgs> handler = ExplorerCellValueChanged;
            if (handler == null || e.Column == null || mDataFacade == null)
            {
                return;
            }
            ExplorerCellValueChangedEventArgs args = new ExplorerCellValueChangedEventArgs();
            // When the change is on the row whose editor opened, the rows taken at that moment are
            // reported; otherwise the current focused row and selection are used.
            bool edited = e.Node == mEditNode && mEditRows != null;
            args.FocusedNode = edited ? mEditFocusedRow : mTreeList.FindTraversalNode(e.Node);
            args.SelectedNodes = new List<TraversalNode>(edited ? mEditRows : GetSelectedNodes(false, false, false));
            // The edited property is found among the facade's item properties by the column's
            // field name, matched case-sensitively.
            args.FocusedProperty = mDataFacade.GetItemProperties().Find(e.Column.FieldName, false);
            args.NewValue = e.Value;
            handler(this, args);
        }

        /// <summary>
        /// The rows of an edit are taken when its editor opens: writing the value changes the scene,
        /// which rebuilds the rows before the change is reported.
        /// </summary>
        private void HandleTreeListShownEditor(object sender, EventArgs e)
        {
            // Taken here, before the edit is written, so the report does not depend on the rows
            // after the scene rebuilds them.
            mEditNode = mTreeList.FocusedNode;
            mEditFocusedRow = mTreeList.FindTraversalNode(mEditNode);
            mEditRows = GetSelectedNodes(false, false, false);
        }

        private TraversalNode FindNodeAt(int screenX, int screenY)
        {
            // Drag event coordinates are in screen space, so they are converted to the tree list's
            // client space before hit testing.
            Point client = mTreeList.PointToClient(new Point(screenX, screenY));
            TreeListHitInfo hitInfo = mTreeList.CalcHitInfo(client);
            return hitInfo == null || hitInfo.Node == null ? null : mTreeList.FindTraversalNode(hitInfo.Node);
        }

        private void HandleTreeListDragOver(object sender, DragEventArgs e)
        {
            TraversalNode node = FindNodeAt(e.X, e.Y);
            TraversalNodeActionQueryEventArgs args = new TraversalNodeActionQueryEventArgs(node);
            DelegateCaller.Call(DragOverNode, this, args);
            // Only a row under the mouse that a listener marks as a valid target allows a link
            // drop; elsewhere the drop is refused.
            e.Effect = node != null && args.ActionIsValid ? DragDropEffects.Link : DragDropEffects.None;
        }

        private void HandleTreeListDragDrop(object sender, DragEventArgs e)
        {
            // A drop outside any row is not reported.
            TraversalNode node = FindNodeAt(e.X, e.Y);
            if (node != null)
            {
                DelegateCaller.Call(DropOnNode, this, new TraversalNodeEventArgs(node));
            }
        }

        #endregion

        #region State

        /// <summary>
        /// Subclasses return a richer state type; SaveState fills in the base fields.
        /// </summary>
        protected virtual ExplorerCustomizationState CreateState()
        {
            return new ExplorerCustomizationState(mTreeList.VisibleColumns.Count);
        }

        public virtual ICustomizationState SaveState()
        {
            ExplorerCustomizationState state = CreateState();
            // A null state from an override means nothing is saved.
            if (state == null)
            {
                return null;
            }

            // Visible columns are saved in on-screen order, names and widths at matching
            // positions. Example: columns at VisibleIndex 2, 0 and 1 are saved as the one at 0,
            // then 1, then 2.
            List<TreeListColumn> visible = new List<TreeListColumn>(mTreeList.VisibleColumns);
            visible.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
            string[] names = new string[visible.Count];
            int[] widths = new int[visible.Count];
            for (int i = 0; i < visible.Count; ++i)
            {
                names[i] = visible[i].FieldName;
                widths[i] = visible[i].Width;
            }
            state.VisibleColumns = names;
            state.ColumnWidth = widths;
            state.InstanceName = mName;
            state.SelectChildren = SelectChildren;
            state.EditingEnabled = EditingEnabled;
            state.ShowHierarchy = ShowHierarchy;
            state.AutoExpand = mAutoExpand;

            state.AdvancedFilterDataSource = mAdvancedFilter.DataSourceText;
            state.AdvancedFilterEnabled = mAdvancedFilter.Enabled;
            state.AdvancedFilterMatchAll = mAdvancedFilter.MatchAll;
            state.AdvancedFilterSize = mAdvancedFilter.DialogSize;
            state.AdvancedFilterLocation = mAdvancedFilter.DialogLocation;

            // Only columns that are sorted are saved, each with its direction.
            List<ColumnSortState> sortStates = new List<ColumnSortState>();
            foreach (TreeListColumn column in mTreeList.Columns)
            {
                if (column.SortOrder != SortOrder.None)
                {
                    sortStates.Add(new ColumnSortState(column.FieldName, column.SortOrder));
                }
            }
            state.ColumnSortStates = sortStates;

            // Only the visibility of each strip is saved.
            state.FindToolbarState = SaveToolbarState(FindToolBar);
            state.ViewSelectorToolbarState = SaveToolbarState(ViewSelectorToolBar);
            state.SelectionToolbarState = SaveToolbarState(SelectionToolBar);
            state.ToolsToolbarState = SaveToolbarState(ToolsToolBar);
            return state;
        }

        public virtual bool LoadState(ICustomizationState aState)
        {
            ExplorerCustomizationState state = aState as ExplorerCustomizationState;
            // A state of another type loads nothing and returns false.
            if (state == null)
            {
                return false;
            }

            // An empty saved name keeps the current name.
            if (!string.IsNullOrEmpty(state.InstanceName))
            {
                mName = state.InstanceName;
            }

            // The tree list is held in one update while columns, options and sorting change, and
            // released even if one step throws.
            mTreeList.BeginUpdate();
            try
            {
                LoadColumns(state);
                SelectChildren = state.SelectChildren;
                EditingEnabled = state.EditingEnabled;
                ShowHierarchy = state.ShowHierarchy;
                mAutoExpand = state.AutoExpand;
                LoadSortStates(state.ColumnSortStates);
            }
            finally
            {
                mTreeList.EndUpdate();
            }

            mAdvancedFilter.DataSourceText = state.AdvancedFilterDataSource;
            mAdvancedFilter.MatchAll = state.AdvancedFilterMatchAll;
            // An empty saved size keeps the dialog's current size; the location is applied as
            // saved.
            if (!state.AdvancedFilterSize.IsEmpty)
            {
                mAdvancedFilter.DialogSize = state.AdvancedFilterSize;
            }
            mAdvancedFilter.DialogLocation = state.AdvancedFilterLocation;
            // Enabled is set last, after the data source, mode and dialog settings are in place.
            mAdvancedFilter.Enabled = state.AdvancedFilterEnabled;

            // Virtual, so subclasses add their own strips; it also builds the tool strip layout if
            // the handle has not done so yet.
            LoadAllToolbarStates(state);
            if (mAutoExpand)
            {
                mTreeList.ExpandAll();
            }
            return true;
        }

        /// <summary>
        /// An absent, empty or all-blank name list leaves every column as it is. Otherwise columns
        /// not named are hidden and named ones take their list position. Example: names [Name,
        /// Type] with widths [120, 0] put Name first at 120 pixels, Type second at its current
        /// width, and hide all others.
        /// </summary>
        private void LoadColumns(ExplorerCustomizationState state)
        {
            string[] names = state.VisibleColumns;
            if (names == null || names.Length == 0 || Array.TrueForAll(names, string.IsNullOrEmpty))
            {
                return;
            }
            int[] widths = state.ColumnWidth;
            foreach (TreeListColumn column in mTreeList.Columns)
            {
                int index = Array.IndexOf(names, column.FieldName);
                column.Visible = index >= 0;
                if (index >= 0)
                {
                    column.VisibleIndex = index;
                    if (widths != null && index < widths.Length && widths[index] > 0)
                    {
                        column.Width = widths[index];
                    }
                }
            }
        }

        /// <summary>
        /// Null keeps the current sorting; any list, even empty, first clears all sorting and then
        /// applies the saved orders, skipping field names with no column.
        /// </summary>
        private void LoadSortStates(List<ColumnSortState> sortStates)
        {
            if (sortStates == null)
            {
                return;
            }
            mTreeList.BeginSort();
            try
            {
                mTreeList.ClearSorting();
                foreach (ColumnSortState sortState in sortStates)
                {
                    TreeListColumn column = mTreeList.Columns[sortState.FieldName];
                    if (column != null)
                    {
                        column.SortOrder = sortState.SortOrder;
                    }
                }
            }
            finally
            {
                mTreeList.EndSort();
            }
        }

        /// <summary>
        /// Overrides call the base first and then load the states of their own strips.
        /// </summary>
        internal virtual void LoadAllToolbarStates(ICustomizationState iState)
        {
            EnsureToolStripLayout();
            ExplorerCustomizationState state = iState as ExplorerCustomizationState;
            if (state == null)
            {
                return;
            }
            LoadToolbarState(FindToolBar, state.FindToolbarState);
            LoadToolbarState(ViewSelectorToolBar, state.ViewSelectorToolbarState);
            LoadToolbarState(SelectionToolBar, state.SelectionToolbarState);
            LoadToolbarState(ToolsToolBar, state.ToolsToolbarState);
            if (ToolStripLayout != null)
            {
                ToolStripLayout.PerformLayout();
            }
        }

        internal MaxToolStripState SaveToolbarState(ToolStrip toolStrip)
        {
            MaxToolStripState state = new MaxToolStripState();
            // A missing strip is saved as hidden.
            state.Visible = toolStrip != null && toolStrip.Visible;
            return state;
        }

        internal void LoadToolbarState(ToolStrip toolStrip, MaxToolStripState state)
        {
            // A missing strip or state leaves the strip's visibility unchanged.
            if (toolStrip != null && state != null)
            {
                toolStrip.Visible = state.Visible;
            }
        }

        #endregion

        #region Colours and disposal

        public virtual void UpdateColors()
        {
            CuiUpdater colours = CuiUpdater.GetInstance();
            BackColor = colours.GetControlColor();
            ForeColor = colours.GetTextColor();
            // Only the four standard strips are recoloured, and only those that are MaxToolStrip
            // instances.
            foreach (ToolStrip toolStrip in new ToolStrip[] { mFindToolBar, mSelectionToolBar, mToolsToolBar, mViewSelectorToolBar })
            {
                MaxToolStrip maxToolStrip = toolStrip as MaxToolStrip;
                if (maxToolStrip != null)
                {
                    maxToolStrip.UpdateColors();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The context menu is not in Controls, so the base disposal of child controls does
                // not reach it; it is disposed here.
                if (mTreeListContextMenuStrip != null)
                {
                    mTreeListContextMenuStrip.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Data

        /// <summary>
        /// The Windows key-down message id passed with routed keys.
        /// </summary>
        private const uint WM_KEYDOWN = 0x0100;
        /// <summary>
        /// Bound for the images of the buttons made by AddButton.
        /// </summary>
        private static readonly Size kIconSize = new Size(24, 24);

        private string mName;
        private readonly DataFacade mDataFacade;
        private ExplorerTreeList mTreeList;
        private FilterDescriptionRegistry mFilterDescriptionRegistry;
        private AdvancedFilter mAdvancedFilter;
        private QuickRegexFindHandler mFindHandler;

        protected ToolStripContainer mStripContainer;
        private ToolStripContainerLayout mToolStripLayout;
        private bool mToolStripLayoutInitialized;

        private CommandToolStrip mFindToolBar;
        private CommandToolStrip mSelectionToolBar;
        private CommandToolStrip mToolsToolBar;
        private CommandToolStrip mViewSelectorToolBar;
        private MaxToolStripTextBox mFindTextBox;
        private ToolStripButton mSelectChildrenButton;
        private ToolStripButton mCreateLayerButton;
        private ToolStripButton mPickParentButton;
        private ToolStripButton mMakeSelectedLayerActiveButton;
        private ToolStripButton mAddToActiveLayerButton;
        private ToolStripButton mHideFiltersButton;
        private ContextMenuStrip mTreeListContextMenuStrip;

        /// <summary>
        /// Editing starts enabled.
        /// </summary>
        private bool mEditingEnabled = true;
        private bool mSelectChildren;
        /// <summary>
        /// True only while the selection handler widens the selection to the children.
        /// </summary>
        private bool mSelectingChildren;
        /// <summary>
        /// Snapshot taken when an editor opens: the edited row, its traversal node and the selected
        /// nodes, used when the changed value is reported.
        /// </summary>
        private TreeListNode mEditNode;
        private TraversalNode mEditFocusedRow;
        private TraversalNode[] mEditRows;
        private bool mAutoExpand;

        #endregion
    }
}
