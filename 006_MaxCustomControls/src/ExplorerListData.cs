/*
 * Fills a DevExpress tree list from the explorer's data facade, either as a hierarchy that mirrors
 * the facade's traversal tree or as a flat list of every row. CreateAllNodes chooses the mode from
 * the owning ExplorerTreeList, and both builders create nodes whose data index is the facade's row
 * index. ConvertValue coerces a value to the type of the column's bound property, trying several
 * routes in turn.
 */
using CSharpUtilities;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Data;
using DevExpress.XtraTreeList.Nodes;
using ExplorerFramework;
using System;
using System.ComponentModel;

namespace MaxCustomControls
{
    class ExplorerListData : ListData
    {
        #region Constructor, Destructor

        /// <summary>
        /// The tree list's DataFacade is passed to the base class, so both this class and the base
        /// read the same data.
        /// </summary>
        public ExplorerListData(TreeList dataHelper, ExplorerTreeList treeList) : base(dataHelper, treeList.DataFacade)
        {
            ExplorerTreeList = treeList;
        }

        #endregion

        #region Public Properties
        public ExplorerTreeList ExplorerTreeList
        {
            get { return mTreeList; }
            set { mTreeList = value; }
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Tries routes in order: null values and columns with no descriptor or converter go to the
        /// base. A value already of the property type is returned as is. Otherwise the column's
        /// TypeConverter is used if it can convert in both directions, then Convert.ChangeType for
        /// non-DBNull IConvertible values. Anything else is returned unchanged.
        /// </summary>
        protected override object ConvertValue(object value, object columnID)
        {
            if (value == null)
            {
                return base.ConvertValue(value, columnID);
            }

            DataColumnInfo column = Columns.GetColumnByID(columnID);
            if (column == null)
            {
                return base.ConvertValue(value, columnID);
            }

            PropertyDescriptor descriptor = column.Descriptor;
            if (descriptor == null)
            {
                return base.ConvertValue(value, columnID);
            }

            TypeConverter converter = descriptor.Converter;
            if (converter == null)
            {
                return base.ConvertValue(value, columnID);
            }

            if (descriptor.PropertyType.IsAssignableFrom(value.GetType()))
            {
                return value;
            }

            if (converter.CanConvertFrom(value.GetType()) && converter.CanConvertTo(descriptor.PropertyType))
            {
                return converter.ConvertFrom(value);
            }

            if (value is IConvertible && !Convert.IsDBNull(value))
            {
                return Convert.ChangeType(value, descriptor.PropertyType);
            }

            return value;
        }

        /// <summary>
        /// Hierarchy mode needs a traversal and ShowHierarchy set. Flat mode needs only the facade
        /// and ShowHierarchy cleared. Any other case, including a missing tree list or facade,
        /// falls back to the base behaviour.
        /// </summary>
        protected override void CreateAllNodes()
        {
            if (ExplorerTreeList != null && ExplorerTreeList.DataFacade != null && ExplorerTreeList.DataFacade.Traversal != null && ExplorerTreeList.ShowHierarchy)
            {
                BuildNodeTree();
            }
            else if (ExplorerTreeList != null && ExplorerTreeList.DataFacade != null && !ExplorerTreeList.ShowHierarchy)
            {
                BuildFlatNodes();
            }
            else
            {
                base.CreateAllNodes();
            }
        }
        #endregion

        #region Private Methods

        private void BuildFlatNodes()
        {
            int count = ExplorerTreeList.DataFacade.Count;
            for (int i = 0; i < count; ++i)
            {
                // Each facade row from 0 to Count - 1 becomes a top-level node, with no filter
                // check in this mode.
                CreateNode(i, null, null);
            }
        }

        private void BuildNodeTree()
        {
            TraversalNode rootNode = ExplorerTreeList.DataFacade.Traversal.CurrentRootNode;
            // With IncludeTraversalRoot set, the root itself becomes the single top-level node;
            // otherwise its children that pass the filter become top-level nodes.
            if (ExplorerTreeList.DataFacade.IncludeTraversalRoot)
            {
                if (rootNode != null && rootNode.PassedFilter)
                {
                    BuildSubtree(rootNode, null);
                }
            }
            else
            {
                if (rootNode != null)
                {
                    foreach (TraversalNode child in rootNode.Children)
                    {
                        if (child != null && child.PassedFilter)
                        {
                            BuildSubtree(child, null);
                        }
                    }
                }
            }
        }

        private void BuildSubtree(TraversalNode traversalNode, TreeListNode parentNode)
        {
            // CachedListIndex ties the tree node to the facade row that supplies its values.
            int index = traversalNode.CachedListIndex;
            TreeListNode tlNode = CreateNode(index, parentNode, null);

            foreach (TraversalNode child in traversalNode.Children)
            {
                // A child that fails the filter is not visited, so its whole subtree is left out,
                // even descendants that pass.
                if (child != null && child.PassedFilter)
                {
                    BuildSubtree(child, tlNode);
                }
            }
        }

        #endregion

        #region Private Data

        private ExplorerTreeList mTreeList;

        #endregion
    }
}
