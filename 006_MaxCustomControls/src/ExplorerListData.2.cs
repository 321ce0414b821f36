using ExplorerFramework;
using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Data;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace MaxCustomControls
{
    /// <summary>
    /// List data for ExplorerTreeList that builds nodes from the explorer data facade, either as a
    /// hierarchy or as a flat list.
    /// </summary>
    internal class ExplorerListData : ListData
    {
        private ExplorerTreeList mTreeList = null;
        public ExplorerListData(TreeListDataHelper dataHelper, ExplorerTreeList treeList)
            : base(dataHelper, treeList.DataFacade)
        {
            ExplorerTreeList = treeList;
        }

        public ExplorerTreeList ExplorerTreeList
        {
            get
            {
                return mTreeList;
            }

            set
            {
                mTreeList = value;
            }
        }

        /// <summary>
        /// Converts a specified value to the type of the specified column.
        /// </summary>
        /// <param name="value">A value to be converted.</param>
        /// <param name="columnID">The identifier of a column with whose type the specified value should match.</param>
        /// <returns>A value matching the type of the specified column.</returns>
        protected override object ConvertValue(object value, object columnID)
        {
            // Null values and columns without a descriptor or converter fall back to the default
            // conversion.
            if (value == null)
            {
                return base.ConvertValue(value, columnID);
            }

            var columnInfo = Columns.GetColumnByID(columnID);
            if (columnInfo == null)
            {
                return base.ConvertValue(value, columnID);
            }

            var propertyDescriptor = columnInfo.Descriptor;
            if (propertyDescriptor == null)
            {
                return base.ConvertValue(value, columnID);
            }
            var typeConverter = propertyDescriptor.Converter;
            if (typeConverter == null)
            {
                return base.ConvertValue(value, columnID);
            }

            // The order matters: the value is returned unchanged if it already fits, then the
            // property's TypeConverter is tried, then Convert.ChangeType. If all fail, the value
            // is returned unconverted.
            if (propertyDescriptor.PropertyType.IsAssignableFrom(value.GetType()))
            {
                return value;
            }
            else if (typeConverter.CanConvertFrom(value.GetType()) && typeConverter.CanConvertTo(propertyDescriptor.PropertyType))
            {
                return typeConverter.ConvertFrom(value);
            }
            else if (value is IConvertible && !Convert.IsDBNull(value))
            {
                // For example, an int 5 in a double column becomes 5.0. Values out of range for
                // the target type throw OverflowException here.
                return Convert.ChangeType(value, propertyDescriptor.PropertyType);
            }
            return value;
        }


        /// <summary>
        /// Creates all nodes of a treelist.
        /// </summary>
        protected override void CreateAllNodes()
        {
            // A hierarchy needs a traversal. Flat mode needs only the facade. Any other state,
            // such as no tree list, or a hierarchy with no traversal, uses the base behaviour.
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


        private void BuildFlatNodes()
        {
            // Creates one top-level node per facade index, from 0 to Count - 1, with no filtering.
            var dataFacadeCount = ExplorerTreeList.DataFacade.Count;
            for (int i = 0; i < dataFacadeCount; i++)
            {
                DataHelper.CreateNode(i, null);
            }
        }
        private void BuildNodeTree()
        {
            var rootNode = ExplorerTreeList.DataFacade.Traversal.CurrentRootNode;

            // With the root included, the whole tree hangs under that single root, and nothing is
            // built if the root failed the filter. Otherwise each child that passed the filter
            // becomes a top-level node.
            if(ExplorerTreeList.DataFacade.IncludeTraversalRoot)
            {
                if(rootNode != null && rootNode.PassedFilter)
                {
                    BuildSubtree(rootNode, null);
                }
            }
            else if(rootNode != null)
            {
                foreach(var childNode in rootNode.Children)
                {
                    if(childNode != null && childNode.PassedFilter)
                    {
                        BuildSubtree(childNode, null);
                    }
                }
            }
        }


        private void BuildSubtree(TraversalNode traversalNode, TreeListNode parentNode)
        {
            // Node data is looked up by the traversal node's cached list index, so that index must
            // match the facade's order.
            TreeListNode currentNode =  DataHelper.CreateNode(traversalNode.CachedListIndex, parentNode);

            // A child that fails the filter is skipped along with its whole subtree, even if its
            // own descendants passed. The recursion depth equals the tree depth.
            foreach(var childNode in traversalNode.Children)
            {
                if(childNode != null && childNode.PassedFilter)
                {
                    BuildSubtree(childNode, currentNode);
                }
            }
        }


    }
}
