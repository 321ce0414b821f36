/*
 * The tree list of an ExplorerControl, bound to its DataFacade. Rows are built by ExplorerListData:
 * as the traversal's tree while ShowHierarchy is on, as a flat list otherwise; a node's Id is its
 * row index in the facade, so FindTraversalNode reads the row straight back. Siblings are sorted by
 * ExplorerNodesComparer over SortFields (the facade properties of the sorted columns with their
 * order). Rows that appear for the first time, and rows whose state NodeDefaultExpandState does not
 * record, are expanded as it says; other rows keep their expansion. RowIconProperty, IconSize and SelectImageSize describe the
 * row icons, and QuickColumnSwitcherEnabled lets a right click on the column headers open the
 * column chooser menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CSharpUtilities;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Data;
using DevExpress.XtraTreeList.Nodes;
using ExplorerFramework;

namespace MaxCustomControls
{
    public class ExplorerTreeList : MaxTreeList
    {
        public ExplorerTreeList()
        {
            NodesComparer = new ExplorerNodesComparer(this);
        }

        internal override MaxTreeListHandler CreateMaxTreeListHandler()
        {
            return new ExplorerTreeListHandler(this);
        }

        protected override ListData CreateListData(object dataSource)
        {
            return new ExplorerListData(this, this);
        }

        public DataFacade DataFacade
        {
            get { return mDataFacade; }
            set
            {
                if (mDataFacade == value)
                {
                    return;
                }
                if (mDataFacade != null)
                {
                    mDataFacade.ListChanged -= HandleDataFacadeListChanged;
                }
                mDataFacade = value;
                if (mDataFacade != null)
                {
                    KeyFieldName = mDataFacade.KeyFieldName;
                    ParentFieldName = mDataFacade.ParentFieldName;
                }
                DataSource = mDataFacade;
                if (mDataFacade != null)
                {
                    // Subscribed after the tree's own handler, so the nodes are rebuilt by then.
                    mDataFacade.ListChanged += HandleDataFacadeListChanged;
                }
                ApplyDefaultExpandState();
            }
        }

        public bool ShowHierarchy
        {
            get { return mShowHierarchy; }
            set
            {
                if (mShowHierarchy == value)
                {
                    return;
                }
                mShowHierarchy = value;
                RefreshDataSource();
                ApplyDefaultExpandState();
            }
        }

        internal NodeDefaultExpandState NodeDefaultExpandState
        {
            get { return mNodeDefaultExpandState; }
            set { mNodeDefaultExpandState = value ?? new NodeDefaultExpandState(); }
        }

        /// <summary>
        /// The facade properties of the sorted columns, in sort order, with each column's order.
        /// </summary>
        public IList<Pair<PropertyDescriptor, SortOrder>> SortFields
        {
            get
            {
                List<Pair<PropertyDescriptor, SortOrder>> fields = new List<Pair<PropertyDescriptor, SortOrder>>();
                if (mDataFacade == null)
                {
                    return fields;
                }
                PropertyDescriptorCollection properties = mDataFacade.GetItemProperties();
                for (int i = 0; i < SortedColumnCount; ++i)
                {
                    TreeListColumn column = GetSortColumn(i);
                    PropertyDescriptor property = column == null ? null : properties.Find(column.FieldName, false);
                    if (property != null && column.SortOrder != SortOrder.None)
                    {
                        fields.Add(new Pair<PropertyDescriptor, SortOrder>(property, column.SortOrder));
                    }
                }
                return fields;
            }
        }

        public TraversalNode FindTraversalNode(TreeListNode node)
        {
            if (node == null || mDataFacade == null || node.Id < 0 || node.Id >= mDataFacade.Count)
            {
                return null;
            }
            return mDataFacade[node.Id];
        }

        public PropertyDescriptor RowIconProperty { get; set; }

        public Size IconSize { get; set; } = new Size(16, 16);

        public Size SelectImageSize { get; set; } = new Size(16, 16);

        public bool QuickColumnSwitcherEnabled { get; set; }

        public void ExpandSelected()
        {
            SetSelectedExpanded(true);
        }

        public void CollapseSelected()
        {
            SetSelectedExpanded(false);
        }

        private void SetSelectedExpanded(bool expanded)
        {
            BeginUpdate();
            try
            {
                foreach (TreeListNode node in new List<TreeListNode>(Selection))
                {
                    node.Expanded = expanded;
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (QuickColumnSwitcherEnabled && e.Button == MouseButtons.Right)
            {
                var hitInfo = CalcHitInfo(e.Location);
                if (hitInfo != null && hitInfo.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Column)
                {
                    ShowColumnSwitcher(e.Location);
                    return;
                }
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// A menu with one check item per column; clicking an item shows or hides that column.
        /// </summary>
        private void ShowColumnSwitcher(Point location)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (TreeListColumn column in Columns)
            {
                TreeListColumn target = column;
                ToolStripMenuItem item = new ToolStripMenuItem(column.Caption);
                item.Checked = column.Visible;
                item.Click += (sender, args) => target.Visible = !target.Visible;
                menu.Items.Add(item);
            }
            menu.Closed += (sender, args) => BeginInvoke(new MethodInvoker(menu.Dispose));
            menu.Show(this, location);
        }

        private void HandleDataFacadeListChanged(object sender, ListChangedEventArgs e)
        {
            ApplyDefaultExpandState();
        }

        private void ApplyDefaultExpandState()
        {
            HashSet<TraversalNode> shown = new HashSet<TraversalNode>();
            BeginUpdate();
            try
            {
                foreach (TreeListNode node in AllNodes())
                {
                    TraversalNode row = FindTraversalNode(node);
                    if (row == null)
                    {
                        continue;
                    }
                    shown.Add(row);
                    // A row whose expansion is not recorded takes the default again on every rebuild.
                    if (!mKnownRows.Contains(row) || !mNodeDefaultExpandState.CheckIfRecordState(node.Id))
                    {
                        node.Expanded = mNodeDefaultExpandState.IsExpanded(node.Id);
                    }
                }
            }
            finally
            {
                EndUpdate();
            }
            mKnownRows = shown;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && mDataFacade != null)
            {
                mDataFacade.ListChanged -= HandleDataFacadeListChanged;
            }
            base.Dispose(disposing);
        }

        private DataFacade mDataFacade;
        private bool mShowHierarchy = true;
        private NodeDefaultExpandState mNodeDefaultExpandState = new NodeDefaultExpandState();
        private HashSet<TraversalNode> mKnownRows = new HashSet<TraversalNode>();
    }
}
