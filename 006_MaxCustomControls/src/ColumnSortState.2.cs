using System;
using System.Text;
using System.Windows.Forms;

namespace MaxCustomControls
{
    /// <summary>
    /// A simple class for storing the state of a column in terms of which
    /// field is used for sorting, and the sorting order.
    /// </summary>
    /// <remarks>
    /// This class implements a simple toString/Parse behavior so that it can
    /// easily be written as a string to persistent storage, and retrieved as well.
    /// </remarks>
    public class ColumnSortState
    {
        #region Public Constructors

        /// <summary>
        /// Create a ColumnSortState. The state is immutable, 
        /// both it's field name and sort order.
        /// </summary>
        /// <param name="fieldName">A field name to sort on.</param>
        /// <param name="sortOrder">The order the column should be sorted by - specifically ascending or descending.</param>
        public ColumnSortState(string fieldName, SortOrder sortOrder)
        {
            // Neither argument is validated. A null field name is stored as given.
            mFieldName = fieldName;
            mSortOrder = sortOrder;
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// The field name the column is being sorted by - which determines 
        /// which fields will be used to sort it.
        /// </summary>
        public string FieldName
        {
            get { return mFieldName; }
        }

        /// <summary>
        /// The sort order the column is table should be sorted by.
        /// </summary>
        public SortOrder SortOrder
        {
            get { return mSortOrder; }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Override ToString so that the column sort state can be easily
        /// serialized - in this case as a simple string. 
        /// </summary>
        /// <returns>A string representation of the column state that includes the field name and the sort order.</returns>
        /// <seealso cref="ColumnSortState.Parse"/>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            // The format is "<SortOrder>/<field>", for example Ascending with "Name" gives
            // "Ascending/Name". The order comes first so the field name may itself contain the
            // separator.
            result.Append(mSortOrder.ToString());
            result.Append(kSeparator);
            result.Append(mFieldName);

            return result.ToString();
        }

        /// <summary>
        /// Parses a simple column sort state string in to a proper
        /// ColumnSortState.
        /// </summary>
        /// <param name="s">A string to parse.</param>
        /// <returns>A parsed ColumnSortState.</returns>
        /// <exception cref="ArgumentException">If the string can't be parsed.</exception>
        /// <seealso cref="SortOrder"/>
        /// <seealso cref="ColumnSortState.ToString"/>
        public static ColumnSortState Parse(string s)
        {
            // A null string throws NullReferenceException. An empty string, or one with no '/',
            // splits into one part and is rejected.
            string[] parts = s.Split(kSeparator);
            if (parts.Length < 2)
            {
                // we should have a minimum of two separate parts
                throw new ArgumentException();
            }
            // Everything after the first separator is rejoined. For example, "Descending/a/b"
            // gives the field "a/b", so it round-trips with ToString.
            string fieldName = string.Join(new string(kSeparator), parts, 1, parts.Length - 1);
            string sortOrderPart = parts[0];

            // Order names are matched ignoring case, so "ascending" works. An unknown name makes
            // Enum.Parse throw ArgumentException.
            return new ColumnSortState(fieldName, (SortOrder)Enum.Parse(typeof(SortOrder), sortOrderPart, true));
        }

        #endregion Public Methods

        #region Private Members

        private SortOrder mSortOrder = SortOrder.None;
        private string mFieldName = string.Empty;

        //a separator character
        private static readonly char[] kSeparator = new []{'/'};

        #endregion Private Members
    }
}
