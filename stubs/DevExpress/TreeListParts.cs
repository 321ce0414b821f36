// Stands in for the commercial WinForms suite (namespaces DevExpress.XtraTreeList.Columns, .Nodes, .Nodes.Operations,
// .Handler, .ViewInfo, .Localization, .Menu and the tree list's event arguments and options): the pieces the
// TreeList control (TreeList.cs) is built from, shaped by how 006 calls and overrides them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Localization;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// Provides the tree list's supporting types: state and hit-test enums, option and appearance
    /// holders, event argument classes with their delegates, columns and their collection, nodes
    /// and their child lists, a node iterator, the input handler with its sort-on-header-click
    /// state, view-info layout figures, the popup menu and the localizer. Columns, nodes and the
    /// selection keep a back reference to their TreeList and report changes through its internal
    /// methods (OnColumnChanged, OnColumnSortOrderChanged, OnNodeExpandedChanged,
    /// OnSelectionChangedInternal) so the control can react. The column collection attaches each
    /// inserted column to the tree list before it reapplies the column's visible index, and it
    /// detaches removed or cleared columns. Header clicks reach TreeListHandler.OnColumnClick,
    /// which builds the ColumnPressed state, stamps the click's modifier keys on it and lets it
    /// change sort orders between BeginSort and EndSort.
    /// </summary>
    public enum TreeListState { Regular, ColumnPressed, ColumnSizing, NodePressed, NodeDragging, Editing }

    public enum HitInfoType { None, Empty, Column, ColumnEdge, Cell, Button, RowIndent }

    /// <summary>What lies under a point of the tree list.</summary>
    public class TreeListHitInfo
    {
        public HitInfoType HitInfoType { get; internal set; }
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
    }

    public class TreeListOptionsView
    {
        public bool ShowColumns { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowRoot { get; set; } = true;
        public bool AutoWidth { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
    }

    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ImmediateEditor { get; set; } = true;
        /// <summary>Nodes can be dragged with the mouse (DoDragDrop from the tree list).</summary>
        public bool DragNodes { get; set; }
    }

    public class TreeListOptionsSelection
    {
        public bool MultiSelect { get; set; }
    }

    public class TreeListAppearanceCollection
    {
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupButton { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject TreeLine { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
    }

    /// <summary>The selected nodes, in the order they were selected.</summary>
    public class TreeListMultiSelection : IEnumerable<TreeListNode>
    {
        private readonly TreeList mTreeList;
        private readonly List<TreeListNode> mNodes = new List<TreeListNode>();

        internal TreeListMultiSelection(TreeList treeList) { mTreeList = treeList; }

        public int Count { get { return mNodes.Count; } }
        public TreeListNode this[int index] { get { return mNodes[index]; } }
        public bool Contains(TreeListNode node) { return mNodes.Contains(node); }

        public void Add(TreeListNode node) { if (node != null && !mNodes.Contains(node)) { mNodes.Add(node); Changed(); } }
        public void Remove(TreeListNode node) { if (mNodes.Remove(node)) Changed(); }
        public void Clear() { if (mNodes.Count > 0) { mNodes.Clear(); Changed(); } }

        /// <summary>Makes these nodes the whole selection, with one change notification.</summary>
        public void Set(IEnumerable<TreeListNode> nodes)
        {
            var wanted = new List<TreeListNode>();
            foreach (TreeListNode node in nodes)
                if (node != null && !wanted.Contains(node))
                    wanted.Add(node);
            if (wanted.Count == mNodes.Count && wanted.TrueForAll(mNodes.Contains))
                return;
            mNodes.Clear();
            mNodes.AddRange(wanted);
            Changed();
        }

        internal void SetSilently(IEnumerable<TreeListNode> nodes) { mNodes.Clear(); mNodes.AddRange(nodes); }

        private void Changed()
        {
            mTreeList.OnSelectionChangedInternal();
        }

        public IEnumerator<TreeListNode> GetEnumerator() { return mNodes.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class CustomDrawNodeCellEventArgs : EventArgs
    {
        internal CustomDrawNodeCellEventArgs(Graphics graphics, Rectangle bounds, TreeListNode node, TreeListColumn column, AppearanceObject appearance, bool focused)
        {
            Graphics = graphics;
            Cache = new GraphicsCache(graphics);
            Bounds = bounds;
            Node = node;
            Column = column;
            Appearance = appearance;
            Focused = focused;
        }

        public Graphics Graphics { get; }
        public GraphicsCache Cache { get; }
        public Rectangle Bounds { get; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public AppearanceObject Appearance { get; }
        public bool Focused { get; }
        /// <summary>Set by a handler that drew the cell itself.</summary>
        public bool Handled { get; set; }
    }

    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

    public class GetCustomNodeCellEditEventArgs : EventArgs
    {
        internal GetCustomNodeCellEditEventArgs(TreeListNode node, TreeListColumn column, RepositoryItem item)
        {
            Node = node;
            Column = column;
            RepositoryItem = item;
        }

        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        internal PopupMenuShowingEventArgs(TreeListMenu menu, Point point)
        {
            Menu = menu;
            Point = point;
        }

        public TreeListMenu Menu { get; }
        public Point Point { get; }
        public bool Allow { get; set; } = true;
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class CalcNodeDragImageIndexEventArgs : EventArgs
    {
        internal CalcNodeDragImageIndexEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
        /// <summary>The drag image; -1 shows none.</summary>
        public int ImageIndex { get; set; }
    }

    public delegate void CalcNodeDragImageIndexEventHandler(object sender, CalcNodeDragImageIndexEventArgs e);

    public class BeforeDragNodeEventArgs : EventArgs
    {
        internal BeforeDragNodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
        public bool CanDrag { get; set; } = true;
    }

    public delegate void BeforeDragNodeEventHandler(object sender, BeforeDragNodeEventArgs e);

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }

    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }
        public TreeListNode OldNode { get; }
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class CellValueChangedEventArgs : NodeEventArgs
    {
        public CellValueChangedEventArgs(TreeListNode node, TreeListColumn column, object value) : base(node) { Column = column; Value = value; }
        public TreeListColumn Column { get; }
        public object Value { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
    }

    /// <summary>A column: the bound field, its caption, place, width, sort order and editor.</summary>
    public class TreeListColumn : Component
    {
        private string mFieldName = "";
        private string mCaption;
        private int mVisibleIndex = -1;
        private int mWidth = 75;
        private SortOrder mSortOrder = SortOrder.None;
        private RepositoryItem mColumnEdit;

        public TreeListColumn() { }

        public TreeList TreeList { get; internal set; }
        public string Name { get; set; } = "";
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public object Tag { get; set; }
        public int SortIndex { get; internal set; } = -1;
        public int AbsoluteIndex { get { return TreeList == null ? -1 : TreeList.Columns.IndexOf(this); } }

        public string FieldName { get { return mFieldName; } set { mFieldName = value ?? ""; Changed(); } }
        public string Caption { get { return string.IsNullOrEmpty(mCaption) ? mFieldName : mCaption; } set { mCaption = value; Changed(); } }
        public int Width { get { return mWidth; } set { mWidth = Math.Max(4, value); Changed(); } }
        public RepositoryItem ColumnEdit { get { return mColumnEdit; } set { mColumnEdit = value; Changed(); } }
        public bool ReadOnly { get { return OptionsColumn.ReadOnly; } set { OptionsColumn.ReadOnly = value; } }

        /// <summary>The column's place among the visible columns; -1 hides it.</summary>
        public int VisibleIndex
        {
            get { return mVisibleIndex; }
            set
            {
                if (TreeList != null)
                    TreeList.SetColumnVisibleIndex(this, value);
                else
                    mVisibleIndex = Math.Max(-1, value);
            }
        }

        internal void SetVisibleIndexCore(int index) { mVisibleIndex = index; }

        public bool Visible
        {
            get { return mVisibleIndex >= 0; }
            set
            {
                if (value == Visible)
                    return;
                VisibleIndex = value ? (TreeList == null ? 0 : TreeList.VisibleColumns.Count) : -1;
            }
        }

        public SortOrder SortOrder
        {
            get { return mSortOrder; }
            set
            {
                if (mSortOrder == value)
                    return;
                mSortOrder = value;
                TreeList?.OnColumnSortOrderChanged(this);
            }
        }

        public override string ToString() { return Caption; }

        private void Changed() { TreeList?.OnColumnChanged(this); }
    }

    /// <summary>The tree list's columns; CreateColumn decides the column class.</summary>
    public class TreeListColumnCollection : CollectionBase, IEnumerable<TreeListColumn>
    {
        public TreeListColumnCollection(TreeList treeList) { TreeList = treeList; }

        public TreeList TreeList { get; }

        public TreeListColumn this[int index] { get { return (TreeListColumn)List[index]; } }

        /// <summary>The column bound to this field (or named so), or null.</summary>
        public TreeListColumn this[string fieldName]
        {
            get
            {
                foreach (TreeListColumn column in List)
                    if (column.FieldName == fieldName)
                        return column;
                foreach (TreeListColumn column in List)
                    if (!string.IsNullOrEmpty(column.Name) && column.Name == fieldName)
                        return column;
                return null;
            }
        }

        protected virtual TreeListColumn CreateColumn() { return new TreeListColumn(); }

        public TreeListColumn Add()
        {
            TreeListColumn column = CreateColumn();
            Add(column);
            return column;
        }

        public int Add(TreeListColumn column) { return List.Add(column); }

        public void Remove(TreeListColumn column) { List.Remove(column); }
        public int IndexOf(TreeListColumn column) { return List.IndexOf(column); }

        protected override void OnInsertComplete(int index, object value)
        {
            var column = (TreeListColumn)value;
            int visibleIndex = column.VisibleIndex;
            column.TreeList = TreeList;
            column.SetVisibleIndexCore(-1);
            if (visibleIndex >= 0)
                column.VisibleIndex = visibleIndex;
            TreeList?.OnColumnsChanged();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            var column = (TreeListColumn)value;
            column.TreeList = null;
            TreeList?.OnColumnsChanged();
        }

        protected override void OnClear()
        {
            foreach (TreeListColumn column in List)
                column.TreeList = null;
        }

        protected override void OnClearComplete() { TreeList?.OnColumnsChanged(); }

        IEnumerator<TreeListColumn> IEnumerable<TreeListColumn>.GetEnumerator()
        {
            foreach (TreeListColumn column in List)
                yield return column;
        }
    }

    /// <summary>The visible columns in their visible order.</summary>
    public class TreeListVisibleColumnCollection : ReadOnlyCollection<TreeListColumn>
    {
        internal TreeListVisibleColumnCollection(IList<TreeListColumn> columns) : base(columns) { }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A row of the tree. Id is the index of its data row in the bound list.</summary>
    public class TreeListNode
    {
        private bool mExpanded;

        internal TreeListNode(int id, TreeList treeList, TreeListNode parent)
        {
            Id = id;
            TreeList = treeList;
            ParentNode = parent;
            Nodes = new TreeListNodes(treeList, this);
        }

        public int Id { get; internal set; }
        public TreeList TreeList { get; }
        public TreeListNode ParentNode { get; internal set; }
        public TreeListNodes Nodes { get; }
        public object Tag { get; set; }
        internal int CreationOrder { get; set; }

        public TreeListNodes Owner { get { return ParentNode != null ? ParentNode.Nodes : TreeList.Nodes; } }
        public bool HasChildren { get { return Nodes.Count > 0; } }
        public int Level { get { int level = 0; for (TreeListNode p = ParentNode; p != null; p = p.ParentNode) ++level; return level; } }

        public bool Expanded
        {
            get { return mExpanded; }
            set
            {
                if (mExpanded == value)
                    return;
                mExpanded = value;
                TreeList.OnNodeExpandedChanged(this);
            }
        }

        internal void SetExpandedCore(bool expanded) { mExpanded = expanded; }

        public bool Selected
        {
            get { return TreeList.Selection.Contains(this); }
            set { if (value) TreeList.Selection.Add(this); else TreeList.Selection.Remove(this); }
        }

        public bool Focused { get { return TreeList.FocusedNode == this; } }

        /// <summary>The value of a column (a TreeListColumn, field name or column index) for this node.</summary>
        public object GetValue(object columnID) { return TreeList.GetNodeValue(this, columnID); }
        public void SetValue(object columnID, object value) { TreeList.SetNodeValue(this, columnID, value); }
        public object this[object columnID] { get { return GetValue(columnID); } set { SetValue(columnID, value); } }
        public string GetDisplayText(object columnID) { return TreeList.GetNodeDisplayText(this, columnID); }

        public bool HasAsParent(TreeListNode node)
        {
            for (TreeListNode p = ParentNode; p != null; p = p.ParentNode)
                if (p == node)
                    return true;
            return false;
        }

        public void ExpandAll()
        {
            TreeList.BeginUpdate();
            try
            {
                Expanded = true;
                foreach (TreeListNode child in Nodes)
                    child.ExpandAll();
            }
            finally
            {
                TreeList.EndUpdate();
            }
        }
    }

    /// <summary>The child nodes of a node, or the tree list's top-level nodes.</summary>
    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly List<TreeListNode> mNodes = new List<TreeListNode>();

        internal TreeListNodes(TreeList treeList, TreeListNode parent)
        {
            TreeList = treeList;
            ParentNode = parent;
        }

        public TreeList TreeList { get; }
        public TreeListNode ParentNode { get; }
        public int Count { get { return mNodes.Count; } }
        public TreeListNode this[int index] { get { return mNodes[index]; } }
        public TreeListNode FirstNode { get { return mNodes.Count > 0 ? mNodes[0] : null; } }
        public int IndexOf(TreeListNode node) { return mNodes.IndexOf(node); }

        internal void AddCore(TreeListNode node) { mNodes.Add(node); }
        internal void ClearCore() { mNodes.Clear(); }
        internal void ReplaceAll(IEnumerable<TreeListNode> nodes) { var list = new List<TreeListNode>(nodes); mNodes.Clear(); mNodes.AddRange(list); }

        public IEnumerator<TreeListNode> GetEnumerator() { return mNodes.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    /// <summary>Work done on each node the iterator visits.</summary>
    public abstract class TreeListOperation
    {
        protected TreeListOperation() { }
        public abstract void Execute(TreeListNode node);
        /// <summary>Whether the iterator goes on into the node's children.</summary>
        public virtual bool NeedsVisitChildren(TreeListNode node) { return true; }
    }

    /// <summary>Visits every node, collapsed ones included, parents before children.</summary>
    public class TreeListNodesIterator
    {
        private readonly TreeList mTreeList;

        public TreeListNodesIterator(TreeList treeList) { mTreeList = treeList; }

        public void DoOperation(TreeListOperation operation)
        {
            DoOperation(mTreeList.Nodes, operation);
        }

        public void DoOperation(TreeListNodes nodes, TreeListOperation operation)
        {
            mTreeList.BeginUpdate();
            try { Visit(new List<TreeListNode>(nodes), operation); }
            finally { mTreeList.EndUpdate(); }
        }

        private static void Visit(List<TreeListNode> nodes, TreeListOperation operation)
        {
            foreach (TreeListNode node in nodes)
            {
                operation.Execute(node);
                if (operation.NeedsVisitChildren(node))
                    Visit(new List<TreeListNode>(node.Nodes), operation);
            }
        }
    }
}

namespace DevExpress.XtraTreeList.Handler
{
    /// <summary>
    /// Turns the tree list's input into actions through states. A header click asks CreateState for the
    /// ColumnPressed state and calls its SetSortOrder with the Ctrl and Shift keys of the click.
    /// </summary>
    public class TreeListHandler
    {
        public TreeListHandler(TreeList treeList) { TreeList = treeList; }

        public TreeList TreeList { get; }

        /// <summary>The node a Shift-click selection range starts from.</summary>
        public virtual TreeListNode MultiSelectAnchorNode { get; set; }

        protected virtual TreeListControlState CreateState(TreeListState state)
        {
            switch (state)
            {
                case TreeListState.ColumnPressed:
                    return new ColumnPressedState(this);
                default:
                    return new TreeListControlState(this, state);
            }
        }

        internal void OnColumnClick(TreeListColumn column, Keys modifiers)
        {
            TreeListControlState state = CreateState(TreeListState.ColumnPressed);
            state.Modifiers = modifiers;
            (state as ColumnPressedState)?.SetSortOrderInternal(column);
        }

        public class TreeListControlState
        {
            public TreeListControlState(TreeListHandler handler) : this(handler, TreeListState.Regular) { }

            internal TreeListControlState(TreeListHandler handler, TreeListState state)
            {
                Handler = handler;
                State = state;
                Modifiers = Control.ModifierKeys;
            }

            public TreeListHandler Handler { get; }
            public TreeListState State { get; }
            public TreeList TreeList { get { return Handler.TreeList; } }
            internal Keys Modifiers { get; set; }
            protected bool IsControl { get { return (Modifiers & Keys.Control) == Keys.Control; } }
            protected bool IsShift { get { return (Modifiers & Keys.Shift) == Keys.Shift; } }
        }

        public class ColumnPressedState : TreeListControlState
        {
            public ColumnPressedState(TreeListHandler handler) : base(handler, TreeListState.ColumnPressed) { }

            /// <summary>
            /// A click cycles the column Ascending/Descending and sorts by it alone; Shift adds it to the
            /// sorted columns; Ctrl removes its sort.
            /// </summary>
            protected virtual void SetSortOrder(TreeListColumn column)
            {
                if (!column.OptionsColumn.AllowSort)
                    return;
                SortOrder order = IsControl ? SortOrder.None : column.SortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
                TreeList.BeginSort();
                try
                {
                    if (!IsShift && !IsControl)
                        TreeList.ClearSorting();
                    column.SortOrder = order;
                }
                finally
                {
                    TreeList.EndSort();
                }
            }

            internal void SetSortOrderInternal(TreeListColumn column) { SetSortOrder(column); }
        }
    }
}

namespace DevExpress.XtraTreeList.ViewInfo
{
    /// <summary>Layout figures of the tree list; CalcMaxIndents finds the deepest expanded level.</summary>
    public class TreeListViewInfo
    {
        public TreeListViewInfo(TreeList treeList) { TreeList = treeList; }

        public TreeList TreeList { get; }
        public int MaxIndentLevel { get; private set; }

        public virtual void CalcMaxIndents()
        {
            int max = 0;
            foreach (TreeListNode node in TreeList.GetVisibleNodes())
                max = Math.Max(max, node.Level);
            MaxIndentLevel = max;
        }
    }
}

namespace DevExpress.XtraTreeList.Menu
{
    /// <summary>The menu the tree list offers in PopupMenuShowing.</summary>
    public class TreeListMenu : DXPopupMenu
    {
        public TreeListMenu(TreeList treeList) { TreeList = treeList; }
        public TreeList TreeList { get; }
    }
}

namespace DevExpress.XtraTreeList.Localization
{
    /// <summary>The tree list's built-in texts; Active is the localizer in force.</summary>
    public class TreeListLocalizer
    {
        private static TreeListLocalizer sActive = new TreeListLocalizer();

        public static TreeListLocalizer Active { get { return sActive; } set { sActive = value ?? new TreeListLocalizer(); } }

        public virtual string GetLocalizedString(TreeListStringId id)
        {
            switch (id)
            {
                case TreeListStringId.MenuColumnSortAscending: return "Sort Ascending";
                case TreeListStringId.MenuColumnSortDescending: return "Sort Descending";
                case TreeListStringId.MenuColumnClearSorting: return "Clear Sorting";
                case TreeListStringId.MenuColumnBestFit: return "Best Fit";
                case TreeListStringId.MenuColumnBestFitAllColumns: return "Best Fit (all columns)";
                case TreeListStringId.MenuColumnColumnChooser: return "Column Chooser";
                case TreeListStringId.InvalidNodeExceptionText: return "Invalid node";
                case TreeListStringId.WindowErrorCaption: return "Error";
                // Ids without a case here get their enum name split before each capital letter, so
                // MenuFooterSum gives "Menu Footer Sum", whereas the real localizer supplies its
                // own text for each id.
                default: return SplitWords(id.ToString());
            }
        }

        private static string SplitWords(string name)
        {
            var text = new System.Text.StringBuilder();
            foreach (char c in name)
            {
                if (char.IsUpper(c) && text.Length > 0)
                    text.Append(' ');
                text.Append(c);
            }
            return text.ToString();
        }
    }

    public enum TreeListStringId
    {
        MenuFooterSum, MenuFooterMin, MenuFooterMax, MenuFooterCount, MenuFooterAverage, MenuFooterNone, MenuFooterAllNodes,
        MenuFooterSumFormat, MenuFooterMinFormat, MenuFooterMaxFormat, MenuFooterCountFormat, MenuFooterAverageFormat,
        MenuColumnSortAscending, MenuColumnSortDescending, MenuColumnClearSorting, MenuColumnColumnChooser, MenuColumnBestFit,
        MenuColumnBestFitAllColumns, MenuColumnShowAutoFilterRow, MenuColumnHideAutoFilterRow, MenuColumnFilterEditor,
        MenuColumnClearFilter, MenuColumnShowFindPanel, MenuColumnHideFindPanel, MenuColumnExpressionEditor, MenuColumnAddRemoveColumns,
        CustomizationFormText, CustomizationFormColumnHint, PrintDesignerHeader, PrintDesignerDescription,
        InvalidNodeExceptionText, MultiSelectMethodNotSupported, WindowErrorCaption,
        FilterPanelCustomizeButton, FilterEditorOkButton, FilterEditorCancelButton, FilterEditorApplyButton, FilterEditorCaption,
        PopupFilterAll, PopupFilterBlanks, PopupFilterNonBlanks, FindControlFindButton, FindControlClearButton, FindNullPrompt
    }
}
