// Stands in for the commercial WinForms suite (namespace DevExpress.XtraTreeList.Data): the tree list's data layer,
// shaped to 006's ExplorerListData (the X.cs copy). ListData(TreeList, dataSource) reads the bound list's rows and
// columns (ITypedList or the item type's properties); CreateAllNodes builds the nodes (by KeyFieldName and
// ParentFieldName when the list has both, else one top-level node per row) through CreateNode(index, parent, tag),
// which asks the tree's TreeListDataHelper for a node whose Id is the row index; posted cell values go through
// ConvertValue(value, columnID) and the column's PropertyDescriptor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Data
{
    /// <summary>A column of the bound list: the property that reads and writes it.</summary>
    public class DataColumnInfo
    {
        public DataColumnInfo(PropertyDescriptor descriptor) { Descriptor = descriptor; }
        public PropertyDescriptor Descriptor { get; }
        public string ColumnName { get { return Descriptor.Name; } }
        public string Caption { get { return Descriptor.DisplayName; } }
        public Type Type { get { return Descriptor.PropertyType; } }
        public bool ReadOnly { get { return Descriptor.IsReadOnly; } }
    }

    public class DataColumnInfoCollection : ReadOnlyCollection<DataColumnInfo>
    {
        public DataColumnInfoCollection(IList<DataColumnInfo> columns) : base(columns) { }

        /// <summary>The column for a tree-list column, a field name, an index or a descriptor; null when absent.</summary>
        public DataColumnInfo GetColumnByID(object columnID)
        {
            switch (columnID)
            {
                case DataColumnInfo info:
                    return Contains(info) ? info : null;
                case TreeListColumn column:
                    return GetColumnByName(column.FieldName);
                case string name:
                    return GetColumnByName(name);
                case PropertyDescriptor descriptor:
                    return GetColumnByName(descriptor.Name);
                case int index:
                    return index >= 0 && index < Count ? this[index] : null;
                default:
                    return null;
            }
        }

        private DataColumnInfo GetColumnByName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            foreach (DataColumnInfo info in this)
                if (info.ColumnName == name)
                    return info;
            foreach (DataColumnInfo info in this)
                if (string.Equals(info.ColumnName, name, StringComparison.OrdinalIgnoreCase))
                    return info;
            return null;
        }
    }

    /// <summary>The tree's node factory: nodes made here join the tree under their parent.</summary>
    public class TreeListDataHelper
    {
        internal TreeListDataHelper(TreeList treeList) { TreeList = treeList; }

        public TreeList TreeList { get; }
        public ListData Data { get { return TreeList.Data; } }

        /// <summary>Makes the node of data row <paramref name="index"/> (its Id) as the last child of parent (null: top level).</summary>
        public TreeListNode CreateNode(int index, TreeListNode parent)
        {
            return TreeList.CreateNodeCore(index, parent);
        }
    }

    /// <summary>The bound list as the tree list sees it: rows, columns, values and the node building.</summary>
    public class ListData
    {
        public ListData(TreeList treeList, object dataSource)
        {
            TreeList = treeList;
            DataSource = dataSource;
            List = ResolveList(dataSource);
            Columns = new DataColumnInfoCollection(ReadColumns());
        }

        public TreeList TreeList { get; }
        public object DataSource { get; }
        public IList List { get; }
        public DataColumnInfoCollection Columns { get; private set; }
        public TreeListDataHelper DataHelper { get { return TreeList.DataHelper; } }
        public int Count { get { return List == null ? 0 : List.Count; } }

        public object GetRow(int index)
        {
            return List != null && index >= 0 && index < List.Count ? List[index] : null;
        }

        public virtual object GetValue(int index, object columnID)
        {
            DataColumnInfo column = Columns.GetColumnByID(columnID);
            object row = GetRow(index);
            return column == null || row == null ? null : column.Descriptor.GetValue(row);
        }

        /// <summary>Writes a value into row <paramref name="index"/>, converted by ConvertValue first.</summary>
        public virtual void SetValue(int index, object columnID, object value)
        {
            DataColumnInfo column = Columns.GetColumnByID(columnID);
            object row = GetRow(index);
            if (column == null || row == null || column.Descriptor.IsReadOnly)
                return;
            column.Descriptor.SetValue(row, ConvertValue(value, columnID));
        }

        /// <summary>Removes row <paramref name="index"/> from the bound list.</summary>
        public virtual void DeleteRecord(int index)
        {
            if (List != null && !List.IsReadOnly && !List.IsFixedSize && index >= 0 && index < List.Count)
                List.RemoveAt(index);
        }

        /// <summary>Turns an edited value into the column's type where the column can take it.</summary>
        protected virtual object ConvertValue(object value, object columnID)
        {
            DataColumnInfo column = Columns.GetColumnByID(columnID);
            if (value == null || column == null)
                return value;
            Type type = column.Type;
            if (type.IsInstanceOfType(value))
                return value;
            try
            {
                TypeConverter converter = column.Descriptor.Converter;
                if (converter != null && converter.CanConvertFrom(value.GetType()))
                    return converter.ConvertFrom(value);
                Type target = Nullable.GetUnderlyingType(type) ?? type;
                if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(target) && !target.IsEnum)
                    return Convert.ChangeType(value, target);
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is NotSupportedException || ex is ArgumentException)
            {
            }
            return value;
        }

        /// <summary>
        /// Builds every node: a hierarchy when the list has the tree's KeyFieldName and ParentFieldName
        /// columns (a row whose parent key matches no row is top-level), otherwise one top-level node per row.
        /// </summary>
        protected virtual void CreateAllNodes()
        {
            DataColumnInfo key = Columns.GetColumnByID(TreeList.KeyFieldName);
            DataColumnInfo parent = Columns.GetColumnByID(TreeList.ParentFieldName);
            int count = Count;
            if (key == null || parent == null || key == parent)
            {
                for (int i = 0; i < count; ++i)
                    CreateNode(i, null, null);
                return;
            }

            var rowByKey = new Dictionary<object, int>();
            var parentIndex = new int[count];
            for (int i = 0; i < count; ++i)
            {
                object keyValue = key.Descriptor.GetValue(List[i]);
                if (keyValue != null && !(keyValue is DBNull) && !rowByKey.ContainsKey(keyValue))
                    rowByKey.Add(keyValue, i);
            }
            for (int i = 0; i < count; ++i)
            {
                object parentValue = parent.Descriptor.GetValue(List[i]);
                parentIndex[i] = parentValue != null && rowByKey.TryGetValue(parentValue, out int p) && p != i ? p : -1;
            }
            // A row caught in a parent cycle becomes top-level.
            for (int i = 0; i < count; ++i)
            {
                int steps = 0;
                for (int p = parentIndex[i]; p >= 0 && steps <= count; p = parentIndex[p])
                    ++steps;
                if (steps > count)
                    parentIndex[i] = -1;
            }

            var nodes = new TreeListNode[count];
            for (int i = 0; i < count; ++i)
                MakeNode(i, parentIndex, nodes);
            TreeList.OrderSiblingsByCreation();
        }

        private TreeListNode MakeNode(int index, int[] parentIndex, TreeListNode[] nodes)
        {
            if (nodes[index] == null)
            {
                TreeListNode parentNode = parentIndex[index] >= 0 ? MakeNode(parentIndex[index], parentIndex, nodes) : null;
                nodes[index] = CreateNode(index, parentNode, null);
                nodes[index].CreationOrder = index;
            }
            return nodes[index];
        }

        /// <summary>Makes the node of data row <paramref name="index"/> under parent; tag is kept on the node.</summary>
        protected TreeListNode CreateNode(int index, TreeListNode parent, object tag)
        {
            TreeListNode node = DataHelper.CreateNode(index, parent);
            node.Tag = tag;
            return node;
        }

        internal void CreateAllNodesInternal() { CreateAllNodes(); }

        internal void RefreshColumns() { Columns = new DataColumnInfoCollection(ReadColumns()); }

        private static IList ResolveList(object dataSource)
        {
            if (dataSource is IListSource source)
                return source.GetList();
            return dataSource as IList;
        }

        private List<DataColumnInfo> ReadColumns()
        {
            var columns = new List<DataColumnInfo>();
            PropertyDescriptorCollection properties = null;
            if (List is ITypedList typed)
                properties = typed.GetItemProperties(null);
            else if (List != null)
            {
                Type itemType = null;
                foreach (Type face in List.GetType().GetInterfaces())
                    if (face.IsGenericType && face.GetGenericTypeDefinition() == typeof(IList<>))
                        itemType = face.GetGenericArguments()[0];
                if (itemType != null && itemType != typeof(object))
                    properties = TypeDescriptor.GetProperties(itemType);
                else if (List.Count > 0 && List[0] != null)
                    properties = TypeDescriptor.GetProperties(List[0]);
            }
            if (properties != null)
                foreach (PropertyDescriptor descriptor in properties)
                    if (descriptor.IsBrowsable)
                        columns.Add(new DataColumnInfo(descriptor));
            return columns;
        }
    }
}
