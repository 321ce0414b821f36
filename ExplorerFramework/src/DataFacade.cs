/*
 * The rows an explorer shows. The facade runs its Traversal over the host's data, filters the tree
 * with its FilterModel and lists the nodes that pass, in depth-first order, as a read-only bound list
 * (IBindingList) whose columns (ITypedList) are a key column, a parent-key column and the
 * PropertyRegistry's properties. Each listed node's CachedListIndex is its row index, which is also
 * its key; the parent key is the parent's row index, or -1 when the parent is not listed.
 * Assigning Traversal (also the same one again) re-runs it and rebuilds the rows; a filter change
 * or a change of IncludeTraversalRoot / IncludeFilteredParents filters the current tree again.
 * Both raise ListChanged with a reset.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace ExplorerFramework
{
    public class DataFacade : IBindingList, ITypedList
    {
        public const string KeyField = "NodeKey";
        public const string ParentField = "ParentNodeKey";

        /// <summary>
        /// An empty facade: no traversal, no columns but the key columns, no rows.
        /// </summary>
        public DataFacade()
            : this(string.Empty, null, null)
        {
        }

        public DataFacade(string name, Traversal traversal, PropertyRegistry propertyRegistry)
        {
            mName = name;
            mPropertyRegistry = propertyRegistry;
            mFilterModel.FilterChanged += HandleFilterChanged;
            Traversal = traversal;
        }

        public Traversal Traversal
        {
            get { return mTraversal; }
            set
            {
                mTraversal = value;
                if (mTraversal != null)
                {
                    mTraversal.Run();
                }
                Rebuild();
            }
        }

        public FilterModel FilterModel
        {
            get { return mFilterModel; }
        }

        /// <summary>
        /// Whether the traversal's root is a row of its own (true by default).
        /// </summary>
        public bool IncludeTraversalRoot
        {
            get { return mIncludeTraversalRoot; }
            set
            {
                if (value != mIncludeTraversalRoot)
                {
                    mIncludeTraversalRoot = value;
                    Rebuild();
                }
            }
        }

        /// <summary>
        /// Whether a node the filters hide is kept when a node below it passes (true by default).
        /// </summary>
        public bool IncludeFilteredParents
        {
            get { return mIncludeFilteredParents; }
            set
            {
                if (value != mIncludeFilteredParents)
                {
                    mIncludeFilteredParents = value;
                    Rebuild();
                }
            }
        }

        public string KeyFieldName
        {
            get { return KeyField; }
        }

        public string ParentFieldName
        {
            get { return ParentField; }
        }

        public int Count
        {
            get { return mRows.Count; }
        }

        public TraversalNode this[int rowIndex]
        {
            get { return mRows[rowIndex]; }
        }

        /// <summary>
        /// The rows the predicate matches, in row order.
        /// </summary>
        public List<TraversalNode> FindAll(Predicate<TraversalNode> match)
        {
            return mRows.FindAll(match);
        }

        /// <summary>
        /// The columns: the key and parent-key columns, then the registry's properties.
        /// </summary>
        public PropertyDescriptorCollection GetItemProperties()
        {
            List<PropertyDescriptor> properties = new List<PropertyDescriptor>
            {
                new RowKeyProperty(KeyField, false),
                new RowKeyProperty(ParentField, true),
            };
            if (mPropertyRegistry != null)
            {
                foreach (PropertyDescriptor property in mPropertyRegistry.GetProperties())
                {
                    properties.Add(property);
                }
            }
            return new PropertyDescriptorCollection(properties.ToArray(), true);
        }

        public event ListChangedEventHandler ListChanged;

        #region Rows

        private void HandleFilterChanged(object sender, FilterEventArgs e)
        {
            Rebuild();
        }

        private void Rebuild()
        {
            foreach (TraversalNode row in mRows)
            {
                row.CachedListIndex = -1;
            }
            mRows.Clear();

            TraversalNode root = mTraversal == null ? null : mTraversal.CurrentRootNode;
            if (root != null)
            {
                ApplyFilter(root);
                AddRows(root, mIncludeTraversalRoot);
            }

            ListChangedEventHandler handler = ListChanged;
            if (handler != null)
            {
                handler(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
            }
        }

        /// <summary>
        /// Sets PassedFilter on the node and below; returns whether a node at or below it passed.
        /// </summary>
        private bool ApplyFilter(TraversalNode node)
        {
            bool passed = !mFilterModel.IsNodeFiltered(node);
            bool descendantPassed = false;
            foreach (TraversalNode child in node.Children)
            {
                if (child != null && ApplyFilter(child))
                {
                    descendantPassed = true;
                }
            }
            node.PassedFilter = passed || (mIncludeFilteredParents && descendantPassed);
            return passed || descendantPassed;
        }

        private void AddRows(TraversalNode node, bool listNode)
        {
            if (listNode && node.PassedFilter)
            {
                node.CachedListIndex = mRows.Count;
                mRows.Add(node);
            }
            else
            {
                node.CachedListIndex = -1;
            }
            foreach (TraversalNode child in node.Children)
            {
                if (child != null)
                {
                    AddRows(child, true);
                }
            }
        }

        /// <summary>
        /// The key column (the row index) or the parent-key column (the parent's row index, -1 when
        /// the parent is not a row).
        /// </summary>
        private class RowKeyProperty : PropertyDescriptor
        {
            public RowKeyProperty(string name, bool parentKey)
                : base(name, null)
            {
                mParentKey = parentKey;
            }

            public override Type ComponentType
            {
                get { return typeof(TraversalNode); }
            }

            public override bool IsReadOnly
            {
                get { return true; }
            }

            public override Type PropertyType
            {
                get { return typeof(int); }
            }

            public override object GetValue(object component)
            {
                TraversalNode node = (TraversalNode)component;
                if (!mParentKey)
                {
                    return node.CachedListIndex;
                }
                return node.ParentNode == null ? -1 : node.ParentNode.CachedListIndex;
            }

            public override void SetValue(object component, object value)
            {
                throw new NotSupportedException();
            }

            public override bool CanResetValue(object component)
            {
                return false;
            }

            public override void ResetValue(object component)
            {
            }

            public override bool ShouldSerializeValue(object component)
            {
                return false;
            }

            private readonly bool mParentKey;
        }

        #endregion

        #region ITypedList, IBindingList (read-only)

        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            if (listAccessors != null && listAccessors.Length > 0)
            {
                return PropertyDescriptorCollection.Empty;
            }
            return GetItemProperties();
        }

        string ITypedList.GetListName(PropertyDescriptor[] listAccessors)
        {
            return mName;
        }

        bool IBindingList.AllowNew { get { return false; } }
        bool IBindingList.AllowEdit { get { return true; } }
        bool IBindingList.AllowRemove { get { return false; } }
        bool IBindingList.SupportsChangeNotification { get { return true; } }
        bool IBindingList.SupportsSearching { get { return false; } }
        bool IBindingList.SupportsSorting { get { return false; } }
        bool IBindingList.IsSorted { get { return false; } }
        PropertyDescriptor IBindingList.SortProperty { get { return null; } }
        ListSortDirection IBindingList.SortDirection { get { return ListSortDirection.Ascending; } }
        object IBindingList.AddNew() { throw new NotSupportedException(); }
        void IBindingList.AddIndex(PropertyDescriptor property) { }
        void IBindingList.RemoveIndex(PropertyDescriptor property) { }
        void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction) { throw new NotSupportedException(); }
        void IBindingList.RemoveSort() { throw new NotSupportedException(); }
        int IBindingList.Find(PropertyDescriptor property, object key) { throw new NotSupportedException(); }

        object IList.this[int index]
        {
            get { return mRows[index]; }
            set { throw new NotSupportedException(); }
        }

        bool IList.IsReadOnly { get { return true; } }
        bool IList.IsFixedSize { get { return true; } }
        int IList.Add(object value) { throw new NotSupportedException(); }
        void IList.Clear() { throw new NotSupportedException(); }
        void IList.Insert(int index, object value) { throw new NotSupportedException(); }
        void IList.Remove(object value) { throw new NotSupportedException(); }
        void IList.RemoveAt(int index) { throw new NotSupportedException(); }
        bool IList.Contains(object value) { return ((IList)this).IndexOf(value) >= 0; }

        int IList.IndexOf(object value)
        {
            TraversalNode node = value as TraversalNode;
            if (node != null && node.CachedListIndex >= 0 && node.CachedListIndex < mRows.Count && mRows[node.CachedListIndex] == node)
            {
                return node.CachedListIndex;
            }
            return -1;
        }

        void ICollection.CopyTo(Array array, int index) { ((ICollection)mRows).CopyTo(array, index); }
        object ICollection.SyncRoot { get { return this; } }
        bool ICollection.IsSynchronized { get { return false; } }
        IEnumerator IEnumerable.GetEnumerator() { return mRows.GetEnumerator(); }

        #endregion

        private readonly string mName;
        private readonly PropertyRegistry mPropertyRegistry;
        private readonly FilterModel mFilterModel = new FilterModel();
        private readonly List<TraversalNode> mRows = new List<TraversalNode>();
        private Traversal mTraversal;
        private bool mIncludeTraversalRoot = true;
        private bool mIncludeFilteredParents = true;
    }
}
