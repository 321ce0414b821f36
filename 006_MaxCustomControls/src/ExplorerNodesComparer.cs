/*
 * Orders tree-list nodes by the explorer's current sort fields, comparing the two nodes' facade
 * entries field by field until one differs. Each sort field pairs a value getter (First) with a
 * SortOrder (Second). InternalCompare puts null and DBNull first, compares strings with
 * StringUtilities.StrCmpLogicalW, and compares by text when a comparison throws.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraTreeList.Nodes;
using CSharpUtilities;
using ExplorerFramework;

namespace MaxCustomControls
{
    class ExplorerNodesComparer : IComparer<TreeListNode>
    {
        public ExplorerNodesComparer(ExplorerTreeList treeList)
        {
            mExplorerTreeList = treeList;
        }

        #region IComparer<TreeListNode> Members

        public virtual int Compare(TreeListNode xTreeNode, TreeListNode yTreeNode)
        {
            if (xTreeNode == yTreeNode)
            {
                return 0;
            }

            // Node Ids index the data facade, the same row index the list data used when it
            // created the nodes.
            TraversalNode xNode = mExplorerTreeList.DataFacade[xTreeNode.Id];
            TraversalNode yNode = mExplorerTreeList.DataFacade[yTreeNode.Id];

            var sortFields = mExplorerTreeList.SortFields;

            int fieldCount = sortFields.Count;

            for (int i = 0; i < fieldCount; ++i)
            {
                var property = sortFields[i];
                object xValue = property.First.GetValue(xNode);
                object yValue = property.First.GetValue(yNode);

                int valueCompare = InternalCompare(xValue, yValue);

                if (valueCompare != 0)
                {
                    // A descending field negates the result: a value comparison of -1 becomes 1.
                    if (property.Second == System.Windows.Forms.SortOrder.Ascending)
                    {
                        return valueCompare;
                    }
                    else
                    {
                        return -1 * valueCompare;
                    }
                }
            }

            // Reached when every field ties, or when there are no sort fields, so the nodes count
            // as equal.
            return 0;
        }

        protected static int InternalCompare(object x, object y)
        {
            // This is reference equality, so two boxed but equal numbers fall through to the later
            // comparisons, and two DBNull values return 0 here.
            if (x == y)
            {
                return 0;
            }
            else if (x == null || x == DBNull.Value)
            {
                return -1;
            }
            else if (y == null || y == DBNull.Value)
            {
                return 1;
            }
            else
            {
                try
                {
                    // Custom string compare
                    string stringX = x as string;
                    if (stringX != null)
                    {
                        // A string x is compared with the text of y, so a non-string y is ordered
                        // by its ToString form.
                        return StringUtilities.StrCmpLogicalW(stringX, y.ToString());
                    }
                    else
                    {
                        IComparable xComp = x as IComparable;
                        if (xComp != null)
                        {
                            // CompareTo throws an ArgumentException for mismatched types such as
                            // an int against a string; the catch below then compares by text.
                            return xComp.CompareTo(y);
                        }
                        else
                        {
                            return StringUtilities.StrCmpLogicalW(x.ToString(), y.ToString());
                        }
                    }
                }
                catch
                {
                    return StringUtilities.StrCmpLogicalW(x.ToString(), y.ToString());
                }
            }
        }
        #endregion

        #region Protected Data
        protected ExplorerTreeList mExplorerTreeList;

        #endregion
    }
}
