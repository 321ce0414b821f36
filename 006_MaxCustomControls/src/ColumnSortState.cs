/*
 * Stores a column's sort order and field name as one "Order/Field" string and parses it back.
 * ToString writes the SortOrder name, a '/', and then the field name. Parse reverses this and puts
 * back any extra '/' characters in the field name, so the two methods round-trip.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace MaxCustomControls
{
    public class ColumnSortState
    {
        private static readonly char[] kSeparator = new char[] { '/' };

        public ColumnSortState(string fieldName, SortOrder sortOrder)
        {
            mFieldName = fieldName;
            mSortOrder = sortOrder;
        }

        public string FieldName
        {
            get { return mFieldName; }
        }

        public SortOrder SortOrder
        {
            get { return mSortOrder; }
        }

        public override string ToString()
        {
            StringBuilder valueBuilder = new StringBuilder();
            valueBuilder.Append(mSortOrder.ToString());
            valueBuilder.Append(kSeparator);
            valueBuilder.Append(mFieldName);
            return valueBuilder.ToString();
        }

        /// <summary>
        /// Text without a '/' throws ArgumentException. Everything after the first '/' is rejoined,
        /// so "Descending/Size/Bytes" gives Descending and the field "Size/Bytes".
        /// </summary>
        public static ColumnSortState Parse(string s)
        {
            string[] values = s.Split(kSeparator);
            if (values.Length < 2)
            {
                throw new ArgumentException();
            }

            string fieldName = string.Join(new string(kSeparator), values, 1, values.Length - 1);
            string sortOrder = values[0];
            // Matches the order name without regard to case, so "ascending" parses; a name that is
            // not a SortOrder member makes Enum.Parse throw.
            return new ColumnSortState(fieldName, (SortOrder)Enum.Parse(typeof(SortOrder), sortOrder, true));
        }


        private SortOrder mSortOrder;

        private string mFieldName = string.Empty;
    }
}
